/*
 * Dispatches on the shape of the first SXL1 argument in the same way as the sibling DigitList
 * maps. The call's arguments are matched into an environment, and the head of SXL1 is tested first
 * as an OR holding a single two-argument PA form, then as a NO_ARGS form with nothing after it,
 * and last by a catch-all. The matchers chain through each other and signal failure with
 * KStream.theEmptyStream. A successful frame is adjoined before NT_KleeneStar or NT_Sequencing is
 * applied with no arguments, and the catch-all returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{

/// <summary>
/// Uses the environment captured by the ClosureAtom base as the scope for matching arguments.
/// </summary>
public class java_text_DigitList_clone:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public java_text_DigitList_clone(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
{
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
Zenletia.Kablok.Runtime.evaluator.environments.Environment cframe7485629=null;
// The environment returned here carries the SXL1 binding that m48958 reads.
cframe7485629=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Macros.SXL1,args,env);

return m48958
 (cframe7485629,globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48958
 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p48967;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable _LookoutAheadControlError;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe7485628=null;
// The matchers look only at the first element of the SXL1 value.
p48967=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Macros.SXL1).getHead();
// Shared starting frame for all three attempts. It stays empty on failure because addBinding runs
// only on the PA path, after the length test, and that path then always succeeds.
cframe7485628=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
_LookoutAheadControlError=m48962
 (p48967,cframe7485628,env,globals);
// A non-empty result is a match, and its head is the frame to adjoin.
if(_LookoutAheadControlError != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

// The PA bindings have to be in scope before the nonterminal is looked up and applied.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_LookoutAheadControlError.getHead());

// Called with Compound.nil and a null expression, so the nonterminal works only from the
// environment.
return env.lookupVariable(Macros.NT_KleeneStar).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

// The order matters: this NO_ARGS test runs only after the OR test has failed.
_LookoutAheadControlError=m48964
 (p48967,cframe7485628,env,globals);
if(_LookoutAheadControlError != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_LookoutAheadControlError.getHead());

// The frame from a NO_ARGS match has no bindings, so Sequencing runs in the environment as
// matched.
return env.lookupVariable(Macros.NT_Sequencing).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

// The catch-all matcher ignores the expression and hands back the empty frame it is given.
_LookoutAheadControlError=z148965
 (p48967,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,globals);
if(_LookoutAheadControlError != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_LookoutAheadControlError.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}

// Returned only if the catch-all's result equals the empty stream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148965
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 

   return cframe; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48964
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // A non-null result means the head is NO_ARGS, and the cdr of the returned compound holds
 // whatever follows it.
 if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Macros.NO_ARGS)) !=null)return z148963
 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148963
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // Succeeds only when nothing follows NO_ARGS, e.g. (NO_ARGS); (NO_ARGS y) is rejected.
 if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return cframe;



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48962
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Macros.OR)) !=null)return z148961
 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148961
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // Requires a one-element list after OR. For (OR (PA a b)) the inner (PA a b) goes on to m48960,
 // while an empty or longer list fails.
 if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 return m48960
 (exp.car, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48960
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // PA head check, done the same way as the OR and NO_ARGS checks.
 if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Macros.PA)) !=null)return z148959
 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148959
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // For (PA x y) the remaining list (x y) has length 2, so PA_First becomes x and PA_Second becomes
 // y; one or three arguments fail.
 if(exp.Length()== 2)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Macros.PA_First,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Macros.PA_Second,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
 return cframe;}



   // Wrong argument count, so the empty stream signals no match.
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
}
}
