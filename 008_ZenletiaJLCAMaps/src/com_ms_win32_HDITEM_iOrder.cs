/*
 * Rewrites a single call form. apply binds its arguments under m5224 through MUtils.mmpat, and
 * dispatch matches the head of that binding with matchCall. matchCall checks the functor against
 * m5258 and binds exactly two arguments to z15255 and z15241. On a match, the frame is adjoined
 * and rewriteCall builds the result; otherwise the matchAny fallback yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_HDITEM_iOrder:ClosureAtom
	{
		public com_ms_win32_HDITEM_iOrder(Environment env):base(env)
		{
}
			public override Flowable  apply(Compound args, Flowable exp, Globals globals)
			{
Environment _env = null;
// dispatch reads m5224 from the environment returned here, not from the closure's own env.
_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);
return dispatch(_env,globals);
}public Flowable dispatch(Environment env, Globals globals)
{
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
Flowable solutions = null;
Frame cframe = PairFrame.nil;
// matchCall must go first because matchAny just returns the frame it is given, which makes it a
// catch-all.
if((solutions = matchCall(expr,cframe,env,globals)) != KStream.theEmptyStream){
env = env.adjoin((Frame) solutions.getHead());
return rewriteCall(env, globals);
}
else if((solutions = matchAny(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
env = env.adjoin((Frame) solutions.getHead());
return Compound.nil;
}
else
return Globals.FALSE;
}

public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
{return cframe;}

public Flowable rewriteCall(Environment env, Globals globals)
{
// Applies z15229 to a one-element list holding m5518's value and forces all solutions. The result
// is discarded, so the call counts only for what it does before the return value is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5518).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// Returns z15231 applied to a two-element list: m5260 applied to the first bound argument
// (z15255), followed by the constant z15587.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15587.cross(Compound.consFunc,Compound.nil)),null,globals);
}

public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
return matchCallArgs(((Compound) exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;}public Flowable matchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Example: if (f a b) passes the functor check, its cdr (a b) has length 2, so z15255 binds a and
// z15241 binds b. Both (f a) and (f a b c) give the empty stream instead.
if(exp.Length()==2)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,(Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;}}}
