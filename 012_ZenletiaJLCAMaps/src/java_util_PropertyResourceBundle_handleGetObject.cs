/*
 * Dispatches a call among three clauses and computes a result from the values they bind. After
 * apply binds the arguments under LPredefStub.xxxx.z158819, evaluate tries a call clause with
 * functor z158839, then a guard clause with functor z158847, then a catch-all. The call clause is
 * matched in two stages. First, its leading argument must itself be a z158835 term, and matching
 * it gives a stream of frames. Second, flatmap sends each of those frames back into call, which
 * binds the single remaining argument.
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
public class java_util_PropertyResourceBundle_handleGetObject: ClosureAtom {
public java_util_PropertyResourceBundle_handleGetObject(Environment env):base(env){
}
override public Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment bound = null;
 bound = MUtils.mmpat(LPredefStub.xxxx.z158819, args, env); 
return evaluate(bound, globals);

}
public Flowable evaluate(Environment env, Globals globals){
Sexp expr = env.lookupVariable(LPredefStub.xxxx.z158819).getHead();
Flowable result = null;
Frame cframe = PairFrame.nil;if((result = matchCallClause(expr, cframe, env, globals))!=KStream.theEmptyStream){
 
 env = env.adjoin((Frame)result.getHead());
 // Builds nested applications whose argument lists are formed by chaining cross with
 // Compound.consFunc onto Compound.nil. m58844 is applied once to the value bound to z158831 and
 // once to the value bound to m58836. The first result is wrapped by z158889 together with
 // z152427, the second by m58890, and the two become the arguments of m58888.
 return env.lookupVariable(LPredefStub.xxxx.m58888).apply(
env.lookupVariable(LPredefStub.xxxx.z158889).apply(
env.lookupVariable(LPredefStub.xxxx.m58844).apply(
env.lookupVariable(LPredefStub.xxxx.z158831).cross(Compound.consFunc, Compound.nil),
 null, globals).cross(Compound.consFunc, 
LPredefStub.xxxxx.z152427.cross(Compound.consFunc, Compound.nil)), 
null, globals).cross(Compound.consFunc, 
env.lookupVariable(LPredefStub.xxxx.m58890).apply(
env.lookupVariable(LPredefStub.xxxx.m58844).apply(
env.lookupVariable(LPredefStub.xxxx.m58836).cross(
Compound.consFunc, Compound.nil), 
null, globals).cross(Compound.consFunc, Compound.nil), 
null, globals).cross(Compound.consFunc, Compound.nil)),
 null, globals);

}else if((result = matchGuardClause(expr, cframe, env, globals))!=KStream.theEmptyStream){
 
 env = env.adjoin((Frame)result.getHead());
 // The guard clause uses its binding only to match; its body calls m58848 with an empty argument
 // list.
 return env.lookupVariable(LPredefStub.xxxx.m58848).apply(Compound.nil, null, globals);
}else if((result = matchDefault(expr, cframe, env, globals))!=KStream.theEmptyStream){
 
 env = env.adjoin((Frame)result.getHead());
 return Compound.nil;
}else return Globals.FALSE;
}
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){
 return cframe;
}


public Flowable matchGuardClause(Sexp exp, Frame cframe, Environment env, Globals globals){
do{ 
Sexp cc = LPredefStub.xxxx.z158847; 
Compound ccc = WfeHelper.wfeFunctorCheckExpression(exp, cc);
 if(ccc!=null) { 
return bindGuardArgument(ccc.cdr, cframe, env, globals); 
} 
else {
return KStream.theEmptyStream; 
}
}while(false);

}
public Flowable bindGuardArgument(Compound exp, Frame cframe, Environment env, Globals globals){
// Accepts exactly one argument and binds it to m58836. Zero arguments, or more than one, return
// the empty stream.
if(exp!=Compound.nil 
&& exp.cdr==Compound.nil) {
 
 cframe = ((Frame)(cframe.addBinding(new Binding(LPredefStub.xxxx.m58836, (Flowable)
exp.car))));
 return cframe;
}
 else return KStream.theEmptyStream;
}
public Flowable matchCallClause(Sexp exp, Frame cframe, Environment env, Globals globals){
do{ 
Sexp cc = LPredefStub.xxxx.z158839; 
Compound ccc = WfeHelper.wfeFunctorCheckExpression(exp, cc);
 if(ccc!=null) { 
 return matchCallArguments(ccc.cdr, cframe, env, globals); 
} 
else {
 return KStream.theEmptyStream; 
}
}while(false);}
public Flowable matchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp!=Compound.nil){
Flowable result = matchTargetPattern(exp.car, cframe, env, globals);
// call reads these slots back by position under label 0, as the remaining argument list, the
// environment and the globals. Their order must therefore match the casts there.
Object[] state = new Object[3];
state[0] = exp.cdr;
state[1] = env;
state[2] = globals;
return result.flatmap(new GenericInternalFunction(this, 0, state));
}
else return KStream.theEmptyStream;
}
public Flowable bindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp!=Compound.nil 
&& exp.cdr==Compound.nil) {
 
 cframe = ((Frame)(cframe.addBinding(new Binding(LPredefStub.xxxx.m58836, (Flowable)
exp.car))));
 return cframe;
}
 else return KStream.theEmptyStream;
}
public Flowable matchTargetPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
do{ 
Sexp cc = LPredefStub.xxxx.z158835; 
Compound ccc = WfeHelper.wfeFunctorCheckExpression(exp, cc);
 if(ccc!=null) { 
 return bindTargetArguments(ccc.cdr, cframe, env, globals); 
} 
else {
 return KStream.theEmptyStream; 
}
}while(false);}
public Flowable bindTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals){
 // For a z158835 term with arguments a and b, z158831 gets a and m58832 gets b. If the call
 // clause's arguments are that term followed by c, c is then bound to m58836, giving three
 // bindings in all.
 if(exp.Length()==2) {
 
 cframe = ((Frame)(cframe.addBinding(new Binding(LPredefStub.xxxx.z158831, (Flowable)
exp.car))));
exp = exp.cdr;

 cframe = ((Frame)(cframe.addBinding(new Binding(LPredefStub.xxxx.m58832, (Flowable)
exp.car))));
exp = exp.cdr;
 return cframe;
}
 else return KStream.theEmptyStream;
}

override public Flowable call(int label, Object[] state, Sexp arg)
 {
Flowable result = null;
switch(label){
// Label 0 is the continuation set up in matchCallArguments. arg is each frame produced by
// matchTargetPattern.
case 0:
result = bindRemainingArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
return result;

}
}
}
