/*
 * Checks the head of its bound argument against m18176 and accepts it only with exactly two
 * operands; on a match it builds a result from functions looked up in the environment. apply binds
 * the arguments and Dispatch runs MatchFunctor, adjoins the frame it returns, and only then calls
 * EmitAccess, which reads a bound operand. Otherwise MatchFallback is tried, then Globals.FALSE is
 * returned.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_NMLISTVIEW_ptAction_y : ClosureAtom {

		public com_ms_win32_NMLISTVIEW_ptAction_y(Environment env):base(env)
		{
		}


		/// <summary>
		/// Matches args against z118155 in a new environment built over the closure's captured env,
		/// then hands that environment to Dispatch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			return Dispatch(env, globals);

		}

		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp expression=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable answer=null;
			Frame frame=PairFrame.nil;


			if((answer=MatchFunctor(expression,frame,env,globals))!=KStream.theEmptyStream)
			{
				// The frame must be adjoined before EmitAccess, because EmitAccess looks up m18172
				// in env.
				env=env.adjoin((Frame)answer.getHead());

				return EmitAccess(env, globals);

			}
			else
				if((answer=MatchFallback(expression,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)answer.getHead());

				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Returns the given frame unchanged, so the fallback branch depends only on how
		/// PairFrame.nil compares with KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable EmitAccess(Environment env, Globals globals)
		{

			// Both calls are forced in full so they finish, in this order, before the result is
			// built; their values are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
				.apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119937)
					.cross(Compound.consFunc,Compound.nil),
					null,globals).forceAllSolutions();


			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
				.apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)
					.cross(Compound.consFunc,Compound.nil),
					null,globals).forceAllSolutions();


			// The result is m18162 applied to a two-element list: m18178 applied to the first
			// operand, followed by the constant z120003.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
				.apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
					.apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
						.cross(Compound.consFunc,Compound.nil),
						null,globals)
					.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120003)
					.cross(Compound.consFunc,Compound.nil)),
				null,globals);

		}

		public Flowable MatchFunctor(Sexp exp, Frame cframe,Environment env,Globals globals)
		{

			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindArguments(Compound exp, Frame cframe,Environment env, Globals globals)
		{

			// Exactly two operands are required: a cdr of (a b) binds a to m18172 and b to
			// z118173, while a cdr of length 1 or 3 gives the empty stream.
			if((exp.Length()==2))
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}


			else
				return KStream.theEmptyStream;
		}

	}

}
