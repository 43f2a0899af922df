/*
 * Implements a closure that binds its applied argument list under m12756 and accepts the head
 * without inspecting it, since matchAny returns the frame it is given. The frame, which has no
 * bindings, is adjoined and evaluateBody runs. The body forces all solutions of z112761 applied to
 * z115269 for their effects. It then returns z112763 applied to the result of m12764 on the
 * z112765 result, paired with the constant xxxxx.m15270.
 */
namespace Zenletia.JLCA.Maps
{

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;


	public class com_ms_win32_MCI_LOAD_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_LOAD_PARMS(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		  Environment env = null;
		  env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
		  return this.evaluate(env, globals);
		}
		/// <summary>
		/// Because matchAny adds no bindings, the body sees only what mmpat bound and the captured
		/// environment. The matchDefault branch is reached only if matchAny returns
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable evaluate(Environment env, Globals globals)
		{
		  Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		  Flowable match = null;
		  Frame frame = PairFrame.nil;
		  if ((object)(match = this.matchAny(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
		  {
		    env = env.adjoin((Frame) match.getHead());
		    return this.evaluateBody(env, globals);
		  }
		  else if ((object)(match = this.matchDefault(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
		  {
		    env = env.adjoin((Frame) match.getHead());
		    return Compound.nil;
		  }
		  else
		    return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		  return cframe;
		}
		/// <summary>
		/// Evaluation order: z112761 runs first and its result is dropped after forceAllSolutions.
		/// Next z112765 is called with no arguments and m12764 on a one-element list holding its
		/// result. Last, z112763 is applied to the two-element list of that value and xxxxx.m15270.
		/// </summary>
		public Flowable evaluateBody(Environment env, Globals globals)
		{
		  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115269).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15270).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Ignores expr, env and globals and returns cframe unchanged. Since evaluate passes
		/// PairFrame.nil, the adjoined frame holds no bindings.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		  return cframe;
		}

	}
}
