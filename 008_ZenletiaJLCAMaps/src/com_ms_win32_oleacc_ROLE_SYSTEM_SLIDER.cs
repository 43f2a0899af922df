/*
 * Produces a replacement expression for a matched call. apply binds its arguments to the z118155
 * pattern, and evaluateMapping tries matchCall, which accepts an m18176 call with exactly two
 * arguments, before matchDefault, whose branch returns Compound.nil. The call's bindings are
 * adjoined to the environment ahead of emitReplacement, which reads the first argument back by
 * name. Globals.FALSE comes back only when no rule yields a frame.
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
public class com_ms_win32_oleacc_ROLE_SYSTEM_SLIDER : ClosureAtom
{
  public com_ms_win32_oleacc_ROLE_SYSTEM_SLIDER(Environment env) : base(env)  {}

  /*
   *  com.ms.win32.oleacc.ROLE_SYSTEM_SLIDER(void)
   *  com.ms.win32.oleacc.ROLE_SYSTEM_SLIDER(void)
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
  // Adjoining first puts m18172 and z118173 in scope for the lookups in emitReplacement.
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
 /// Both forced calls run only for their effects, and their results are discarded. The value
 /// returned is m18162 applied to a two-element list: z118163 applied to the m18164 result,
 /// followed by the constant z123709.
 /// </summary>
 public Flowable emitReplacement(  Environment env, Globals globals)
 {   env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
     env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
     return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)xxxxx.z123709).cross(Compound.consFunc,Compound.nil)), null, globals);  }



 public Flowable matchCall( Sexp exp, Frame cframe, Environment env, Globals globals)
 {
  if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m18176)) != null )
     return bindArguments( ((Compound)exp).cdr,  cframe, env, globals);
  else return KStream.theEmptyStream;
 }


 public Flowable bindArguments(  Compound exp, Frame cframe, Environment env, Globals globals)
 {
  // For a call (f a b), the tail (a b) has length 2, so a is bound to m18172 and b to z118173.
  // With any other argument count the empty stream is returned, and evaluateMapping falls through
  // to the default rule.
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
