/*
 * Maps an argument whose head has functor z112777 and exactly two arguments: the first is bound to
 * z112773 and the second to m12774, in a frame adjoined to the environment. m13396 then runs
 * z112761 twice for effects and returns z112763 applied to z112779 of the bound z112773, paired
 * with the constant z113397. Any other head goes to a matcher that binds nothing and returns
 * Compound.nil, and Globals.FALSE is returned only if both matchers give the empty stream.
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
public class com_ms_win32_LOGPALETTE_palNumEntries : ClosureAtom  {
	public  com_ms_win32_LOGPALETTE_palNumEntries(Environment env) : base( env){}

	public  override Flowable apply(Compound args , Flowable exp  , Globals globals) {
		// Arguments are matched against m12756 over the captured environment; only the head of its
		// bound value is examined below.
		Environment env  = null;  env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
		 return z113393(env  ,globals);
	}
	public  Flowable  z113393 (Environment env  ,Globals globals) {
		Sexp lpColors  = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable resultsLoop  = null;
		Frame cframe  = PairFrame.nil as Frame;
		if((resultsLoop = z113395(lpColors  ,cframe  ,env  ,globals)) != KStream.theEmptyStream ) 
		 {
			env = env.adjoin(resultsLoop.getHead() as Frame);
			 // m13396 reads z112773 from the adjoined frame, so the adjoin must come before the
			 // call.
			 return m13396(env  ,globals);
		}
		else if((resultsLoop = m13398(lpColors  ,cframe  ,env  ,globals)) != KStream.theEmptyStream ) 
		 {
			env = env.adjoin(resultsLoop.getHead() as Frame);
			 return Compound.nil;
		}
		else return Globals.FALSE;
	}
	/// <summary>
	/// Accepts any expression and returns the incoming empty frame unchanged.
	/// </summary>
	public  Flowable  m13398 (Sexp expr  , Frame cframe  , Environment env  , Globals globals) {
		 return cframe ; 
	}
	public  Flowable  m13396 (Environment env  , Globals globals) {
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13376).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113377).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).forceAllSolutions();
		 // The value bound to z112773 by the matcher is wrapped alone as the argument to z112779.
		 // That result and the constant z113397 form the two-element list given to z112763.
		 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).cross(Compound.consFunc as InternalFunction,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113397 as Sexp).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable)),null  , globals);
	}
	public  Flowable  z113395 (Sexp exp  , Frame cframe  , Environment env  , Globals globals) {
		// On a functor mismatch, wfeFunctorCheckExpression gives null and the empty stream is
		// returned, which lets m13398 handle the input.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)return m13394((exp  as Compound ).cdr  ,cframe  ,env  ,globals);else return KStream.theEmptyStream;
	}
	public  Flowable  m13394 (Compound exp  , Frame cframe  , Environment env  , Globals globals) {
		// Only a two-element list matches: for (a b), z112773 is bound to a, then exp advances and
		// m12774 is bound to b. Either (a) or (a b c) returns the empty stream.
		if(exp.Length() == 2) 
		 {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car as Flowable));
			exp = exp.cdr  as Compound;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car as Flowable));
			exp = exp.cdr  as Compound;
			 return cframe ; 
		}
		else return KStream.theEmptyStream;
	}
}
};
