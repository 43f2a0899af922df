/*
 * Maps a call expression to a rewritten form. apply combines args with the closure's environment
 * through MUtils.mmpat, and Evaluate takes the head of the value bound to z118155. MatchPattern
 * checks that head for functor m18176 with exactly two arguments, which BindArguments stores in a
 * frame. When the frame is not the empty stream, Rewrite first runs m18160 fully, then returns
 * m18162 applied to m18178 of the first argument and the constant xxxxx.z118917.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public class com_ms_win32_MOUSEKEYS_iCtrlSpeed : ClosureAtom
	{
		#region Constructors
		public com_ms_win32_MOUSEKEYS_iCtrlSpeed(Environment env) : base(env)
		{
			return ;

		}

		#endregion

		#region Methods
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment closedEnv = null;
			closedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Evaluate(closedEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp act = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable existFrm = null;
			Frame cf = PairFrame.nil;
			// A result equal to KStream.theEmptyStream means no match. Otherwise the frame's head
			// is adjoined so m18172 resolves during Rewrite.
			if ((existFrm = MatchPattern(act, cf, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)existFrm.getHead());
				return Rewrite(env, globals);
			}
			else if ((existFrm = MatchAny(act, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// This branch runs only after MatchPattern fails. Because MatchAny returns the nil
				// frame it receives, the result is Compound.nil, or Globals.FALSE if that frame is
				// the empty stream.
				env = env.adjoin((Frame)existFrm.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable Rewrite(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18870).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The argument list holds two elements: m18178 applied to the first matched argument,
			// then xxxxx.z118917.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118917.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Two arguments are needed here. For (f a b), a is bound to m18172 and b to
				// z118173; any other length returns the empty stream.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		#endregion
	}
}
