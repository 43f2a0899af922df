/*
 * Binds the incoming arguments under z118155, picks a clause from the head of that binding, and
 * evaluates the chosen clause through functions looked up in the environment. apply must run
 * first, because EvaluateClauses reads z118155 from the environment that MUtils.mmpat returns.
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
	public class com_ms_win32_MMCKINFO : ClosureAtom
	{
		public com_ms_win32_MMCKINFO(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// mmpat matches args against the z118155 pattern over the closure's env, and every
			// later lookup goes through the environment it returns.
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return EvaluateClauses(matched, globals);
		}
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			// MatchFirstPattern hands back the frame it is given, so this branch is taken unless
			// that frame is KStream.theEmptyStream.
			if ((match = MatchFirstPattern(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return EvaluateFirstClause(env, globals);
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
		public Flowable EvaluateFirstClause(Environment env, Globals globals)
		{
			// Runs m18160 on a one-element list holding the m18416 value and forces all of its
			// solutions for their effects; the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18416).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns m18162 applied to two items: z118163 applied to the result of calling m18164
			// with no arguments, and the constant z118417.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118417.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFirstPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
