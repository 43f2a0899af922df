/*
 * Rewrites a one-argument m5244 call. apply binds the arguments to m5224, and Evaluate takes the
 * head of that binding. MatchCall checks the functor, and BindArguments records the single
 * argument as z15241. A successful match adjoins that frame and calls Rewrite, which builds the
 * same z15231 expression as com_ms_win32_HDLAYOUT and wraps it in two further calls. When the form
 * does not match, MatchAny's empty frame leads to Compound.nil, and FALSE is returned only if that
 * fallback fails too.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_HDLAYOUT_HDLAYOUT : ClosureAtom
	{
		public com_ms_win32_HDLAYOUT_HDLAYOUT(Environment env) : base(env)
		{
		}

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

		public Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		public Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression means exp has the m5244 functor;
			// its cdr, the argument list without the functor, goes on to BindArguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts exactly one argument: for (m5244 a) the cdr is (a), so exp is non-nil and
			// exp.cdr is nil, which gives z15241 = a. An empty list, or (a b), gives the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable Rewrite(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // This is the same side step as in com_ms_win32_HDLAYOUT: z15229 runs on (z15625) with
            // all solutions forced, and its value is discarded.
            env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15625).cross (Compound.consFunc,Compound.nil), null, globals).forceAllSolutions ();
			// The result is built inside out. z15231 over (m5232 applied to z15233's no-argument
			// result, m5626) gives v. z15247 is applied to (v, m5248 called with no arguments).
			// That result goes into a one-element list for m5246, whose value is returned.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply (Compound.nil, null, globals).cross (Compound.consFunc,Compound.nil), null, globals).cross (Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5626.cross (Compound.consFunc,Compound.nil)),null, globals).cross (Compound.consFunc,env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply (Compound.nil, null, globals).cross (Compound.consFunc,Compound.nil)),null, globals).cross (Compound.consFunc,Compound.nil),null, globals);
		}
	}
}
