using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Class com_ms_directX_IDirectDraw_waitForVerticalBlank.
	/// </summary>
	public class com_ms_directX_IDirectDraw_waitForVerticalBlank:ClosureAtom
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="com_ms_directX_IDirectDraw_waitForVerticalBlank"/> class.
		/// </summary>
		/// <param name="env">The env.</param>
		public com_ms_directX_IDirectDraw_waitForVerticalBlank(Environment env):base(env)
		{}
		/// <summary>
		/// The apply
		/// </summary>
		/// <param name="args">The args</param>
		/// <param name="exp">The exp</param>
		/// <param name="globals">The globals</param>
		/// <returns>The environment</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			// Binds the incoming arguments under the same symbol that evaluateBody later looks up,
			// so the head of that binding is the expression being converted.
			local = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, env);
			return evaluateBody(local,globals);
		}
		/// <summary>
		/// The closure body
		/// </summary>
		/// <param name="env">The env</param>
		/// <param name="globals">The globals</param>
		/// <returns>The Flowable</returns>
		public Flowable evaluateBody(Environment env, Globals globals)
		{
			Sexp fresh0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
			Flowable dFlowable = null;
			Frame cframe  = PairFrame.nil;
			// The first form is tried before the second. It is the more specific one because it
			// also needs a nested target call, so it has to come first.
			if( (dFlowable = 
matchFirstPattern(fresh0, cframe, env, globals)
)!=KStream.theEmptyStream )
{
// Only the first solution frame is adjoined. Any other ways the expression could match are
// ignored.
env=env.adjoin((Frame)dFlowable.getHead());
// Builds the replacement from the target bound by the nested call and the two arguments bound
// after it. All three are read back from the adjoined frame.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m36058).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
else if( (dFlowable = 
matchSecondPattern(fresh0, cframe, env, globals)
)!=KStream.theEmptyStream )
{
// The second form binds the same two argument names as the first, but it binds no target.
env=env.adjoin((Frame)dFlowable.getHead());
// Builds the replacement for the form without a nested target call. The two bound arguments are
// each passed through the same wrapping before they are combined.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m36058).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155671).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155671).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
}
else if( (dFlowable = 
matchAnyPattern(fresh0, PairFrame.nil, env, globals)
)!=KStream.theEmptyStream )
{
// The catch-all binds nothing, so adjoining leaves the lookups unchanged.
env=env.adjoin((Frame)dFlowable.getHead());
// An empty result means the call fits no known form and stays unconverted.
return Compound.nil;
}
else return Globals.FALSE;
}
/// <summary>
/// Matches any expression without binding variables
/// </summary>
/// <param name="expr">The expr</param>
/// <param name="cframe">The cframe</param>
/// <param name="env">The env</param>
/// <param name="globals">The globals</param>
/// <returns>The flowable</returns>
public Flowable matchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
{
// Succeeds on any expression and hands back the frame it was given unchanged.
return cframe;
}
/// <summary>
/// Matches the second pattern's functor
/// </summary>
/// <param name="exp">The exp</param>
/// <param name="cframe">The cframe</param>
/// <param name="env">The env</param>
/// <param name="globals">The globals</param>
/// <returns>The flowable</returns>
public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The functor check yields null when the expression is not a call with the expected functor. On
// success, only the argument list after the functor is matched further.
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665))!=null )
return 
bindSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals)
;
return KStream.theEmptyStream;
}
/// <summary>
/// Binds the second pattern's arguments
/// </summary>
/// <param name="expr">The expr</param>
/// <param name="cframe">The cframe</param>
/// <param name="env">The env</param>
/// <param name="globals">The globals</param>
/// <returns>The flowable</returns>
public Flowable bindSecondPatternArgs(Compound expr, Frame cframe, Environment env, Globals globals)
{
// Exactly two arguments are required. Any other count, including none, gives no match instead of a
// partial binding.
if( expr.Length()==2 )
{
// The argument order is significant: the first argument is bound to one name and the second to the
// other.
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742,expr.car));{expr=expr.cdr;}
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743,expr.car));{expr=expr.cdr;}
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Matches the first pattern's functor
/// </summary>
/// <param name="exp">The exp</param>
/// <param name="cframe">The cframe</param>
/// <param name="env">The env</param>
/// <param name="globals">The globals</param>
/// <returns>The flowable</returns>
public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Same functor check as the second form, but this one uses the first form's functor.
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657))!=null )
return 
matchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals)
;
return KStream.theEmptyStream;
}
/// <summary>
/// Matches the first pattern's target and continues with its remaining arguments
/// </summary>
/// <param name="expr">The expr</param>
/// <param name="cframe">The cframe</param>
/// <param name="env">The env</param>
/// <param name="globals">The globals</param>
/// <returns>The flowable</returns>
public Flowable matchFirstPatternArgs(Compound expr, Frame cframe, Environment env, Globals globals)
{
// An empty argument list cannot hold the target, so it fails at once.
if( expr !=Compound.nil )
{
// The target may yield several frames. Each one is continued separately through flatmap.
Flowable dFlowable = 
matchTargetPattern(expr.car, cframe, env, globals)
;
// The continuation resumes through call on this instance with label 0. The label must match a case
// in call.
com_ms_directX_IDirectDraw_waitForVerticalBlank newValue = this;
int label  = 0;
// The slot order must match the casts in call: index 0 holds the remaining arguments, 1 the
// environment and 2 the globals.
object[] state = new object[3];
state[0]=expr.cdr;
state[1]=env;
state[2]=globals;
return dFlowable.flatmap(new GenericInternalFunction(newValue,label,state));
}
return KStream.theEmptyStream;
}
/// <summary>
/// Binds the first pattern's remaining arguments
/// </summary>
/// <param name="exp">The exp</param>
/// <param name="cframe">The cframe</param>
/// <param name="env">The env</param>
/// <param name="globals">The globals</param>
/// <returns>The flowable</returns>
public Flowable bindFirstPatternRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
// After the target has been taken off, exactly two more arguments must remain. For example, target
// plus two arguments makes three in all.
if( exp.Length()==2 )
{
// Extends the frame produced by the target match, so the target bindings and these argument
// bindings live in one frame.
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742,exp.car));{exp=exp.cdr;}
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743,exp.car));{exp=exp.cdr;}
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Matches the target expression's functor
/// </summary>
/// <param name="exp">The exp</param>
/// <param name="cframe">The cframe</param>
/// <param name="env">The env</param>
/// <param name="globals">The globals</param>
/// <returns>The flowable</returns>
public Flowable matchTargetPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The first argument must itself be a call with the target functor, or the whole first form fails.
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653))!=null )
return 
bindTargetPatternArgs(((Compound)exp).cdr, cframe, env, globals)
;
return KStream.theEmptyStream;
}
/// <summary>
/// Binds the target expression's arguments
/// </summary>
/// <param name="expr">The expr</param>
/// <param name="cframe">The cframe</param>
/// <param name="env">The env</param>
/// <param name="globals">The globals</param>
/// <returns>The flowable</returns>
public Flowable bindTargetPatternArgs(Compound expr, Frame cframe, Environment env, Globals globals)
{
// The nested target call must have exactly two arguments. They are bound in order.
if( expr.Length()==2 )
{
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649,expr.car));{expr=expr.cdr;}
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650,expr.car));{expr=expr.cdr;}
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Method call accordig to a state and continue the routine
/// </summary>
/// <param name="label">An integer representing the pausing state</param>
/// <param name="state">An array with all the necessary objects to be used in the apply function</param>
/// <param name="arg">Parameter received when resume the pausing state</param>
/// <returns>A flowable to continue the execution</returns>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable retFlowable = null;
// Each label corresponds to one suspended step. An unknown label leaves the result null.
switch(label)
{
case 0:
// The frame from the target match arrives as arg. The remaining arguments are then bound on top of
// it.
retFlowable=
bindFirstPatternRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2])
;break;
}
return retFlowable;
}
}
}
