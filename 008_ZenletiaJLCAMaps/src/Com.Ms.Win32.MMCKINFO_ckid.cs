/*
 * Uses the same clause dispatch as the MMCKINFO map. Here the first clause fires only when the
 * head of z118155 is a functor expression that WfeHelper.wfeFunctorCheckExpression accepts for
 * m18176 and that has exactly two arguments. Those arguments are bound into a fresh frame, which
 * is adjoined to the environment and read back by EvaluateFunctorClause. Any other shape falls
 * through to MatchDefaultPattern.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MMCKINFO_ckid : ClosureAtom
	{
		public com_ms_win32_MMCKINFO_ckid(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return EvaluateClauses(matched, globals);
		}
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			// MatchFunctorPattern returns KStream.theEmptyStream on any mismatch, and that value
			// sends control to the default branch.
			if ((match = MatchFunctorPattern(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return EvaluateFunctorClause(env, globals);
			}
			else if ((match = MatchDefaultPattern(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvaluateFunctorClause(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18416).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Has the same call shape as the MMCKINFO clause, with two differences: the inner call
			// is m18178 on the value bound to m18172, which is the first functor argument, and the
			// constant is z118427. The result is m18162(m18178(first argument), z118427).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118427.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the expression does not fit m18176;
			// otherwise the cdr of what it returns is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: the arguments (a b) bind m18172 to a and z118173 to b. The lists (a) and (a
			// b c) have other lengths, so they return KStream.theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
