/*
 * Handles a call by running one forced step and then returning a fixed nested application.
 * evaluate reads the expression bound under LPredefStub.xxxx.z158819, but matchFirst accepts it
 * without looking at it. As a result, buildResult runs in the extended environment whenever
 * matchFirst returns something other than KStream.theEmptyStream.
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
public class java_util_SortedMap: ClosureAtom {
public java_util_SortedMap(Environment env):base(env){
}
override public Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment bound = null;
 bound = MUtils.mmpat(LPredefStub.xxxx.z158819, args, env); 
return evaluate(bound, globals);

}
public Flowable evaluate(Environment env, Globals globals){
Sexp expr = env.lookupVariable(LPredefStub.xxxx.z158819).getHead();
Flowable result = null;
Frame cframe = PairFrame.nil;if((result = matchFirst(expr, cframe, env, globals))!=KStream.theEmptyStream){
 
 env = env.adjoin((Frame)result.getHead());
 return buildResult(env, globals);
}else if((result = matchDefault(expr, cframe, env, globals))!=KStream.theEmptyStream){
 
 env = env.adjoin((Frame)result.getHead());
 return Compound.nil;
}else return Globals.FALSE;
}
/// <summary>
/// Returns the starting frame unchanged, just as matchFirst does. Its branch is reached only if
/// matchFirst returned the empty stream, and it then yields Compound.nil.
/// </summary>
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){
 return cframe;
}

public Flowable buildResult(Environment env, Globals globals){
// z158841 is applied to a one-element list holding z158925 applied to the value of m58926 and
// m66550. forceAllSolutions drives that call through all its solutions. Its return value is
// discarded, so the call is kept only for the work that forcing performs.
env.lookupVariable(LPredefStub.xxxx.z158841).apply(
env.lookupVariable(LPredefStub.xxxx.z158925).apply(env.lookupVariable(LPredefStub.xxxx.m58926).cross(Compound.consFunc, LPredefStub.xxxxx.m66550.cross(Compound.consFunc, Compound.nil)),
 null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// The returned value nests z158889 twice. The inner call combines z158823 applied to m132 with
// m59646, and the outer call combines that result with m66286.
return env.lookupVariable(LPredefStub.xxxx.z158889).apply(
env.lookupVariable(LPredefStub.xxxx.z158889).apply(
env.lookupVariable(LPredefStub.xxxx.z158823).apply(
LPredefStub.xxxxx.m132.cross(Compound.consFunc, Compound.nil), 
null, globals).cross(Compound.consFunc, 
LPredefStub.xxxxx.m59646.cross(Compound.consFunc, Compound.nil)), 
null, globals).cross(Compound.consFunc, 
LPredefStub.xxxxx.m66286.cross(Compound.consFunc, Compound.nil)), 
null, globals);
}
public Flowable matchFirst(Sexp expr, Frame cframe, Environment env, Globals globals){
 return cframe;
}
}
}
