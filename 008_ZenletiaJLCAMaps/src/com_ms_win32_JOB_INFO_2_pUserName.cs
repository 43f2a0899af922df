/*
 * Matches a header whose functor is m5258 and which has exactly two arguments, then rewrites it.
 * apply stores the arguments under m5224, and evaluate passes that value's head to matchPattern.
 * matchPattern checks the functor and leaves argument binding to bindArguments. After a match,
 * applyRule forces two z15229 calls for their effects and returns z15231 applied to the first
 * argument's m5260 result paired with a fixed constant.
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
	public class com_ms_win32_JOB_INFO_2_pUserName : ClosureAtom
	{
		public com_ms_win32_JOB_INFO_2_pUserName(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// MUtils.mmpat creates the environment that evaluate reads. The key m5224 written here
			// is the one evaluate looks up.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return evaluate(newEnv, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp header = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable retVal = null;
			Frame emptyF = PairFrame.nil;
			// A non-empty result from matchPattern means the functor and the argument count both
			// fit.
			if ((retVal = matchPattern(header, emptyF, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)retVal.getHead());;
				return applyRule(env, globals);
			}
			else if ((retVal = matchAny(header, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)retVal.getHead());;
				// The fallback branch produces Compound.nil, so a header that doesn't match comes
				// back as an empty list rather than as FALSE.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applyRule(Environment env, Globals globals)
		{
			// The two z15229 calls run for effect only. Each stream is forced completely, first
			// for (m6582) and then for (z16437), before the return expression is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds (m5260 applied to (z15255), m6544) and applies z15231 to it. Only the first
			// bound argument feeds the result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)
				.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6544
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Environment env,
			Globals globals)
		{
			// wfeFunctorCheckExpression returns null on a wrong functor, which gives the empty
			// stream. Otherwise the cdr of the checked Compound holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env,
			Globals globals)
		{
			// The length check guards both car reads. With two items, (p q) gives z15255 = p and
			// z15241 = q, and the frame is returned for evaluate to read through getHead.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
