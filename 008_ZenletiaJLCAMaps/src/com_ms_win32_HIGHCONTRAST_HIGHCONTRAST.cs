/*
 * Rewrites one matched call form into a nested call built from closures looked up in the
 * environment. apply binds the arguments under m5224 and z15855 tests the head of that binding
 * with clause z15857. A form with functor m5244 and exactly one argument binds that argument to
 * z15241, and m5858 then builds the result. Otherwise the catch-all clause z15859 is tried, and
 * that path returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_HIGHCONTRAST_HIGHCONTRAST: ClosureAtom {
  public com_ms_win32_HIGHCONTRAST_HIGHCONTRAST(Environment env):base(env){}
  public override Flowable apply( Compound args, Flowable exp, Globals globals) {
    Environment local_env;
    local_env= MUtils.mmpat( xxxx.m5224, args, env);
    return z15855( local_env, globals);
  }
  public Flowable z15855( Environment env, Globals globals) {
    Sexp exp;
    exp= env.lookupVariable( xxxx.m5224).getHead();
    Flowable result;
    Frame cframe;
    cframe= PairFrame.nil;
    // Each clause matcher starts from an empty frame and returns either a frame of new bindings or
    // KStream.theEmptyStream. On success that frame is layered onto env so that the body can look
    // up z15241.
    if ((result= z15857( exp, cframe, env, globals))!=KStream.theEmptyStream) {
      env= env.adjoin((Frame)result.getHead());
      return m5858( env, globals);
    } else if ((result= z15859( exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
      env= env.adjoin((Frame)result.getHead());
      return Compound.nil;
    } else
      return Globals.FALSE;
  }
  public Flowable z15859( Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }
  public Flowable m5858( Environment env, Globals globals) {
    // Runs z15229 on the one-element list holding m5830 and forces all its solutions only for
    // their effect. The result is discarded, and this runs before the rewrite below is built.
    env.lookupVariable( xxxx.z15229).apply( 
      env.lookupVariable( xxxx.m5830).cross( Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
    // Evaluated inside out: z15233 with no arguments, then m5232 of that, then z15231 of that
    // value and the constant z15831, then z15247 of that and m5248's no-argument result, and
    // finally m5246 of the whole.
    return env.lookupVariable( xxxx.m5246).apply( 
      env.lookupVariable( xxxx.z15247).apply(
        env.lookupVariable( xxxx.z15231).apply( 
          env.lookupVariable( xxxx.m5232).apply( env.lookupVariable( xxxx.z15233).
            apply( Compound.nil,null,globals).cross( Compound.consFunc, Compound.nil),
          null,globals).cross( Compound.consFunc, xxxxx.z15831.cross( Compound.consFunc, 
            Compound.nil)),null,globals).cross( Compound.consFunc, env.lookupVariable( xxxx.m5248).
          apply( Compound.nil,null,globals).cross( Compound.consFunc, Compound.nil)),
      null,globals).cross( Compound.consFunc, Compound.nil),null,globals);
  }
  public Flowable z15857( Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m5244))!=null)
      return m5856( ((Compound)exp).cdr, cframe, env, globals);
    else
      return KStream.theEmptyStream;
  }
  public Flowable m5856( Compound exp, Frame cframe, Environment env, Globals globals) {
    // For (m5244 a), exp is (a), so z15241 is bound to a. An empty list or a list with two or more
    // arguments gives the empty stream.
    if (exp!=Compound.nil&&exp.cdr==Compound.nil) {
      cframe= cframe.addBinding( new Binding( xxxx.z15241, exp.car));
      return cframe;
    } else
      return KStream.theEmptyStream;
  }
}
}
