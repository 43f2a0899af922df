/*
 * Matches an incoming call against one fixed clause and returns a value taken from the bindings
 * that the match produces. apply binds the argument list under LPredefStub.xxxx.z158819, and
 * evaluate takes the head of that binding as the expression to test. A successful match yields a
 * frame of bindings, and that frame is adjoined to the environment before the clause body runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using LPredefStub = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq;
namespace Zenletia.JLCA.Maps{
public class java_util_PropertyResourceBundle_PropertyResourceBundle: ClosureAtom {
public java_util_PropertyResourceBundle_PropertyResourceBundle(Environment env):base(env){
}
override public Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment bound = null;
 bound = MUtils.mmpat(LPredefStub.xxxx.z158819, args, env); 
return evaluate(bound, globals);

}
public Flowable evaluate(Environment env, Globals globals){
Sexp expr = env.lookupVariable(LPredefStub.xxxx.z158819).getHead();
Flowable result = null;
// Clauses are tried in order, starting from the empty frame PairFrame.nil. The first clause that
// does not return KStream.theEmptyStream is used.
Frame cframe = PairFrame.nil;if((result = matchCallClause(expr, cframe, env, globals))!=KStream.theEmptyStream){
 
 env = env.adjoin((Frame)result.getHead());
 return env.lookupVariable(LPredefStub.xxxx.m58874);

}else if((result = matchDefault(expr, cframe, env, globals))!=KStream.theEmptyStream){
 
 env = env.adjoin((Frame)result.getHead());
 return Compound.nil;
}else return Globals.FALSE;
}
/// <summary>
/// Returns the starting frame without inspecting expr, so it acts as a catch-all whose branch
/// yields Compound.nil.
/// </summary>
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){
 return cframe;
}


public Flowable matchCallClause(Sexp exp, Frame cframe, Environment env, Globals globals){
do{ 
Sexp cc = LPredefStub.xxxx.z158839; 
Compound ccc = WfeHelper.wfeFunctorCheckExpression(exp, cc);
 if(ccc!=null) { 
return bindArguments(ccc.cdr, cframe, env, globals); 
} 
else {
return KStream.theEmptyStream; 
}
}while(false);

}
public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals){
 // Only a two-element list matches. For (a b), m58832 is bound to a and m58836 to b. Any other
 // length returns the empty stream.
 if(exp.Length()==2) {
 
 cframe = ((Frame)(cframe.addBinding(new Binding(LPredefStub.xxxx.m58832, (Flowable)
exp.car))));
exp = exp.cdr;

 cframe = ((Frame)(cframe.addBinding(new Binding(LPredefStub.xxxx.m58836, (Flowable)
exp.car))));
exp = exp.cdr;
 return cframe;
}
 else return KStream.theEmptyStream;
}
}
}
