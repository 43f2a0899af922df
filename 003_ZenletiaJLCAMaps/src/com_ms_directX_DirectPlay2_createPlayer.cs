/*
 * Matches an argument list against three shapes and, for the first shape that fits, evaluates a
 * nested call expression in an environment extended with the variables the match bound. apply
 * stores the arguments under one pattern variable and hands off to z137507, which tries the
 * matchers in a fixed order. A match produces a frame of bindings, and only the first frame of the
 * returned stream is adjoined. The first shape needs a second step: its continuation runs through
 * call with label 0. Its result flows through ifinternalfunction into one of the two cases of
 * ifmethod.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps{
/// <summary>
/// Closure whose application goes through apply; call and ifmethod are the callbacks reached from
/// the stream continuations this class creates.
/// </summary>
public class com_ms_directX_DirectPlay2_createPlayer: ClosureAtom{
/// <summary>
/// The environment is kept by the base closure, and apply reads it as env.
/// </summary>
public com_ms_directX_DirectPlay2_createPlayer(Environment env):base(env)
{
}
/// <summary>
/// exp is not used here; only the argument compound and globals reach the matching.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Environment environment = null;
// Binds the whole argument compound under xxxx.m33076 in an environment built from the closure's
// env, so z137507 can read it back by that name.
environment = MUtils.mmpat(
xxxx.m33076,args,env);
return z137507(environment,globals);
}
/// <summary>
/// Tries the matchers in order, and the first one whose result differs from KStream.theEmptyStream
/// wins. m37512 is tried first, then z137515, then m37516, and Globals.FALSE is returned only if
/// all three yield the empty stream.
/// </summary>
public Flowable z137507(Environment env,Globals globals)
{
// getHead takes the stored argument value itself, which all three matchers inspect.
Sexp exp = env.lookupVariable(xxxx.m33076).getHead();
Flowable cframes = null;
Frame initialframe=PairFrame.nil;
// If this nested shape matches, the four-argument shape is never tried, even though both bind the
// same four names.
if ((cframes = m37512(exp,initialframe,env,globals)) != KStream.theEmptyStream) {
// Only the first frame of the match stream is adjoined, so any later frames are dropped.
env=env.adjoin((Frame)cframes.getHead());
// Each argument list below is written as a chain of cross calls with Compound.consFunc ending at
// Compound.nil. Each element of the resulting stream goes to ifinternalfunction, built with labels
// 60 and 59, the two cases handled in ifmethod.
return env.
	lookupVariable(xxxx.z133391).apply(
	env.lookupVariable(xxxx.m33088)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33392).apply(
	Compound.nil,null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.flatmap((InternalFunction)new ifinternalfunction(60,59,this,env,globals));
} else if ((cframes = z137515(exp,initialframe,env,globals)) != KStream.theEmptyStream) {
env=env.adjoin((Frame)cframes.getHead());
return env.
	lookupVariable(xxxx.z133105).apply(
	Globals.FALSE.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33106).apply(
	env.lookupVariable(xxxx.z133107).apply(
	Compound.nil,null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33108).apply(
	Compound.nil,null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.cross(Compound.consFunc,
	xxxxx.z137513
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.z133109).apply(
	env.lookupVariable(xxxx.m33110).apply(
	env.lookupVariable(xxxx.z133111).apply(
	Compound.nil,null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33112).apply(
	MUtils.theexecuting(new Compound(
	xxxx.z133113,Compound.nil),env.lookupVariable(xxxx.z133093))
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.m2582
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	Compound.nil))),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33110).apply(
	env.lookupVariable(xxxx.z133111).apply(
	Compound.nil,null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33112).apply(
	MUtils.theexecuting(new Compound(
	xxxx.z133113,Compound.nil),env.lookupVariable(xxxx.m33094))
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.m2582
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	Compound.nil))),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33110).apply(
	env.lookupVariable(xxxx.z133395).apply(
	Compound.nil,null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33112).apply(
	MUtils.theexecuting(new Compound(
	xxxx.z133113,Compound.nil),env.lookupVariable(xxxx.z133195))
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.z122407
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	Compound.nil))),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33110).apply(
	env.lookupVariable(xxxx.z133111).apply(
	Compound.nil,null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33112).apply(
	MUtils.theexecuting(new Compound(
	xxxx.z133113,Compound.nil),env.lookupVariable(xxxx.m33196))
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.z133245).apply(
	Compound.nil,null,globals)
	.cross(Compound.consFunc,
	Compound.nil))),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)))),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.m13128
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	Compound.nil))))),null,globals);
} else if ((cframes = m37516(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
// Fallback branch; it adjoins the frame but returns Compound.nil without evaluating anything.
env=env.adjoin((Frame)cframes.getHead());
return Compound.nil;
} else return Globals.FALSE;
}
/// <summary>
/// Does not inspect expr and hands back the frame it receives unchanged.
/// </summary>
public Flowable m37516(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
		return cframe;
	}
/// <summary>
/// Matches only when WfeHelper.wfeFunctorCheckExpression accepts functor xxxx.m33104; the operands
/// in cdr then go to m37514.
/// </summary>
public Flowable z137515(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,
xxxx.m33104)) != null) return m37514((Compound)exp.cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Needs exactly four operands, binding them in order. For example, (a b c d) binds z133093=a,
/// m33094=b, z133195=c and m33196=d. Any other length gives the empty stream, so the match fails.
/// </summary>
public Flowable m37514(Compound exp,Frame cframe,Environment env,Globals globals)
{
if (exp.Length() == 4) {
cframe = cframe.addBinding(new Binding(
xxxx.z133093,(Flowable)exp.car)) ;
// Each cdr step moves to the next operand; the last step leaves exp at the list's end and its
// value is not read afterwards.
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(
xxxx.m33094,(Flowable)exp.car)) ;
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(
xxxx.z133195,(Flowable)exp.car)) ;
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(
xxxx.m33196,(Flowable)exp.car)) ;
exp=exp.cdr;
return cframe;
} else return KStream.theEmptyStream;
}
/// <summary>
/// Outer check of the nested shape: functor xxxx.z133097, whose operands go to z137511.
/// </summary>
public Flowable m37512(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,
xxxx.z133097)) != null) return z137511((Compound)exp.cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// An empty operand list fails at once. Otherwise the first operand must match m37510, and the
/// frames it yields are continued through call with label 0 for the remaining operands.
/// </summary>
public Flowable z137511(Compound exp,Frame cframe,Environment env,Globals globals)
{
if (exp!=Compound.nil){

Flowable cframes=m37510(exp.car,cframe,env,globals);
com_ms_directX_DirectPlay2_createPlayer current=this;
int label=0;
// The order here is fixed: call casts state[0] to Compound, state[1] to Environment and state[2]
// to Globals.
object[] state={exp.cdr,env,globals};
return cframes.flatmap((InternalFunction)new GenericInternalFunction(current,label,state));
}

else return KStream.theEmptyStream;
}
/// <summary>
/// Same four-binding rule as m37514, applied to the operands after the first. It receives the frame
/// from m37510, so the result holds six bindings.
/// </summary>
public Flowable m37508(Compound exp,Frame cframe,Environment env,Globals globals)
{
if (exp.Length() == 4) {
cframe = cframe.addBinding(new Binding(
xxxx.z133093,(Flowable)exp.car)) ;
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(
xxxx.m33094,(Flowable)exp.car)) ;
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(
xxxx.z133195,(Flowable)exp.car)) ;
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(
xxxx.m33196,(Flowable)exp.car)) ;
exp=exp.cdr;
return cframe;
} else return KStream.theEmptyStream;
}
/// <summary>
/// Matches a first operand with functor xxxx.m33092 and passes its operands to z137509.
/// </summary>
public Flowable m37510(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,
xxxx.m33092)) != null) return z137509((Compound)exp.cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable z137509(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Needs exactly two operands, bound to m33088 and z133089. For example, (p q) binds m33088=p and
// z133089=q, and any other length fails the match.
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(
xxxx.m33088,(Flowable)exp.car)) ;
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(
xxxx.z133089,(Flowable)exp.car)) ;
exp=exp.cdr;
return cframe;
} else return KStream.theEmptyStream;
}
/// <summary>
/// Continuation entry for GenericInternalFunction; arg is the frame produced by the first operand's
/// match.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg)
{
Flowable flow =null;
int label_uid = label;
switch(label_uid)
{
// Label 0 is the only one handled, and any other label leaves flow null.
case 0 :						flow = m37508((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}//switch
return flow;
}
/// <summary>
/// Runs one of the two expressions selected through ifinternalfunction, both evaluated in the
/// environment holding the six bindings.
/// </summary>
public override Flowable ifmethod(int label,Environment env,Globals globals)
{
Flowable flow =null;
switch(label)
{
// Case 59 passes m33088's value through m33100. It also wraps z133195's value with the result of
// z133101 applied to xxxxx.m5032 using m33390.
case 59:flow = env.
	lookupVariable(xxxx.z133389).apply(
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.m37498
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33098).apply(
	env.lookupVariable(xxxx.z133099).apply(
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.m33088)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	xxxxx.z137513
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.z133101).apply(
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.z133093)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.m33094)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m34230).apply(
	env.lookupVariable(xxxx.z133389).apply(
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.z122407
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33390).apply(
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.z133195)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.z133101).apply(
	xxxxx.m5032
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.m33196)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)))),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals);break;
// Case 60 differs from 59 in two places. It uses m33080 applied to xxxxx.z126659 where 59 reads
// m33088, and it passes z133195's value alone without the m33390 wrapper.
case 60:flow = env.
	lookupVariable(xxxx.z133389).apply(
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.m37498
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33098).apply(
	env.lookupVariable(xxxx.z133099).apply(
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.z126659
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	xxxxx.z137513
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.z133101).apply(
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.z133093)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.m33094)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m34230).apply(
	env.lookupVariable(xxxx.z133389).apply(
	env.lookupVariable(xxxx.m33080).apply(
	xxxxx.z122407
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.z133195)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	env.lookupVariable(xxxx.m33100).apply(
	env.lookupVariable(xxxx.m33196)
	.cross(Compound.consFunc,
	Compound.nil),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)))),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals)
	.cross(Compound.consFunc,
	Compound.nil)),null,globals);break;
}//switch
// Stays null for any label other than 59 or 60.
return flow;
}
}//class

} //namespace
