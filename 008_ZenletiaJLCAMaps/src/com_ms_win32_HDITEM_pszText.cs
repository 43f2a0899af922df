/*
 * Rewrites a two-argument m5258 call. apply binds the arguments to m5224, and Evaluate takes the
 * head of that binding and tries MatchCall, which records the two arguments as z15255 and z15241.
 * On a match the frame is adjoined to the environment and Rewrite builds the result. Otherwise
 * MatchAny's fallback yields Compound.nil, and FALSE comes back only if both fail.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_HDITEM_pszText : ClosureAtom
	{
		public com_ms_win32_HDITEM_pszText(Environment env) : base(env)
		{
		}

		/// <summary>
		/// mmpat binds args to the m5224 pattern over the closure's captured environment, and
		/// Evaluate then reads the call from that environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return Evaluate(env, globals);
		}

		public Flowable Evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable f1;
			Frame cframe = PairFrame.nil;
			{
				if ((f1 = MatchCall(expr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)f1.getHead());
					return Rewrite(env, globals);
				}
				else if ((f1 = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)f1.getHead());
					return Compound.nil;
				}
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Returns the given frame unchanged, so the fallback succeeds unless the caller passes the
		/// empty stream itself.
		/// </summary>
		public Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		public Flowable Rewrite(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // Runs z15229 on the one-element list holding m5518 and forces all of its solutions;
            // the value is discarded.
            env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5518).cross (Compound.consFunc,Compound.nil), null, globals).forceAllSolutions ();
			// Returns z15231 applied to two elements: m5260 applied to (z15255), then the constant
			// m5616, which is read from xxxxx rather than looked up in env.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross (Compound.consFunc,Compound.nil), null, globals).cross (Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5616.cross (Compound.consFunc,Compound.nil)),null, globals);
		}

		public Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments: for (m5258 a b) the cdr is (a b), which gives z15255 = a
		/// and z15241 = b. Any other count yields the empty stream, and Evaluate then falls back to
		/// MatchAny.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
