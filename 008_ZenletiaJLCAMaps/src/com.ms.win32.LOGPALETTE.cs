/*
 * Has the same closure shape as the LOGPALETTE constructor mapping but makes no functor check. The
 * first matcher returns its starting frame whatever head the argument has, so z113375 runs unless
 * that matcher returns the empty stream. z113375 runs z112761 twice for effects and returns
 * z112763 applied to a list built from m12764 and the constant m13378.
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
public class com_ms_win32_LOGPALETTE : ClosureAtom  {
	public  com_ms_win32_LOGPALETTE(Environment env) : base( env){}

	public  override Flowable apply(Compound args , Flowable exp  , Globals globals) {
		// The arguments are matched against m12756 over the captured environment before the body
		// reads that variable.
		Environment env  = null;  env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
		 return z113373(env  ,globals);
	}
	public  Flowable  z113373 (Environment env  ,Globals globals) {
		// lpColors is passed to both matchers, but neither of them reads it.
		Sexp lpColors  = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable resultsLoop  = null;
		Frame cframe  = PairFrame.nil as Frame;
		// m13374 returns the empty starting frame, so this branch adjoins no bindings before
		// z113375.
		if((resultsLoop = m13374(lpColors  ,cframe  ,env  ,globals)) != KStream.theEmptyStream ) 
		 {
			env = env.adjoin(resultsLoop.getHead() as Frame);
			 return z113375(env  ,globals);
		}
		else if((resultsLoop = z113379(lpColors  ,cframe  ,env  ,globals)) != KStream.theEmptyStream ) 
		 {
			env = env.adjoin(resultsLoop.getHead() as Frame);
			 return Compound.nil;
		}
		else return Globals.FALSE;
	}
	public  Flowable  z113379 (Sexp expr  , Frame cframe  , Environment env  , Globals globals) {
		 return cframe ; 
	}
	public  Flowable  z113375 (Environment env  , Globals globals) {
		// These are effect-only calls: forceAllSolutions evaluates z112761 over one-element lists
		// of m13376 and then z113377, and drops the results before the value is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13376).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113377).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).forceAllSolutions();
		 // z112765() is wrapped as a one-element list for m12764, and that result is paired with
		 // the constant m13378 to form the two arguments of z112763. Unlike the constructor
		 // mapping, there is no outer m12792 or z112791 wrapping.
		 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil ,null  , globals).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable),null  , globals).cross(Compound.consFunc as InternalFunction,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13378 as Sexp).cross(Compound.consFunc as InternalFunction,Compound.nil as Flowable)),null  , globals);
	}
	public  Flowable  m13374 (Sexp expr  , Frame cframe  , Environment env  , Globals globals) {
		 return cframe ; 
	}
}
};
