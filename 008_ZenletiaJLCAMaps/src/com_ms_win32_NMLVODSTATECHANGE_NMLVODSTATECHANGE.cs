/*
 * Works as a callable rule closure. apply binds the incoming argument list to the z118155 pattern
 * variable. EvaluateRules then takes the head of that binding and checks it against the m18188
 * functor with exactly one argument. On a match, the argument is bound to z118173 in a fresh frame
 * and the frame is adjoined to the environment. ApplyRule then makes two m18160 calls for effect
 * and returns the value of a nested call chain. Input that does not match ends in MatchDefault's
 * outcome.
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

	public class com_ms_win32_NMLVODSTATECHANGE_NMLVODSTATECHANGE : ClosureAtom
	{
		public com_ms_win32_NMLVODSTATECHANGE_NMLVODSTATECHANGE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base (env)
		{
		}
    

  
		/// <summary>
		/// MUtils.mmpat builds the environment that holds the z118155 binding, using args and the
		/// captured this.env, and EvaluateRules reads that binding back.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			return EvaluateRules(env, globals);
		}
    

		/// <summary>
		/// Tries the functor rule first and the default rule second. A rule counts as matched when
		/// its result is anything other than KStream.theEmptyStream, and the head of that result is
		/// the frame adjoined.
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
		/// Returns the frame it receives with no bindings added. Called with PairFrame.nil, it
		/// sends EvaluateRules to Compound.nil exactly when PairFrame.nil is not the
		/// KStream.theEmptyStream instance, and to Globals.FALSE otherwise.
		/// </summary>
		public Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe;
		}
    

		public Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// Each of the two m18160 calls gets a one-element list, built with
			// cross(Compound.consFunc, Compound.nil). Each result goes through forceAllSolutions
			// and is then dropped, so only the effect of these calls is kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120271).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Evaluated inside out. m18164 is called with no arguments and its result is passed
			// alone to z118163. m18162 then gets that result plus the constant m20272. Next,
			// z118191 gets the m18162 result plus the result of the no-argument m18192 call.
			// Finally, m18190 gets the z118191 result alone, and its value is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20272.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals);
		}
    

		public Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression means the functor matched. Only the
			// cdr, meaning the arguments after the functor, is matched further.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null){
				return MatchArguments(((Compound)exp).cdr,cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		

		public Flowable MatchArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		 {
			// Requires exactly one argument. For example, (a) binds a, while () and (a b) both
			// give KStream.theEmptyStream.
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Compound)exp).car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
