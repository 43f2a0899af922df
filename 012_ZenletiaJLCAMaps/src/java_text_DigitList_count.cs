/*
 * Dispatches on the shape of the first SXL1 argument, with only two cases. After the arguments are
 * matched into an environment, a bare two-argument PA form binds PA_First and PA_Second and
 * applies NT_KleeneStar. Any other shape falls to the catch-all, which returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{

public class java_text_DigitList_count:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public java_text_DigitList_count(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
{
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
Zenletia.Kablok.Runtime.evaluator.environments.Environment cframe7485627=null;
// mmpat returns the environment holding SXL1 for m48970 to read.
cframe7485627=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Macros.SXL1,args,env);

return m48970
 (cframe7485627,globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48970
 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p48979;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable _LookoutAheadControlError;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe7485626=null;
// Only the head of the SXL1 value is tested.
p48979=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Macros.SXL1).getHead();
cframe7485626=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// PA is matched directly here, with no OR wrapper and no NO_ARGS branch.
_LookoutAheadControlError=m48972
 (p48979,cframe7485626,env,globals);
if(_LookoutAheadControlError != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

// Adjoining the frame puts PA_First and PA_Second in scope for NT_KleeneStar.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_LookoutAheadControlError.getHead());

return env.lookupVariable(Macros.NT_KleeneStar).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

// Catch-all: returns PairFrame.nil unchanged, whatever the expression is.
_LookoutAheadControlError=z148973
 (p48979,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,globals);
if(_LookoutAheadControlError != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_LookoutAheadControlError.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}

// Reached only if the catch-all result equals the empty stream.
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148973
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 

   return cframe; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m48972
 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // A non-null check result means the head is PA, and its cdr is the argument list.
 if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Macros.PA)) !=null)return z148971
 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);



   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z148971
 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 { 
 // Example: (PA a b) gives (a b), which has length 2, and binds a and b. (PA a) fails here.
 if(exp.Length()== 2)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Macros.PA_First,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Macros.PA_Second,
 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
 return cframe;}



   // Any other length yields the empty stream, meaning no match.
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
}
}
