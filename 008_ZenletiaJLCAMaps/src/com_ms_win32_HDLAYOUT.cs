/*
 * Handles a call without testing its shape. apply binds the arguments to m5224, and Evaluate asks
 * MatchCall, which returns the empty frame it is given, so input normally goes straight to
 * Rewrite. Rewrite ignores the matched expression: it runs z15229 on z15625 for its effects, then
 * returns z15231 applied to m5232's result over z15233 together with the constant m5626.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_HDLAYOUT : ClosureAtom
	{
		public com_ms_win32_HDLAYOUT(Environment env) : base(env)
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
			{
				// MatchCall and MatchAny both hand back the same PairFrame.nil, so if this first
				// test fails the fallback fails too and FALSE is returned.
				if ((f1 = MatchCall(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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

		public Flowable Rewrite(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // Calls z15229 with the one-element list (z15625) and forces all of its solutions;
            // only the effects matter, because the value is dropped.
            env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15625).cross (Compound.consFunc,Compound.nil), null, globals).forceAllSolutions ();
			// z15233 is applied to Compound.nil, that is with no arguments, and its value is
			// wrapped in a one-element list for m5232.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply (Compound.nil, null, globals).cross (Compound.consFunc,Compound.nil), null, globals).cross (Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5626.cross (Compound.consFunc,Compound.nil)),null, globals);
		}

		public Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
