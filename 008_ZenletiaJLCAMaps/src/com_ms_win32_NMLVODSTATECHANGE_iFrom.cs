/*
 * Works as a callable rule closure for a head expression that has the m18176 functor and exactly
 * two arguments. apply binds the argument list to z118155, and EvaluateRules tries MatchFunctor on
 * its head. On a match, the two arguments are bound to m18172 and z118173 in a fresh frame, which
 * is adjoined to the environment. ApplyRule then makes two m18160 calls for effect and returns
 * m18162 applied to the m18178 result and the constant z120059. Input that does not match ends in
 * MatchDefault's outcome.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	public class com_ms_win32_NMLVODSTATECHANGE_iFrom : ClosureAtom
	{
		public com_ms_win32_NMLVODSTATECHANGE_iFrom(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base (env)
		{
		}
    

  
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
			// MUtils.mmpat binds args under z118155 on top of the captured this.env, and
			// EvaluateRules reads this binding back.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			return EvaluateRules(env, globals);
		}
    

		/// <summary>
		/// A rule has matched when its result is not KStream.theEmptyStream. The head of that
		/// result is the frame adjoined before ApplyRule runs.
		/// </summary>
		public Flowable EvaluateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeObject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings;
			Frame cframe = PairFrame.nil;

			if((bindings = MatchFunctor(wfeObject, cframe,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
				return ApplyRule(env, globals);
			}else if((bindings = MatchDefault(wfeObject, PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
				return Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
    

		/// <summary>
		/// Adds nothing and returns the frame given. Whether the fallback returns Compound.nil or
		/// Globals.FALSE depends on PairFrame.nil being a different instance from
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe;
		}
    

		public Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// These two results are forced with forceAllSolutions and then discarded, so they run
			// before the returned chain.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120271).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// m18178 gets a one-element list holding the value bound to m18172, which is the first
			// matched argument. m18162 then gets that result followed by the constant z120059.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120059.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
    

		public Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Only a non-null result from wfeFunctorCheckExpression lets the arguments (the cdr)
			// be matched.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null){
				return MatchArguments(((Compound)exp).cdr,cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		

		public Flowable MatchArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		 {
			// Requires length exactly two. For (a b), m18172 = a and z118173 = b, while (a) or (a
			// b c) give KStream.theEmptyStream.
			if(exp.Length()==2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Compound)exp).car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Compound)exp).car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
