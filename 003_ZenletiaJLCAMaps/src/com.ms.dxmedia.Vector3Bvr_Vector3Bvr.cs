/*
 * A closure whose evaluate step always continues into evaluateArguments, which inspects the value
 * of z178583 and returns a call to z177847 whose second argument depends on whether that value
 * matched. A match needs a list whose first element is z178585 or m78586, either bare or as the
 * inner expression of a typed expression. The remainder of the list is bound to m78592 as a
 * segment. Matching works on streams of frames: matchFirstArgument interleaves the two
 * alternatives, flatmap continues each resulting frame into matchRest, and the deferred steps come
 * back through call by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;



namespace Zenletia.JLCA.Maps{
/// Implementation of function com.ms.dxmedia.Vector3Bvr
public class com_ms_dxmedia_Vector3Bvr : ClosureAtom
{

	public com_ms_dxmedia_Vector3Bvr( Environment env) : base(env){}


	/// <summary>
	/// Same entry path as the other closures here: mmpat builds the environment, and evaluate runs
	/// against it.
	/// </summary>
	public override Flowable apply( Compound args,  Flowable exp,  Globals globals )
	{
		Environment@__vars = null;
		@__vars = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, this.env);
		return evaluate(@__vars, globals);
	} //apply

	public Flowable evaluate( Environment env,  Globals globals )
	{
		Sexp value = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).
		                getHead();
		Flowable res = null;
		Frame cframe = PairFrame.nil;
		// matchAlways returns its frame unchanged, so every call continues into evaluateArguments.
		if((res = matchAlways(value, PairFrame.
		         nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)res.getHead());
			return evaluateArguments(env, globals);
		}
		else if((res = matchOtherwise(value, PairFrame.
		         nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)res.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	} //evaluate

	public Flowable matchOtherwise( Sexp expr,  Frame cframe,  Environment env,  Globals globals ) { return cframe; } //matchOtherwise

	public Flowable evaluateArguments( Environment env,  Globals globals )
	{
		// Looks up z178583, not the m77840 binding that apply set up.
		Sexp value = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178583).
		                getHead();
		Flowable res = null;
		Frame cframe = PairFrame.nil;
		// Example: (z178585 x y) matches, binds m78592 to the segment (x y) and yields the m79310
		// form; (q x) or an empty list yields the m79312 form instead.
		if((res = matchArgumentList(value, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)res.getHead());
			// Builds a two-element list of m77848 applied to the list (z166733) and m79310, then
			// passes it to z177847. The fallback branch below is identical except that it uses
			// m79312.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(
			                                                                                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733
			                                                                                                    .cross(
			                                                                                                           Compound
			                                                                                                           .consFunc,
			                                                                                                           Compound
			                                                                                                           .nil),
			                                                                                                    null,
			                                                                                                    globals)
			                                                      .cross(Compound.consFunc,
			                                                             pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m79310.cross(Compound.consFunc, Compound.nil)),
			                                                      null, globals);
		}
		else if((res = matchOtherwiseInArguments(value, PairFrame.nil, env, 
          globals)) != KStream.theEmptyStream)
		{
			// Reached whenever the argument list produced no frame.
			env = env.adjoin((Frame)res.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(
			                                                                                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733
			                                                                                                    .cross(
			                                                                                                           Compound
			                                                                                                           .consFunc,
			                                                                                                           Compound.nil),
			                                                                                                    null,
			                                                                                                    globals).cross(
			                                                                                                                   Compound.
			                                                                                                                   consFunc,
			                                                                                                                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m79312.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		else return Globals.FALSE;
	} //evaluateArguments

	public Flowable matchOtherwiseInArguments( Sexp expr,  Frame cframe,  Environment env,  Globals globals ) { return cframe; } //matchOtherwiseInArguments

	/// <summary>
	/// wfeCheckExpression returns null for an unsuitable value; otherwise its result is treated as
	/// a Compound list.
	/// </summary>
	public Flowable matchArgumentList( Sexp exp,  Frame cframe,  Environment env,  Globals globals )
	{
		if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			return matchFirstAndRest((Compound)exp, cframe, env, globals);
		else return KStream.theEmptyStream;
	} //matchArgumentList

	public Flowable matchFirstAndRest( Compound exp,  Frame cframe,  Environment env,  Globals globals )
	{
		// An empty list produces no frames, so it falls through to the m79312 branch.
		if(exp != Compound.nil)
		{
			Flowable res1 = matchFirstArgument(exp.car, cframe, env, globals);
			// The label-1 GenericInternalFunction carries the rest of the list, env and globals.
			// For each frame from the first-element match, call runs matchRest with that frame as
			// its argument.
			Flowable res2 = ((Flowable)res1).flatmap(new GenericInternalFunction(this, 1,
			                                                                                     exp.cdr, env, globals));
			return res2;
		}
		else return KStream.theEmptyStream;
	} //matchFirstAndRest

	public Flowable matchRest( Compound exp,  Frame cframe,  Environment env,  Globals globals )
	{
		return bindRestSegment(exp, exp, cframe, env, globals);
	} //matchRest

	public Flowable bindRestSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals )
	{
		// The whole remaining list, even when it is empty, is bound to m78592 as one SegmentAtom,
		// so the rest of the list never makes the match fail.
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78592, (Flowable) new SegmentAtom(exp, Compound.nil)
		                                       ));
		return cframe;
	} //bindRestSegment

	public Flowable matchFirstArgument( Sexp exp,  Frame cframe,  Environment env,  Globals globals )
	{
		Frame frame_copy_y0 = cframe;
		Flowable res1 = null;
		res1 = matchPrimaryFirst(exp, cframe, env, globals);
		// The label-0 promise defers matchAlternateFirst on the same element and starting frame.
		// interleave merges its frames with those of matchPrimaryFirst, so both alternatives are
		// explored.
		Flowable res2 = res1.interleave(new GenericPromise(this, 0, exp, frame_copy_y0, env, globals));
		return res2;
	} //matchFirstArgument

	public Flowable matchAlternateFirst( Sexp exp,  Frame cframe,  Environment env,  Globals globals )
	{
		// Matches m78586 either directly or as the inner expression of a typed expression;
		// anything else gives no frame.
		if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586))
		{
			if(!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586))
				return KStream.theEmptyStream;
		}
		return cframe;
	} //matchAlternateFirst

	public Flowable matchPrimaryFirst( Sexp exp,  Frame cframe,  Environment env,  Globals globals )
	{
		// Same test as matchAlternateFirst, but against z178585.
		if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585))
		{
			if(!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585))
				return KStream.theEmptyStream;
		}
		return cframe;
	} //matchPrimaryFirst

	public Flowable matchAlways( Sexp expr,  Frame cframe,  Environment env,  Globals globals ) { return cframe; } //matchAlways

	/// <summary>
	/// Runs deferred matcher steps. state holds the constructor values that followed the label, in
	/// order, and for label 1 arg is the frame supplied by flatmap. Any other label returns null.
	/// </summary>
	public override Flowable call( int label,  object[] state,  Sexp arg )
	{
		Flowable result = null;
		switch(label) {
			case 0:
				result = matchAlternateFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			case 1:
				result = matchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
		}
		return result;
	}
} //com_ms_dxmedia_Vector3Bvr
}//end of namespace Zenletia.JLCA.Maps
