/*
 * Implements a callable closure that rewrites one expression by trying pattern rules in a fixed
 * order. apply matches the call arguments into an environment, and evaluateRules takes the head of
 * the m55636 variable and tries the first rule, then the second, then the fallback. Each matcher
 * returns either a Frame of bindings or KStream.theEmptyStream. On a match the frame is adjoined
 * to the environment so the rule body can look up the bound names and build nested calls to
 * functions found in that environment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {

public  class com_ms_directX_IDirectDrawBitmap_InternalGetBitmap : ClosureAtom {
	public com_ms_directX_IDirectDrawBitmap_InternalGetBitmap(Environment env):base(env) {
	}
	
	/// <summary>
	/// MUtils.mmpat binds the incoming argument list against the m55636 pattern, and the resulting
	/// environment is the one evaluateRules reads from.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636,args,env);return evaluateRules(matched,globals);
	}
	
	public Flowable evaluateRules(Environment env, Globals globals){
		 // The candidate is the head of whatever m55636 is bound to. Every matcher starts from the
		 // empty PairFrame.nil and extends it, and the first matcher not returning the empty
		 // stream decides the result.
		 Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();Flowable item = null;Frame cframe = PairFrame.nil;if((item=matchFirstRule(expr,cframe,env,globals))!=KStream.theEmptyStream) {env=env.adjoin((Frame)item.getHead());
		// This is the first rule body. It calls z155659 with two arguments: m55660 applied to the
		// list (z155661 of the bound z155649 value, constant z136141), then m55662 called with no
		// arguments. The cross(Compound.consFunc, ...) chains ending in Compound.nil build each
		// argument list.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z136141).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);} else if((item=matchSecondRule(expr,cframe,env,globals))!=KStream.theEmptyStream) {env=env.adjoin((Frame)item.getHead());
		// This is the second rule body. It calls m55666 with five values: FALSE, z155667 of
		// m55668(), constant z136141, z155669() and m55684(). If neither rule matches, the
		// fallback result is Compound.nil, and Globals.FALSE is returned only if even the fallback
		// yields the empty stream.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z136141).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);} else if((item=matchFallbackRule(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {env=env.adjoin((Frame)item.getHead());return Compound.nil;} else return Globals.FALSE;
		}
	
	/// <summary>
	/// Returns the frame it was given unchanged, so it accepts any expression.
	/// </summary>
	public Flowable matchFallbackRule(Sexp expr,Frame cframe,Environment env,Globals globals)=>cframe	;
	
	/// <summary>
	/// wfeFunctorCheckExpression returns null unless the expression has functor z155665. In that
	/// case the rule fails with the empty stream.
	/// </summary>
	public Flowable matchSecondRule(Sexp exp,Frame cframe,Environment env,Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665))!=null)return matchSecondRuleArguments(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;}
	
	/// <summary>
	/// Accepts only a bare z155665 term with no arguments, and any argument rejects it.
	/// </summary>
	public Flowable matchSecondRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals) {if(exp==Compound.nil)return cframe;else return KStream.theEmptyStream;}
	
	public Flowable matchFirstRule(Sexp exp,Frame cframe,Environment env,Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657))!=null)return matchFirstRuleArguments(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;}
	
	/// <summary>
	/// Requires exactly one argument, meaning the list is non-nil and its cdr is nil. For example,
	/// (z155657 x) passes, while (z155657) and (z155657 x y) fail.
	/// </summary>
	public Flowable matchFirstRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals) {if(exp!=Compound.nil&&exp.cdr==Compound.nil)return matchFirstRuleOperand(exp.car,cframe,env,globals);else return KStream.theEmptyStream;}
	
	public Flowable matchFirstRuleOperand(Sexp exp,Frame cframe,Environment env,Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653))!=null)return bindOperandParts(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;}
	
	/// <summary>
	/// Accepts exactly two parts, binding z155649 to the first and m55650 to the second, in that
	/// order. Any other length fails with the empty stream.
	/// </summary>
	public Flowable bindOperandParts(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp.Length()==2){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649,exp.car));exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650,exp.car));exp=exp.cdr;
		return cframe;}else return KStream.theEmptyStream;
		}
}
}
