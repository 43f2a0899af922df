/*
 * Rewrites a two-argument call form into a call of z15231 whose second argument is the constant
 * m5868. apply binds the arguments under m5224, and m5864 matches the head of that binding with
 * clause m5866. If the form has functor m5258 and exactly two arguments, z15867 builds the
 * rewrite. Otherwise the catch-all clause z15869 is tried, and that path returns Compound.nil.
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
public class com_ms_win32_HIGHCONTRAST_lpszDefaultScheme: ClosureAtom {
  public com_ms_win32_HIGHCONTRAST_lpszDefaultScheme(Environment env):base(env){}
  public override Flowable apply( Compound args, Flowable exp, Globals globals) {
    Environment local_env;
    local_env= MUtils.mmpat( xxxx.m5224, args, env);
    return m5864( local_env, globals);
  }
  public Flowable m5864( Environment env, Globals globals) {
    Sexp exp;
    exp= env.lookupVariable( xxxx.m5224).getHead();
    Flowable result;
    Frame cframe;
    cframe= PairFrame.nil;
    // A successful match returns a frame holding z15255 and z15241. Adjoining that frame to env
    // makes these bindings visible to z15867 through lookupVariable.
    if ((result= m5866( exp, cframe, env, globals))!=KStream.theEmptyStream) {
      env= env.adjoin((Frame)result.getHead());
      return z15867( env, globals);
    } else if ((result= z15869( exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
      env= env.adjoin((Frame)result.getHead());
      return Compound.nil;
    } else
      return Globals.FALSE;
  }
  public Flowable z15869( Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }
  public Flowable z15867( Environment env, Globals globals) {
    // Forces all solutions of z15229 applied to the one-element list holding m5830 and discards
    // them. This call happens before the returned expression is built.
    env.lookupVariable( xxxx.z15229).apply( 
      env.lookupVariable( xxxx.m5830).cross( Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
    // Result is z15231 of two arguments: m5260 applied to the first matched argument (bound to
    // z15255), and the constant m5868.
    return env.lookupVariable( xxxx.z15231).apply(
        env.lookupVariable( xxxx.m5260).apply( env.lookupVariable( xxxx.z15255).
          cross( Compound.consFunc, Compound.nil),
      null,globals).cross( Compound.consFunc, xxxxx.m5868.cross( Compound.consFunc, 
        Compound.nil)),null,globals);
  }
  public Flowable m5866( Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m5258))!=null)
      return z15865( ((Compound)exp).cdr, cframe, env, globals);
    else
      return KStream.theEmptyStream;
  }
  public Flowable z15865( Compound exp, Frame cframe, Environment env, Globals globals) {
    // For (m5258 a b), exp is (a b): z15255 gets a and z15241 gets b. A list of length 0, 1 or 3
    // or more gives the empty stream.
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
