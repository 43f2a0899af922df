/*
 * Runs one pattern-matching clause over the call arguments in the same way as the NMLVDISPINFO
 * closure, but its first clause checks neither functor nor arguments. apply binds the arguments to
 * z118155. matchClauses then tries matchFirstClause and then matchDefaultClause, and returns
 * Globals.FALSE if neither yields a frame other than the empty stream. When the first clause is
 * taken, evalFirstClause runs three m18160 calls for their effects and returns a shorter call
 * chain.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	public  class com_ms_win32_NMLVFINDITEM : ClosureAtom
	{
		public com_ms_win32_NMLVFINDITEM(Environment env):base(env)
		{

		}

		/// <summary>
		/// Only args are used, bound to z118155 in a new environment built from this closure's env.
		/// The exp parameter is not read.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_env = null;

			local_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);

			return matchClauses(local_env, globals);
		}
		public Flowable matchClauses(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable newFrame = null; Frame cframe = PairFrame.nil;

			// If this first clause yields a frame, that frame is adjoined before evaluation.
			// Otherwise the default clause returns an empty list without evaluating anything.
			if ((newFrame = matchFirstClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				System.Diagnostics.Debug.Assert(newFrame.getHead() is Frame, "cast check: KawaScheme/string-ports.scm:384:26");
				env = env.adjoin((Frame)(Frame)newFrame.getHead());
				return evalFirstClause(env, globals);
			}
			else if ((newFrame = matchDefaultClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				System.Diagnostics.Debug.Assert(newFrame.getHead() is Frame, "cast check: KawaScheme/string-ports.scm:384:26");
				env = env.adjoin((Frame)(Frame)newFrame.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;

		}
		public Flowable evalFirstClause(Environment env, Globals globals)
		{
			// m18160 is applied in turn to one-element lists holding z120175, m19306 and m20176.
			// forceAllSolutions drains each result stream for its effects, and the values are
			// discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120175).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20176).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			// The result is built as m18162(z118163(m18164()), constant z120177), with m18164
			// evaluated first.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120177).cross(Compound.consFunc, Compound.nil)), null, globals);

		}
		public Flowable matchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the incoming frame without inspecting expr. Whether the first clause is
			// taken therefore depends only on how PairFrame.nil compares with
			// KStream.theEmptyStream.
			return cframe;

		}
	}
}
