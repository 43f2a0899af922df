/*
 * Applies a closure that binds its caller's arguments, inspects the head of the bound value and
 * chooses one of three outcomes. When that head passes the functor check against z112789 and has
 * exactly one argument, that argument is bound and z113387 builds a nested result from functions
 * in the environment. Otherwise the second matcher yields Compound.nil, and Globals.FALSE is
 * returned only when both matchers give KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_LOGPALETTE_LOGPALETTE : ClosureAtom  {
	public  com_ms_win32_LOGPALETTE_LOGPALETTE(Environment env) : base( env){}

	/// <summary>
	/// Binds the caller's arguments against the pattern m12756 on top of the closure's captured
	/// environment, so later lookups see both.
	/// </summary>
	public  override Flowable apply(Compound args , Flowable exp  , Globals globals) {
		Environment env  = null;  env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
		 return m13384(env  ,globals);
	}
	public  Flowable  m13384 (Environment env  ,Globals globals) {
		// Only the head of the value bound to m12756 is examined; any further elements are
		// ignored.
		Sexp lpColors  = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable resultsLoop  = null;
		// Each matcher starts from the empty PairFrame and returns either an extended frame or
		// KStream.theEmptyStream to mean no match.
		Frame cframe  = PairFrame.nil as Frame;
		if((resultsLoop = m13386(lpColors  ,cframe  ,env  ,globals)) != KStream.theEmptyStream ) 
		 {
			// The first match's frame is adjoined so its binding of m12774 is visible to z113387.
			env = env.adjoin(resultsLoop.getHead() as Frame);
			 return z113387(env  ,globals);
		}
		else if((resultsLoop = m13388(lpColors  ,cframe  ,env  ,globals)) != KStream.theEmptyStream ) 
		 {
			env = env.adjoin(resultsLoop.getHead() as Frame);
			 return Compound.nil;
		}
		else return Globals.FALSE;
	}
	/// <summary>
	/// Ignores the expression and returns the frame it was given, so this branch adds no bindings.
	/// </summary>
	public  Flowable  m13388 (Sexp expr  , Frame cframe  , Environment env  , Globals globals) {
		 return cframe ; 
	}
	public  Flowable  z113387 (Environment env  , Globals globals) {
		// These two calls run z112761 only for their effects: forceAllSolutions drives each to
		// completion and the results are discarded, so they must stay before the return
		// expression.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13376).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113377).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).forceAllSolutions();
		 // Built inside out: z112765 is called with no arguments and wrapped as a one-element list
		 // for m12764. That result, paired with the constant m13378, goes to z112763, whose
		 // result, paired with z112793(), goes to m12792. That result alone is passed to z112791.
		 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil ,null  , globals).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).cross(Compound.consFunc as InternalFunction,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13378 as Sexp).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable)),null  , globals).cross(Compound.consFunc as InternalFunction,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil ,null  , globals).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable)),null  , globals).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals);
	}
	public  Flowable  m13386 (Sexp exp  , Frame cframe  , Environment env  , Globals globals) {
		// Strips the checked functor and passes only the argument list to z113385; a null check
		// result means no match.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)return z113385((exp  as Compound ).cdr  ,cframe  ,env  ,globals);else return KStream.theEmptyStream;
	}
	public  Flowable  z113385 (Compound exp  , Frame cframe  , Environment env  , Globals globals) {
		// Accepts exactly one argument: for (a) it binds m12774 to a, while an empty list or (a b)
		// yields the empty stream and sends control to m13388.
		if(exp != Compound.nil && exp.cdr == Compound.nil ) 
		 {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car as Flowable));
			 return cframe ; 
		}
		else return KStream.theEmptyStream;
	}
}
};
