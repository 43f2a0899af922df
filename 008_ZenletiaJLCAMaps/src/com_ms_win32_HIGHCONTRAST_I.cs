/*
 * Maps a call to a fixed result expression: apply binds the incoming arguments to m5224,
 * evaluateRules tries the first rule and then the fallback against that value, and applyFirstRule
 * builds the output. Both matchers here test nothing and hand back the frame they are given, so no
 * variables are bound.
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
	public class com_ms_win32_HIGHCONTRAST_I : ClosureAtom
	{

		public com_ms_win32_HIGHCONTRAST_I(Environment env)
			: base(env)
		{

		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment env = null;
			// mmpat matches args against m5224 inside the closure's captured environment, giving
			// the environment that evaluateRules reads back.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return evaluateRules(env, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{

			Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable result_1 = null;
			Frame cframe = PairFrame.nil;
			// A match is any result other than KStream.theEmptyStream, and its head is the frame
			// adjoined to env. When neither rule matches, the answer is Globals.FALSE.
			if ((result_1 = matchFirstRule(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result_1.getHead());
				return applyFirstRule(env, globals);
			}
			else
				if ((result_1 = matchFallback(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)result_1.getHead());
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
			// This call runs only for its effect: z15229 is applied to a list holding z15877's
			// value, and forceAllSolutions drains it before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15877).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns z15231 applied to two values: m5232's result on (z15233 applied to an empty
			// list), and the constant m5878.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(/*emptylist*/ Compound.nil,
					null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5878).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
