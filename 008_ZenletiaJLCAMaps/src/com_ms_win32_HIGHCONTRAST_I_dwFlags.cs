/*
 * Same rule structure as the cbSize map: arguments bound to m5224 are checked for the functor
 * m5258 with exactly two operands. A match produces a call to z15231 built from the first operand
 * and, in this file, the constant m2446. The side-effect call on z15877 runs before that result is
 * built. A failed match falls to the catch-all fallback, whose rule returns an empty list, and
 * Globals.FALSE remains for when neither rule matches.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class com_ms_win32_HIGHCONTRAST_I_dwFlags : ClosureAtom
	{

		public com_ms_win32_HIGHCONTRAST_I_dwFlags(Environment env)
			: base(env)
		{

		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return evaluateRules(env, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{

			Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable result_3 = null;
			Frame cframe = PairFrame.nil;
			// A matched stream's head is the binding frame; adjoining it to env lets
			// applyFirstRule look up z15255 by name.
			if ((result_3 = matchFirstRule(args, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result_3.getHead());
				return applyFirstRule(env, globals);
			}
			else
				if ((result_3 = matchFallback(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)result_3.getHead());
					return /*emptylist*/ Compound.nil;
				}
				else
					return /*boolconst*/ Globals.FALSE;

		}
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applyFirstRule(Environment env, Globals globals)
		{
			// forceAllSolutions runs the z15229 call to completion here, so its effects come
			// before the result expression; its own value is not used.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15877).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m2446).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;

		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any other operand count, such as three, fails the match and returns the empty
			// stream. Casting each car to Flowable assumes the operands are Flowable values, and
			// the cast throws if one is not.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
				exp = exp.cdr;

				return cframe;
			}
			return KStream.theEmptyStream;

		}
	}
}
