/*
 * Each class is a closure that binds its call arguments under m79940, takes the head of that
 * binding and runs a fixed chain of matchers on it, stopping at the first result that is not the
 * empty stream. The winning frame is adjoined to the environment. A structural match then calls
 * the closure bound to z180181 with no arguments. The catch-all matchAny branch returns an empty
 * compound, and no match at all yields FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{

	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;

	/// <summary>
	/// Full form is tried before short form; both need the same functor, so the argument count
	/// alone decides which one binds.
	/// </summary>
	public class com_ms_fx_fx5_fx5 : ClosureAtom
	{
public com_ms_fx_fx5_fx5(Environment env):base(env){}
/// <summary>
/// MUtils.mmpat stores the arguments under m79940, and evaluate reads them back under that same
/// name.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment bound=MUtils.mmpat(xxxx.m79940,args,env);return evaluate(bound,globals);}
/// <summary>
/// Each matcher starts from PairFrame.nil, so a failed attempt leaves no bindings behind for the
/// next one.
/// </summary>
public Flowable evaluate(Environment env,Globals globals) {
Sexp head=env.lookupVariable(xxxx.m79940).getHead();Flowable flow=null;Frame nframe=PairFrame.nil;
// The frame is adjoined before z180181 is looked up, so that lookup sees the pattern variables.
if((flow=matchFullForm(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return env.lookupVariable(xxxx.z180181).apply(Compound.nil,null,globals);}else
if((flow=matchShortForm(head,nframe,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return env.lookupVariable(xxxx.z180181).apply(Compound.nil,null,globals);}else
if((flow=matchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	// The catch-all adjoins its frame but returns an empty compound instead of calling z180181.
	return Compound.nil;}else
return Globals.FALSE;}

/// <summary>
/// Accepts any expression by returning the frame it was given, with nothing added.
/// </summary>
public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}

/// <summary>
/// Only a null from the functor check is a mismatch; the result is cast to Compound and its cdr,
/// the argument list, is bound.
/// </summary>
public Flowable matchShortForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z179973))!=null)return bindShortFormArguments(((Compound)exp).cdr,cframe,env,globals);
else
return KStream.theEmptyStream;}

public Flowable bindShortFormArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
// Exactly two arguments are required; any other count returns the empty stream and evaluate falls
// through to matchAny.
if(exp.Length()==2){cframe=cframe.addBinding(new Binding(xxxx.m79970,(Flowable)exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(xxxx.m80008,(Flowable)exp.car));exp=exp.cdr;
return cframe;}
else return KStream.theEmptyStream;}

public Flowable matchFullForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z179973))!=null)return bindFullFormArguments(((Compound)exp).cdr,cframe,env,globals);
else
return KStream.theEmptyStream;}

/// <summary>
/// Binds eight arguments in order to m79970, m79952, m79960, z179965, m81692, z181693, m81694 and
/// z181695; any other count returns the empty stream so evaluate tries the short form.
/// </summary>
public Flowable bindFullFormArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
// Each element is cast to Flowable, so a non-Flowable argument throws InvalidCastException rather
// than failing the match.
if(exp.Length()==8){cframe=cframe.addBinding(new Binding(xxxx.m79970,(Flowable)exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(xxxx.m79952,(Flowable)exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(xxxx.m79960,(Flowable)exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(xxxx.z179965,(Flowable)exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(xxxx.m81692,(Flowable)exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(xxxx.z181693,(Flowable)exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(xxxx.m81694,(Flowable)exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(xxxx.z181695,(Flowable)exp.car));exp=exp.cdr;
return cframe;}
else return KStream.theEmptyStream;}
}//class com_ms_fx_fx5_fx5

	/// <summary>
	/// Same apply and evaluate as com_ms_fx_fx5_fx5, but the chain is only matchFirst then
	/// matchAny.
	/// </summary>
	public class com_ms_fx_fx50 : ClosureAtom
	{
public com_ms_fx_fx50(Environment env):base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment bound=MUtils.mmpat(xxxx.m79940,args,env);return evaluate(bound,globals);}
public Flowable evaluate(Environment env,Globals globals) {
Sexp head=env.lookupVariable(xxxx.m79940).getHead();Flowable flow=null;Frame nframe=PairFrame.nil;
if((flow=matchFirst(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return env.lookupVariable(xxxx.z180181).apply(Compound.nil,null,globals);}else
if((flow=matchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return Compound.nil;}else
return Globals.FALSE;}

public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}

/// <summary>
/// Returns the incoming frame untouched, so z180181 runs with no pattern variables bound.
/// </summary>
public Flowable matchFirst(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}
}//class com_ms_fx_fx50

	/// <summary>
	/// Behaves the same as com_ms_fx_fx50.
	/// </summary>
	public class com_ms_fx_fx51 : ClosureAtom
	{
public com_ms_fx_fx51(Environment env):base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment bound=MUtils.mmpat(xxxx.m79940,args,env);return evaluate(bound,globals);}
public Flowable evaluate(Environment env,Globals globals) {
Sexp head=env.lookupVariable(xxxx.m79940).getHead();Flowable flow=null;Frame nframe=PairFrame.nil;
if((flow=matchFirst(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return env.lookupVariable(xxxx.z180181).apply(Compound.nil,null,globals);}else
if((flow=matchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return Compound.nil;}else
return Globals.FALSE;}

public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}

public Flowable matchFirst(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}
}//class com_ms_fx_fx51

	/// <summary>
	/// Behaves the same as com_ms_fx_fx50.
	/// </summary>
	public class com_ms_fx_fx52 : ClosureAtom
	{
public com_ms_fx_fx52(Environment env):base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment bound=MUtils.mmpat(xxxx.m79940,args,env);return evaluate(bound,globals);}
public Flowable evaluate(Environment env,Globals globals) {
Sexp head=env.lookupVariable(xxxx.m79940).getHead();Flowable flow=null;Frame nframe=PairFrame.nil;
if((flow=matchFirst(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return env.lookupVariable(xxxx.z180181).apply(Compound.nil,null,globals);}else
if((flow=matchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return Compound.nil;}else
return Globals.FALSE;}

public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}

public Flowable matchFirst(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}
}//class com_ms_fx_fx52

	/// <summary>
	/// Same two-step chain as com_ms_fx_fx50.
	/// </summary>
	public class com_ms_fx_fx6 : ClosureAtom
	{
public com_ms_fx_fx6(Environment env):base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment bound=MUtils.mmpat(xxxx.m79940,args,env);return evaluate(bound,globals);}
public Flowable evaluate(Environment env,Globals globals) {
Sexp head=env.lookupVariable(xxxx.m79940).getHead();Flowable flow=null;Frame nframe=PairFrame.nil;
if((flow=matchFirst(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return env.lookupVariable(xxxx.z180181).apply(Compound.nil,null,globals);}else
if((flow=matchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow.getHead());
	return Compound.nil;}else
return Globals.FALSE;}

public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}

/// <summary>
/// Binds nothing, like the matchFirst of the other short classes.
/// </summary>
public Flowable matchFirst(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}
}//class com_ms_fx_fx6
}
