/*
 * Implements a closure that binds its argument list under m12756 in an environment built from its
 * captured one. It then checks the head of that list against the z112789 functor with
 * WfeHelper.wfeFunctorCheckExpression. If the head matches and carries exactly one argument, that
 * argument is bound to m12774 and evaluateBody runs. Otherwise matchDefault supplies a frame with
 * no bindings and the call yields Compound.nil.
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


	public class com_ms_win32_MCI_INFO_PARMS_MCI_INFO_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_INFO_PARMS_MCI_INFO_PARMS(Environment env) : base(env)
		{
		}

		/// <summary>
		/// MUtils.mmpat receives this.env, the environment captured at construction, so lookups in
		/// evaluate and the body see both the captured variables and m12756.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		  Environment env = null;
		  env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
		  return this.evaluate(env, globals);
		}
		/// <summary>
		/// Only the first element of the m12756 value is matched. Each match result is compared by
		/// reference with KStream.theEmptyStream, which means no match, and Globals.FALSE is
		/// returned only if matchDefault also gives that marker.
		/// </summary>
		public Flowable evaluate(Environment env, Globals globals)
		{
		  Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		  Flowable match = null;
		  Frame frame = PairFrame.nil;
		  if ((object)(match = this.matchFunctor(head, frame, env, globals)) != (object)KStream.theEmptyStream)
		  {
		    // The matched frame is adjoined so that later lookups can reach the binding made by
		    // bindArguments.
		    env = env.adjoin((Frame) match.getHead());
		    return this.evaluateBody(env, globals);
		  }
		  else if ((object)(match = this.matchDefault(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
		  {
		    // Fallback path: the body is skipped, so an unmatched head yields Compound.nil rather
		    // than FALSE.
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
		/// The first call runs only for its effects: forceAllSolutions drains it and the result is
		/// dropped. The returned expression is evaluated innermost first: z112765, m12764, z112763,
		/// z112793, m12792, then z112791. Each cross with Compound.consFunc builds an argument
		/// list, such as (x) when ending in Compound.nil, and xxxxx.m15222 is passed as a constant
		/// rather than looked up in env.
		/// </summary>
		public Flowable evaluateBody(Environment env, Globals globals)
		{
		  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115221).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15222).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null when the head is not the z112789 functor. Otherwise
		/// the cdr, which holds only the arguments, goes to bindArguments.
		/// </summary>
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		  if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
		    return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
		  else
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: for (f a), exp is (a) with a nil cdr, so m12774 is bound
		/// to a. An exp of () or (a b) gives the empty stream.
		/// </summary>
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		  if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
		  {
		    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
		    return cframe;
		  }
		  else
		    return KStream.theEmptyStream;
		}
	}
}
