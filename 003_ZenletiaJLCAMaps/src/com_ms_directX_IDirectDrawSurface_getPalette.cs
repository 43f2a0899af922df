/*
 * Dispatches a call on the shape of its single argument. apply first matches the incoming
 * arguments against pattern m60892, and z161347 then reads that bound value and tests it against
 * three clauses in order. The first clause accepts a z160911 form wrapping one m60908 form of
 * exactly two elements. The second accepts a bare m60920 form with no arguments. The third accepts
 * anything. Each matcher threads a Frame of bindings and returns KStream.theEmptyStream on
 * failure; a winning clause's frame is adjoined to the environment before its body runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq;

namespace Zenletia.JLCA.Maps
{
public class com_ms_directX_IDirectDrawSurface_getPalette: ClosureAtom
{
  public com_ms_directX_IDirectDrawSurface_getPalette(Environment env)
    :base(env)
  {
  }

  /// <summary>
  /// Matching produces a fresh environment, and z161347 must receive it rather than the closure's
  /// own env so that m60892 can be looked up.
  /// </summary>
  override public Flowable apply(Compound args, Flowable exp, Globals globals)
  {
    Environment newEnv;

    //**** FIRST: PATTERN MATCYING ****
    newEnv = MUtils.mmpat(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60892, args, env);

    //**** SECOND: COND FUNCTION ****
    return z161347(newEnv,globals);
  }

  public Flowable z161347(Environment env, Globals globals)
  {
    // The head of the value bound to m60892 is the expression that every clause is tested against.
    Sexp expToEval = env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60892).getHead();
    Flowable aux;
    Frame initFrame = (Frame)PairFrame.nil;
    
// The clauses are tried in order, so the match-anything clause is reached only when both functor
// forms fail.
if((aux=z161351(expToEval,initFrame,env,globals))!=KStream.theEmptyStream)
{
  env = env.adjoin((Frame)aux.getHead());
  // Calls m60912 with two arguments: m60896 applied to z135597, and m60914 applied to
  // [z160915(m60916(m60904), m37090), z160917()]. Each argument list is built by chaining cross
  // with Compound.consFunc and ending in Compound.nil; m60904 here is the first element bound by
  // m61348.
  return env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60912).apply(env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60896).apply(((Sexp)com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxxx.z135597).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60914).apply(env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.z160915).apply(env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60916).apply(env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60904).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxxx.m37090).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.z160917).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
else if((aux=z161353(expToEval,initFrame,env,globals))!=KStream.theEmptyStream)
{
  // m61352 adds no bindings, so adjoining here extends env with the unchanged initial frame.
  env = env.adjoin((Frame)aux.getHead());
  // Calls z160921 with five arguments, in order: FALSE, m60922(z160923()), m37090, m60924() and
  // m60896(z135611).
  return env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.z160921).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60922).apply(env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.z160923).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxxx.m37090).cross(Compound.consFunc,env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60924).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60896).apply(((Sexp)com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxxx.z135611).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
}
else if((aux=m61354(expToEval,(Frame)PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{
  env = env.adjoin((Frame)aux.getHead());
return Compound.nil;
}

    // Reached only if the third clause's matcher also returns the empty stream.
    return Globals.FALSE;
  }

  
public Flowable m61354(Sexp expr, Frame cframe, Environment env, Globals globals)
{
// Accepts any expression by returning the frame it was given, with no new bindings.
return cframe;
}

  
public Flowable z161353(Sexp exp, Frame cframe, Environment env, Globals globals)
{

// A non-null result is the expression accepted as an m60920 form; its cdr holds the arguments that
// follow the functor.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60920))!=null) return m61352(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
 
public Flowable m61352(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The form must carry no arguments; for example (m60920 x) fails here.
if(exp==Compound.nil) return cframe;
return KStream.theEmptyStream;
}

  
public Flowable z161351(Sexp exp, Frame cframe, Environment env, Globals globals)
{

if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.z160911))!=null) return m61350(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
 
public Flowable m61350(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Requires exactly one argument, which must itself be an m60908 form.
if(exp!=Compound.nil&&exp.cdr==Compound.nil) return z161349(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
}

  
public Flowable z161349(Sexp exp, Frame cframe, Environment env, Globals globals)
{

if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60908))!=null) return m61348(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
 
public Flowable m61348(Compound exp, Frame cframe, Environment env, Globals globals)
{
// For example, arguments (a b) bind m60904 to a and z160905 to b, while (a) or (a b c) fall
// through to the empty stream.
if(exp.Length()==2)
{
  cframe=cframe.addBinding(new Binding(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.m60904,(Flowable)exp.car));
  // Advancing past the first element is needed so that the next binding takes the second element.
  exp=exp.cdr;
  cframe=cframe.addBinding(new Binding(com_ms_2e_directx_2e_ddraw_2e_IDirectDrawSurface_2e_getPaletteMDTClosure.xxxx.z160905,(Flowable)exp.car));
  exp=exp.cdr;
  return cframe;
}
return KStream.theEmptyStream;
}
}
} //JLCA Namespace Ending
