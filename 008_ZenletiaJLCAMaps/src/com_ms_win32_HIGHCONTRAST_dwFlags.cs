/*
 * Rewrites a two-argument call form into a call of z15231. apply binds the arguments under m5224,
 * and m5846 matches the head of that binding with clause m5848. If the form has functor m5258 and
 * exactly two arguments, z15849 builds the rewrite. Otherwise the catch-all clause m5850 is tried,
 * and that path returns Compound.nil.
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
public class com_ms_win32_HIGHCONTRAST_dwFlags: ClosureAtom {
  public com_ms_win32_HIGHCONTRAST_dwFlags(Environment env):base(env){}
  public override Flowable apply( Compound args, Flowable exp, Globals globals) {
    Environment local_env;
    local_env= MUtils.mmpat( xxxx.m5224, args, env);
    return m5846( local_env, globals);
  }
  public Flowable m5846( Environment env, Globals globals) {
    Sexp exp;
    exp= env.lookupVariable( xxxx.m5224).getHead();
    Flowable result;
    Frame cframe;
    cframe= PairFrame.nil;
    if ((result= m5848( exp, cframe, env, globals))!=KStream.theEmptyStream) {
      env= env.adjoin((Frame)result.getHead());
      return z15849( env, globals);
    } else if ((result= m5850( exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
      env= env.adjoin((Frame)result.getHead());
      return Compound.nil;
    } else
      return Globals.FALSE;
  }
  public Flowable m5850( Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }
  public Flowable z15849( Environment env, Globals globals) {
    // Forces every solution of z15229 applied to the one-element list holding m5830 for its effect
    // only. The result is dropped before the rewrite is built.
    env.lookupVariable( xxxx.z15229).apply( 
      env.lookupVariable( xxxx.m5830).cross( Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
    // Builds z15231 of two arguments: first m5260 applied to the value bound to z15255, then the
    // constant m2446.
    return env.lookupVariable( xxxx.z15231).apply(
        env.lookupVariable( xxxx.m5260).apply( env.lookupVariable( xxxx.z15255).
          cross( Compound.consFunc, Compound.nil),
      null,globals).cross( Compound.consFunc, xxxxx.m2446.cross( Compound.consFunc, 
        Compound.nil)),null,globals);
  }
  public Flowable m5848( Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m5258))!=null)
      return z15847( ((Compound)exp).cdr, cframe, env, globals);
    else
      return KStream.theEmptyStream;
  }
  public Flowable z15847( Compound exp, Frame cframe, Environment env, Globals globals) {
    // For (m5258 a b), exp is (a b) and has length 2, so z15255 is bound to a and z15241 to b. Any
    // other argument count gives the empty stream, and m5846 then moves to its fallback clause.
    if (exp.Length()==2) {
      cframe= cframe.addBinding( new Binding( xxxx.z15255, exp.car));
      exp= exp.cdr;
      cframe= cframe.addBinding( new Binding( xxxx.z15241, exp.car));
      exp= exp.cdr;
      return cframe;
    } else
      return KStream.theEmptyStream;
  }
}
}
