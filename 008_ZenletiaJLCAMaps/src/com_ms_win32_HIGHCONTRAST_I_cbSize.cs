/*
 * Rewrites a two-argument call headed by the functor m5258. The pattern step binds the incoming
 * arguments to m5224, matchFirstRule checks the functor, and bindArguments binds the two operands.
 * applyFirstRule then builds a new call from the first operand and the constant m1960. An argument
 * that fails the check falls through to matchFallback, which binds nothing and leads to an
 * empty-list answer.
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
	public class com_ms_win32_HIGHCONTRAST_I_cbSize : ClosureAtom
	{

		public com_ms_win32_HIGHCONTRAST_I_cbSize(Environment env)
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
			Flowable result_2 = null;
			Frame cframe = PairFrame.nil;
			if ((result_2 = matchFirstRule(args, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result_2.getHead());
				return applyFirstRule(env, globals);
			}
			else
				if ((result_2 = matchFallback(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)result_2.getHead());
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
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15877).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The first operand, bound to z15255 by bindArguments, is passed to m5260. z15231 then
			// receives that result together with the constant m1960.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m1960).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by m5258. Otherwise
			// its cdr, the operand list after the functor, goes to bindArguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;

		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required. For example, (m5258 a b) gives the operand list
			// (a b), which binds z15255 to a and z15241 to b. (m5258 a) has length 1 and returns
			// the empty stream, so evaluateRules moves on to the fallback.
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
