/*
 * Picks one of three results from the head of its argument value by pattern matching. apply passes
 * the environment from MUtils.mmpat to evaluate, which reads m77840 back and tries
 * matchTwoArgumentCall, matchOneArgumentCall and matchOtherwise in turn. Each matcher returns
 * either a binding frame or KStream.theEmptyStream. Only a successful match has its frame adjoined
 * to the environment before that branch builds its result.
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
/// Implementation of function com.ms.dxmedia.Vector2Bvr
public class com_ms_dxmedia_Vector2Bvr_Vector2Bvr : ClosureAtom
{

	public com_ms_dxmedia_Vector2Bvr_Vector2Bvr( Environment env) : base(env){}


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
		// Both call matchers need functor z177913 and differ only in argument count: (z177913 a b)
		// takes this branch and (z177913 a) the next. matchOtherwise accepts anything, so it has
		// to be tried last.
		if((res = matchTwoArgumentCall(value, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)res.getHead());
			// Returns z177861 as looked up in the extended environment, not a value computed from
			// the bound arguments.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177861);
		}
		else if((res = matchOneArgumentCall(value, cframe, env, 
          globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)res.getHead());
			// Calls m78546 and z177919 with no arguments and uses cross with Compound.consFunc to
			// put their results into a two-element list for z177917. That result is then passed as
			// a one-element list to z178545.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(env.lookupVariable(
			                                                                                                                       pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78546).apply(
			       Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).
			                                          apply(Compound.nil, null, globals).
			                                          cross(Compound.consFunc, Compound.nil)),
			                                          null, globals).cross(Compound.consFunc,
			                                                               Compound.nil), null, globals);
		}
		else if((res = matchOtherwise(value, PairFrame.
		         nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)res.getHead());
			// Values such as (z177913), (z177913 a b c) or a call with another functor end here as
			// the empty list.
			return Compound.nil;
		}
		else return Globals.FALSE;
	} //evaluate

	public Flowable matchOtherwise( Sexp expr,  Frame cframe,  Environment env,  Globals globals ) { return cframe; } //matchOtherwise

	public Flowable matchOneArgumentCall( Sexp exp,  Frame cframe,  Environment env,  Globals globals )
	{
		// wfeFunctorCheckExpression returns null when the functor differs; otherwise the cdr of
		// its result is the argument list.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null)
			return bindOneArgument(((Compound)exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	} //matchOneArgumentCall

	public Flowable bindOneArgument( Compound exp,  Frame cframe,  Environment env,  Globals globals )
	{
		// Exactly one argument binds, to z177857; an empty list or a longer one gives no frame.
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable) exp.car));
			return cframe;
		}
		else return KStream.theEmptyStream;
	} //bindOneArgument

	public Flowable matchTwoArgumentCall( Sexp exp,  Frame cframe,  Environment env,  Globals globals )
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null)
			return bindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	} //matchTwoArgumentCall

	public Flowable bindTwoArguments( Compound exp,  Frame cframe,  Environment env,  Globals globals )
	{
		// Only a two-element list binds: the first element to z177857 and the second to m78194.
		if(exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else return KStream.theEmptyStream;
	} //bindTwoArguments
} //com_ms_dxmedia_Vector2Bvr_Vector2Bvr
}//end of namespace Zenletia.JLCA.Maps
