/*
 * Matches the first argument bound by the pattern Macros.SXL1 against a fixed list of shapes and
 * dispatches on the first one that fits. apply binds the call's arguments into a new environment.
 * m48946 then takes the head of SXL1 and tries three shapes in order: an OR wrapping one
 * two-argument PA form, then a bare NO_ARGS form, then a catch-all. Each matcher returns either a
 * frame of bindings or KStream.theEmptyStream for no match. On a match the frame is adjoined to
 * the environment and NT_KleeneStar or NT_Sequencing is applied there, while the catch-all returns
 * Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{

/// <summary>
/// Closure built over an environment held by ClosureAtom; apply reads it as env when it matches the
/// incoming arguments.
/// </summary>
public class java_text_DigitList_clear:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public java_text_DigitList_clear(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
{
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
Zenletia.Kablok.Runtime.evaluator.environments.Environment cframe7485631=null;
// mmpat matches the argument list against SXL1 in the captured environment, and the environment it
// returns holds the binding that m48946 looks up next.
cframe7485631=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Macros.SXL1,args,env);

return m48946
 (cframe7485631,globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48946
 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p48955;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable _LookoutAheadControlError;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe7485630=null;
// Only the head of the SXL1 value is examined; no matcher below looks at any later element.
p48955=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Macros.SXL1).getHead();
// All three attempts start from this empty frame. A failing attempt never adds a binding, because
// bindings are added only after the PA length check has passed, and success then always follows.
cframe7485630=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
_LookoutAheadControlError=m48950
 (p48955,cframe7485630,env,globals);
// Any result other than the empty stream means a match, and the head of that result is the frame
// of bindings.
if(_LookoutAheadControlError != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

// Adjoining the frame makes PA_First and PA_Second visible to the nonterminal that is looked up
// next.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_LookoutAheadControlError.getHead());

// The nonterminal gets no arguments and a null expression, so it can read its inputs only from the
// adjoined environment.
return env.lookupVariable(Macros.NT_KleeneStar).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

// Tried only when the OR shape failed, so an OR form never reaches the NO_ARGS branch.
_LookoutAheadControlError=m48952
 (p48955,cframe7485630,env,globals);
if(_LookoutAheadControlError != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_LookoutAheadControlError.getHead());

// The NO_ARGS match binds nothing, so Sequencing sees the environment extended by an empty frame.
return env.lookupVariable(Macros.NT_Sequencing).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

// Catch-all: z148953 returns the frame it is given, here PairFrame.nil, without inspecting the
// expression.
_LookoutAheadControlError=z148953
 (p48955,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,globals);
if(_LookoutAheadControlError != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_LookoutAheadControlError.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}

// Reached only when the catch-all's result compares equal to the empty stream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148953
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 

   return cframe; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48952
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // wfeFunctorCheckExpression yields a non-null compound when the head is NO_ARGS, and the cdr of
 // that compound is the argument list.
 if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Macros.NO_ARGS)) !=null)return z148951
 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148951
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // Only an empty argument list matches: (NO_ARGS) passes and (NO_ARGS x) fails.
 if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return cframe;



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48950
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Macros.OR)) !=null)return z148949
 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148949
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // Exactly one element must follow OR. (OR (PA a b)) passes its single element on to the PA check,
 // while (OR) and (OR p q) both fail.
 if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 return m48948
 (exp.car, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48948
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // Same functor check as the one used for OR, here applied against PA.
 if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Macros.PA)) !=null)return z148947
 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148947
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // Example: (PA a b) leaves (a b), which has length 2, so PA_First is bound to a and PA_Second to
 // b. (PA a) and (PA a b c) both fail.
 if(exp.Length()== 2)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Macros.PA_First,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Macros.PA_Second,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
 return cframe;}



   // Any other argument count means no match.
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
}
}
