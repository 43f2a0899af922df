/*
 * Turns a matched call into a replacement expression. apply binds its arguments to the z118155
 * pattern, and evaluateMapping then tries two rules in order: matchCall, which accepts an m18176
 * call with exactly two arguments, and matchDefault as a fallback that returns Compound.nil. The
 * call's bindings must be adjoined to the environment before emitReplacement runs, because it
 * reads them back by name. Globals.FALSE is returned only when neither rule yields a frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_oleacc_ROLE_SYSTEM_SCROLLBAR : ClosureAtom
{
  public com_ms_win32_oleacc_ROLE_SYSTEM_SCROLLBAR(Environment env) : base(env)  {} 

  /*
   *  com.ms.win32.oleacc.ROLE_SYSTEM_SCROLLBAR(void)
   *  com.ms.win32.oleacc.ROLE_SYSTEM_SCROLLBAR(void)
   */

 public override Flowable apply(Compound args, Flowable exp, Globals globals)
{ Environment matched = null;
  matched = MUtils.mmpat(xxxx.z118155, args, env);
  return evaluateMapping(matched, globals);
}

public Flowable evaluateMapping(Environment env, Globals globals)
{ 
 var  subject=env.lookupVariable(xxxx.z118155).getHead();

 // if
 var act0 = env; 
 Flowable solution = null;
 {

  // 1  EXPR INFERENCE RULE 
  if( System.Object.ReferenceEquals ((solution = matchCall(subject, PairFrame.nil, 
                   act0, globals)), 
    KStream.theEmptyStream ) == false )
   {
     // form#0  EVAL LIST IN ENV
     act0 = act0.adjoin ((Frame)solution.getHead());
  // act0 now holds m18172 and z118173, so the lookups inside emitReplacement resolve to the call's
  // two arguments.
  return emitReplacement(act0, globals);
   }
   // 1000  ELSE EXPR INFERENCE RULE
  else if( System.Object.ReferenceEquals (
 (solution = matchDefault(subject, PairFrame.nil, 
                                 act0, globals)), 
    KStream.theEmptyStream ) == false )
   {
     // form#0  EVAL LIST IN ENV
     act0 = act0.adjoin ((Frame)solution.getHead());
  return Compound.nil;
   }
    // 999   ELSE  FORM 
    else
  return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}

 public Flowable matchDefault( Sexp expr, Frame cframe, Environment env, Globals globals)
 {     return cframe;  }


 /// <summary>
 /// The first two calls run only for their effects, and their results are discarded. The returned
 /// value is m18162 applied to a two-element list: z118163 applied to the result of m18164,
 /// followed by the constant z123689.
 /// </summary>
 public Flowable emitReplacement(  Environment env, Globals globals)
 {   env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
     env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
     return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)xxxxx.z123689).cross(Compound.consFunc,Compound.nil)), null, globals);  }



 public Flowable matchCall( Sexp exp, Frame cframe, Environment env, Globals globals)
 {
  if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m18176)) != null )
     return bindArguments( ((Compound)exp).cdr,  cframe, env, globals);
  else return KStream.theEmptyStream;
 }


 public Flowable bindArguments(  Compound exp, Frame cframe, Environment env, Globals globals)
 {
  // For a call (f a b), the tail (a b) has length 2, so a is bound to m18172 and b to z118173.
  // With one or three arguments the empty stream comes back, and evaluateMapping falls through to
  // the default rule.
  if ( exp.Length() == 2)
  { cframe = cframe.addBinding(new Binding(xxxx.m18172,((Flowable)exp.car)));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(xxxx.z118173,((Flowable)exp.car)));
    exp = exp.cdr;
   return cframe;
  }
 return KStream.theEmptyStream;
 }
}
}
