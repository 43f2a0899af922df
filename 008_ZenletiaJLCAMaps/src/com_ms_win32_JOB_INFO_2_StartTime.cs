/*
 * Rewrites an expression headed by the functor m5258 that has exactly two arguments. apply binds
 * the incoming arguments to m5224, and evaluate tries the head of that value against the pattern.
 * On a match, the frame from bindArguments is adjoined to the environment. applyRule runs two
 * z15229 calls for effect, then returns z15231 applied to a list built from the first argument and
 * a fixed constant.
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
	public class com_ms_win32_JOB_INFO_2_StartTime : ClosureAtom
	{
		public com_ms_win32_JOB_INFO_2_StartTime(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// The arguments are bound to m5224 in an environment built from the closure's env, and
			// evaluate looks it up again to get the header.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return evaluate(newEnv, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			// Only the first item of the bound list is tried against the pattern.
			Sexp header = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable retVal = null;
			Frame emptyF = PairFrame.nil;
			if ((retVal = matchPattern(header, emptyF, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes z15255 and z15241 visible to the lookups in
				// applyRule.
				env = env.adjoin((Frame)retVal.getHead());;
				return applyRule(env, globals);
			}
			else if ((retVal = matchAny(header, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)retVal.getHead());;
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds nothing and never fails: the frame passed in, PairFrame.nil from evaluate,
			// comes back unchanged.
			return cframe;
		}
		public Flowable applyRule(Environment env, Globals globals)
		{
			// z15229 runs first on (m6582) and then on (z16437). forceAllSolutions fully evaluates
			// each result, so both effects happen before the final call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is z15231 applied to a two-item list: m5260 applied to (z15255), followed
			// by the constant z13205.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)
				.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13205
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Environment env,
			Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env,
			Globals globals)
		{
			// Exactly two arguments are accepted. For example, (x y) binds z15255 to x and z15241
			// to y, while (x) or (x y z) returns the empty stream.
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
