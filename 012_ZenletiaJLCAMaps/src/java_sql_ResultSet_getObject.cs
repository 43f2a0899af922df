/*
 * Implements a callable closure that rewrites one matched argument by trying an ordered list of
 * pattern rules. apply binds its arguments against the pattern key m77392. evaluateRules then
 * tries matchRule1 through matchRule12 and finally matchDefault on that bound value, and evaluates
 * the body of the first rule whose match stream is not KStream.theEmptyStream, in the environment
 * extended with that rule's bindings. Each rule checks a head functor (z177419 or z177423) and
 * binds argument positions through its bindRule methods. Some rules also filter those bindings
 * through guard predicates in their checkRule and testRule methods. Multi-step matches and
 * multi-valued guards continue through flatmap, whose GenericInternalFunction labels route back
 * into call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
/// <summary>
/// A Frame is returned wherever a Flowable is expected, so a successful bind step is a stream whose
/// head is the bindings frame; evaluateRules depends on this when it casts getHead() back to Frame,
/// and every failure path signals itself by returning the shared KStream.theEmptyStream instance.
/// </summary>
public class java_sql_ResultSet_getObject: ClosureAtom
{ 
/// <summary>
/// The environment given to ClosureAtom is the one apply later passes to MUtils.mmpat when it binds
/// the incoming arguments.
/// </summary>
public java_sql_ResultSet_getObject(Environment env): base(env)
{
 }
/// <summary>
/// exp is not used; only args matter. They are matched against the parameter pattern m77392 to
/// produce the environment in which every rule, guard and body is evaluated.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
 var matchEnv = null as Environment;
// mmpat binds the argument list against the key m77392 in env; evaluateRules reads the subject
// back out of this environment under the same key.
matchEnv= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392,args,env);
return evaluateRules(matchEnv,globals);
 }
 /// <summary>
 /// Rules are tried strictly in source order, 1 to 12, and the first nonempty match wins, so
 /// inserting or moving a rule changes which body runs for inputs that fit several patterns. When
 /// every rule fails, matchDefault is tried, and Globals.FALSE is returned only if that also yields
 /// theEmptyStream.
 /// </summary>
 public Flowable evaluateRules(Environment env, Globals globals)
{
 // The subject of all rules is the head of the stream bound to m77392, a single Sexp, not the raw
 // argument list given to apply.
 var result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
 Flowable result1=null;
 // Every rule attempt starts from this same empty frame, and only the winning rule's frame is
 // adjoined to env, so a rule that fails halfway adds nothing to the environment used by later
 // rules.
 Frame cframe = PairFrame.nil;
 // The assignment inside the condition keeps the successful stream in result1; the test compares
 // by reference against the theEmptyStream sentinel that every failing match method returns.
 if((result1 =matchRule1(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 // The head of the match stream is the bindings frame; when guards produce several truthy results
 // the stream holds that frame more than once, and only this first copy is used.
 result = result1.getHead();
 // Adjoining makes the rule's variables visible to the body; for rule 1 the subject (z177419
 // (m77416 a b) c d) binds m77412=a, z177413=b, z177679=c, m77694=d.
 env = env.adjoin((Frame)result);
 // m77420 is not bound by rule 1, so it resolves through the enclosing environment, and its value
 // is returned as is rather than called.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
}
 else if((result1 =matchRule2(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // m77424 is looked up through the enclosing environment and called with an empty argument list;
 // rule 2 binds z177679 and m77694 but this body does not read them.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,null,globals);
}
 else if((result1 =matchRule3(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
}
 else if((result1 =matchRule4(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,null,globals);
}
 else if((result1 =matchRule5(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // Rule 5 binds m77412, z177413 and z177555. The body calls z177483 with two arguments: m77402
 // applied to (m77484 of the m77412 value, constant m38204), and z177485 applied to the single
 // result of m77678 on (m77484 of the z177555 value, constant m984). Each
 // x.cross(Compound.consFunc, tail) prepends x to tail, so chains ending in Compound.nil build
 // these argument lists.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m38204).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77678).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m984).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
 else if((result1 =matchRule6(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // Rule 6 binds only z177555. m77488 receives a five-element list: Globals.FALSE; z177489 applied
 // to the results of m77490 and m77492; constant m38204; z177493 applied to z177561 of (m77562
 // result, z177563 of MUtils.theexecuting on a one-element list holding m77564 plus the z177555
 // value, z177565 result); and z177403 applied to constant z1983.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77488).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177489).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77490).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77492).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m38204).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177493).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177561).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77562).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177563).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77564,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177565).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z1983).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
}
 else if((result1 =matchRule7(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // Rule 7 applies m77484 separately to the m77412 value and to the z177555 value, then passes the
 // two results as a two-element list to m77664; z177413 is bound but not used here.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77664).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
 else if((result1 =matchRule8(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // Same body as rule 2, here reached through rule 8's one-argument pattern with its z177555 guard.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,null,globals);
}
 else if((result1 =matchRule9(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // Same body as rule 1; rule 9 has rule 1's pattern shape.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
}
 else if((result1 =matchRule10(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // Same body as rule 2; rule 10 has rule 2's pattern shape.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,null,globals);
}
 else if((result1 =matchRule11(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // Same body as rule 1, after rule 11's pattern and its two guards succeed.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
}
 else if((result1 =matchRule12(result,cframe,env, globals))!=KStream.theEmptyStream) 
{ 
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // Same body as rule 2, after rule 12's two guarded arguments succeed.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,null,globals);
}
 else if((result1 =matchDefault(result,PairFrame.nil,env, globals))!=KStream.theEmptyStream) 
{ 
 // matchDefault hands back PairFrame.nil itself, so this branch is taken whenever that frame is
 // not the theEmptyStream instance, and its head is adjoined like any other rule's frame.
 result = result1.getHead();
 env = env.adjoin((Frame)result);
 // The default result is the empty list Compound.nil, which callers can tell apart from the
 // Globals.FALSE returned by the final else.
 return Compound.nil;
}
 else 
return Globals.FALSE;
 }
/// <summary>
/// Accepts any expression without inspecting it and binds nothing, returning the frame it was
/// given.
/// </summary>
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
 { return cframe;
}
/// <summary>
/// Rule 12 needs the subject to be headed by functor z177423; wfeFunctorCheckExpression returns
/// null otherwise, and on success the returned compound's cdr is the argument list.
/// </summary>
public Flowable matchRule12(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null) 
 return matchRule12Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Binds and guards the first argument, then, through label 21 in call, continues with the
/// remaining arguments once for each frame that passed. An empty argument list fails at once.
/// </summary>
public Flowable matchRule12Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return checkRule12First(bindRule12First(exp.car,cframe,env, globals),env, globals).flatmap(new GenericInternalFunction(this,21,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Requires exactly one remaining argument, so the whole pattern is two arguments: for (z177423 a
/// b) this step receives (b).
/// </summary>
public Flowable matchRule12Second(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil) 
 return checkRule12Second(bindRule12Second(exp.car,cframe,env, globals),env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Shared guard shape: an empty candidate stays empty. Otherwise the test runs with the candidate's
/// bindings visible. If it yields nothing, the rule fails. A single result succeeds unless it is
/// Globals.FALSE, and then the candidate frame, not the test value, is returned. Several results go
/// through flatmap, whose label 20 keeps the frame once per non-FALSE value.
/// </summary>
public Flowable checkRule12Second(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
// The test must see the variable just bound by bindRule12Second, which is why it runs in env
// adjoined with the candidate frame rather than in env alone.
onwr1 =testRule12Second(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,20,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// Calls z177587 with the m77694 value and the result of m77588 applied to constant m64616; the
/// same predicate guards rule 3's and rule 11's third arguments and rule 4's second.
/// </summary>
public Flowable testRule12Second(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m64616).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds m77694 to the argument with no shape check; any Sexp is accepted here and left for the
/// guard to reject.
/// </summary>
public Flowable bindRule12Second(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Same guard logic as checkRule12Second, applied to the first argument, with label 19 for
/// multi-valued test results.
/// </summary>
public Flowable checkRule12First(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule12First(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,19,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// Calls z177587 with the z177679 value and the result of calling m77604 with no arguments; m77604
/// is called again on every guard evaluation.
/// </summary>
public Flowable testRule12First(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds the first argument to z177679; the rest of the list is handled by the label 21
/// continuation.
/// </summary>
public Flowable bindRule12First(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Rule 11 is headed by z177419 and takes three arguments: an m77416 term, then two guarded values.
/// </summary>
public Flowable matchRule11(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null) 
 return matchRule11Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// The first argument must itself be an m77416 term with two arguments; label 18 resumes at
/// matchRule11Second for each frame that results.
/// </summary>
public Flowable matchRule11Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return matchRule11First(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,18,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Binds and guards the second argument without checking the length of what follows;
/// matchRule11Third, reached through label 17, then requires exactly one more.
/// </summary>
public Flowable matchRule11Second(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return checkRule11Second(bindRule11Second(exp.car,cframe,env, globals),env, globals).flatmap(new GenericInternalFunction(this,17,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Requires exactly one remaining argument, so a fourth argument makes rule 11 fail.
/// </summary>
public Flowable matchRule11Third(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil) 
return checkRule11Third(bindRule11Third(exp.car,cframe,env, globals),env, globals);
else return KStream.theEmptyStream;

 }
/// <summary>
/// Same guard logic as checkRule12Second for the third argument, with label 16 for multi-valued
/// results.
/// </summary>
public Flowable checkRule11Third(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule11Third(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,16,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// The same z177587/m77588/m64616 predicate used for m77694 in rules 3, 4 and 12.
/// </summary>
public Flowable testRule11Third(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m64616).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds m77694 to the final argument.
/// </summary>
public Flowable bindRule11Third(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Same guard logic for the second argument, with label 15 for multi-valued results.
/// </summary>
public Flowable checkRule11Second(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule11Second(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,15,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// The same z177587/m77604 predicate used on z177679 in rules 3, 4 and 12.
/// </summary>
public Flowable testRule11Second(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds z177679 to the second argument.
/// </summary>
public Flowable bindRule11Second(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Checks that the first argument is headed by m77416 before its two inner arguments are bound.
/// </summary>
public Flowable matchRule11First(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null) 
 return bindRule11First(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Requires exactly two inner arguments: (m77416 a b) gives cdr (a b) and binds m77412=a,
/// z177413=b, while (m77416 a) or (m77416 a b c) returns theEmptyStream. The trailing exp = exp.cdr
/// leaves exp at the list's end.
/// </summary>
public Flowable bindRule11First(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Rule 10 is headed by z177423 and binds its two arguments directly, with no guard.
/// </summary>
public Flowable matchRule10(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null) 
 return bindRule10Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Exactly two arguments: (z177423 c d) binds z177679=c and m77694=d; any other count fails.
/// </summary>
public Flowable bindRule10Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Rule 9 is headed by z177419, with an m77416 first argument followed by two unguarded values.
/// </summary>
public Flowable matchRule9(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null) 
 return matchRule9Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Label 14 resumes at bindRule9Rest with the remaining arguments for each frame produced by the
/// first-argument match.
/// </summary>
public Flowable matchRule9Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return matchRule9First(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,14,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// The remaining list must hold exactly two items, bound in order to z177679 and m77694.
/// </summary>
public Flowable bindRule9Rest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Checks that the first argument is headed by m77416.
/// </summary>
public Flowable matchRule9First(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null) 
 return bindRule9First(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Same two-argument binding of m77412 and z177413 as in bindRule11First.
/// </summary>
public Flowable bindRule9First(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Rule 8 is headed by z177423 and takes exactly one argument, bound to z177555 and guarded.
/// </summary>
public Flowable matchRule8(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null) 
 return matchRule8Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Rejects an empty list and any list longer than one, so (z177423 v) is the only accepted shape.
/// </summary>
public Flowable matchRule8Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil) 
return checkRule8Arg(bindRule8Arg(exp.car,cframe,env, globals),env, globals);
else return KStream.theEmptyStream;

 }
/// <summary>
/// Same guard logic as checkRule12Second, with label 13 for multi-valued results.
/// </summary>
public Flowable checkRule8Arg(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule8Arg(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,13,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// Calls z177587 with the z177555 value and the result of m77588 on constant m880; rule 7's second
/// argument uses the same predicate.
/// </summary>
public Flowable testRule8Arg(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds the single argument to z177555.
/// </summary>
public Flowable bindRule8Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Rule 7 is headed by z177419 and takes two arguments: an m77416 term and one guarded value.
/// </summary>
public Flowable matchRule7(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null) 
 return matchRule7Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Label 12 resumes at matchRule7Second with the rest of the list.
/// </summary>
public Flowable matchRule7Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return matchRule7First(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,12,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Exactly one argument may remain after the m77416 term.
/// </summary>
public Flowable matchRule7Second(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil) 
return checkRule7Second(bindRule7Second(exp.car,cframe,env, globals),env, globals);
else return KStream.theEmptyStream;

 }
/// <summary>
/// Same guard logic, with label 11 for multi-valued results.
/// </summary>
public Flowable checkRule7Second(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule7Second(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,11,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// Same z177587/m77588/m880 predicate as testRule8Arg.
/// </summary>
public Flowable testRule7Second(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds z177555 to the second argument.
/// </summary>
public Flowable bindRule7Second(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Checks that the first argument is headed by m77416.
/// </summary>
public Flowable matchRule7First(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null) 
 return bindRule7First(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Binds m77412 and z177413 from exactly two inner arguments.
/// </summary>
public Flowable bindRule7First(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Rule 6 is headed by z177423 and takes exactly one argument, guarded by the z177587/m77604
/// predicate.
/// </summary>
public Flowable matchRule6(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null) 
 return matchRule6Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Only a one-element argument list is accepted.
/// </summary>
public Flowable matchRule6Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil) 
return checkRule6Arg(bindRule6Arg(exp.car,cframe,env, globals),env, globals);
else return KStream.theEmptyStream;

 }
/// <summary>
/// Same guard logic, with label 10 for multi-valued results.
/// </summary>
public Flowable checkRule6Arg(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule6Arg(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,10,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// Calls z177587 with the z177555 value and the result of m77604 called with no arguments.
/// </summary>
public Flowable testRule6Arg(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds the single argument to z177555.
/// </summary>
public Flowable bindRule6Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Rule 5 is headed by z177419 and takes two arguments, an m77416 term and one value guarded like
/// rule 6's.
/// </summary>
public Flowable matchRule5(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null) 
 return matchRule5Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Label 9 resumes at matchRule5Second with the rest of the list.
/// </summary>
public Flowable matchRule5Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return matchRule5First(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,9,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Exactly one argument may follow the m77416 term.
/// </summary>
public Flowable matchRule5Second(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil) 
return checkRule5Second(bindRule5Second(exp.car,cframe,env, globals),env, globals);
else return KStream.theEmptyStream;

 }
/// <summary>
/// Same guard logic, with label 8 for multi-valued results.
/// </summary>
public Flowable checkRule5Second(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule5Second(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,8,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// Same z177587/m77604 predicate as testRule6Arg, applied to z177555.
/// </summary>
public Flowable testRule5Second(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds z177555 to the second argument.
/// </summary>
public Flowable bindRule5Second(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Checks that the first argument is headed by m77416.
/// </summary>
public Flowable matchRule5First(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null) 
 return bindRule5First(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Binds m77412 and z177413 from exactly two inner arguments.
/// </summary>
public Flowable bindRule5First(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Rule 4 is headed by z177423 and takes two arguments, each guarded.
/// </summary>
public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null) 
 return matchRule4Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// The first argument is bound and guarded before label 7 continues with the rest.
/// </summary>
public Flowable matchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return checkRule4First(bindRule4First(exp.car,cframe,env, globals),env, globals).flatmap(new GenericInternalFunction(this,7,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Exactly one argument must remain.
/// </summary>
public Flowable matchRule4Second(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil) 
return checkRule4Second(bindRule4Second(exp.car,cframe,env, globals),env, globals);
else return KStream.theEmptyStream;

 }
/// <summary>
/// Same guard logic, with label 6 for multi-valued results.
/// </summary>
public Flowable checkRule4Second(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule4Second(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,6,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// The z177587/m77588/m64616 predicate on m77694.
/// </summary>
public Flowable testRule4Second(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m64616).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds m77694 to the second argument.
/// </summary>
public Flowable bindRule4Second(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Same guard logic for the first argument, with label 5 for multi-valued results.
/// </summary>
public Flowable checkRule4First(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule4First(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,5,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// The z177587/m77604 predicate on z177679.
/// </summary>
public Flowable testRule4First(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds z177679 to the first argument.
/// </summary>
public Flowable bindRule4First(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Rule 3 is headed by z177419 and takes an m77416 term followed by two guarded values.
/// </summary>
public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null) 
 return matchRule3Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Label 4 resumes at matchRule3Second for each frame from the first-argument match.
/// </summary>
public Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return matchRule3First(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Binds and guards the second argument; label 3 then moves to matchRule3Third, which enforces that
/// exactly one argument is left.
/// </summary>
public Flowable matchRule3Second(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return checkRule3Second(bindRule3Second(exp.car,cframe,env, globals),env, globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Exactly one argument must remain.
/// </summary>
public Flowable matchRule3Third(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil&&exp.cdr==Compound.nil) 
return checkRule3Third(bindRule3Third(exp.car,cframe,env, globals),env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Same guard logic, with label 2 for multi-valued results.
/// </summary>
public Flowable checkRule3Third(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule3Third(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,2,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// The z177587/m77588/m64616 predicate on m77694.
/// </summary>
public Flowable testRule3Third(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m64616).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds m77694 to the third argument.
/// </summary>
public Flowable bindRule3Third(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Same guard logic for the second argument, with label 1 for multi-valued results.
/// </summary>
public Flowable checkRule3Second(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult==KStream.theEmptyStream) 
return KStream.theEmptyStream;
 var onwr1 = null as Flowable;
onwr1 =testRule3Second(env.adjoin((Frame)matchresult),globals);
if (onwr1 == KStream.theEmptyStream)
onwr1 = KStream.theEmptyStream;
else if(onwr1.isSingletonStream())
if(onwr1!=Globals.FALSE)
onwr1 =matchresult;
else
onwr1 =KStream.theEmptyStream;
else
onwr1 =onwr1.flatmap(new GenericInternalFunction(this,1,new object[]{matchresult}));
return onwr1;
 }
/// <summary>
/// The z177587/m77604 predicate on z177679.
/// </summary>
public Flowable testRule3Second(Environment env, Globals globals)
 { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// Binds z177679 to the second argument.
/// </summary>
public Flowable bindRule3Second(Sexp exp, Frame cframe, Environment env, Globals globals)
{
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
 return cframe;
}
/// <summary>
/// Checks that the first argument is headed by m77416.
/// </summary>
public Flowable matchRule3First(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null) 
 return bindRule3First(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Binds m77412 and z177413 from exactly two inner arguments.
/// </summary>
public Flowable bindRule3First(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Rule 2 is headed by z177423 and binds two arguments with no guard, so its body runs for any
/// two-argument z177423 term.
/// </summary>
public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null) 
 return bindRule2Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Exactly two arguments, bound in order to z177679 and m77694.
/// </summary>
public Flowable bindRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Rule 1 is headed by z177419 and binds an m77416 term and two more values with no guard.
/// </summary>
public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null) 
 return matchRule1Args(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Label 0 resumes at bindRule1Rest with the arguments after the first.
/// </summary>
public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!=Compound.nil) 
 return matchRule1First(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env, globals}));
else return KStream.theEmptyStream;
 }
/// <summary>
/// Exactly two items must remain; for (z177419 (m77416 a b) c d) this receives (c d).
/// </summary>
public Flowable bindRule1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Checks that the first argument is headed by m77416.
/// </summary>
public Flowable matchRule1First(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null) 
 return bindRule1First(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
 }
/// <summary>
/// Binds m77412 and z177413 from exactly two inner arguments.
/// </summary>
public Flowable bindRule1First(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==2) 
{ 
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;
}
else return KStream.theEmptyStream;
 }
/// <summary>
/// Continuation dispatch for flatmap: the label given to each GenericInternalFunction selects a
/// case, state holds what was captured at that point, and arg is the current stream element. Labels
/// 0, 3, 4, 7, 9, 12, 14, 17, 18 and 21 continue matching with state[0] as the remaining argument
/// list and arg as the frame so far. The other labels filter guard results.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
 // An unlisted label leaves result null, and null is what gets returned.
 Flowable result = null;
switch(label){
// Finishes rule 1: state is {remaining args, env, globals} and arg is the frame holding m77412 and
// z177413.
case 0:
 result = bindRule1Rest((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
// Guard filter: state[0] is the candidate frame, kept for a non-FALSE test value and dropped for
// Globals.FALSE; labels 2, 5, 6, 8, 10, 11, 13, 15, 16, 19 and 20 behave the same way.
case 1:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
case 2:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
// Rule 3, after its second argument passed: match the last argument.
case 3:
 result = matchRule3Third((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
// Rule 3, after its first argument matched: go on to the second.
case 4:
 result = matchRule3Second((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
case 5:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
case 6:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
// Rule 4: match the second argument with the frame from the guarded first.
case 7:
 result = matchRule4Second((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
case 8:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
// Rule 5: match the single value after the m77416 term.
case 9:
 result = matchRule5Second((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
case 10:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
case 11:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
// Rule 7: match the single value after the m77416 term.
case 12:
 result = matchRule7Second((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
case 13:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
// Rule 9: bind the two unguarded trailing values.
case 14:
 result = bindRule9Rest((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
case 15:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
case 16:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
// Rule 11: match the third argument after the second passed its guard.
case 17:
 result = matchRule11Third((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
// Rule 11: match the second argument after the m77416 term bound.
case 18:
 result = matchRule11Second((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
case 19:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
case 20:
 if (arg != Globals.FALSE) result= (Flowable)state[0];
else return KStream.theEmptyStream;
break;
// Rule 12: match the second argument with the frame from the guarded first.
case 21:
 result = matchRule12Second((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
break;
}
 // Whatever stream the case produced goes back to flatmap, which joins the results across all
 // input elements.
 return result;
 }}
}
