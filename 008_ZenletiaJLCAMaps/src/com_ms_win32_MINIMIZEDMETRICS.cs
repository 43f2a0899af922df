/*
 * Rewrites one subject. apply builds an environment from args with MUtils.mmpat, and evalBody
 * reads m12756 from it, takes its head, and tries matchFirstPattern and then matchDefault. When a
 * match result differs from KStream.theEmptyStream, its head frame is adjoined. The first rule
 * then runs applyFirstRule, the default returns Compound.nil, and no match returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MINIMIZEDMETRICS : ClosureAtom
	{
		public com_ms_win32_MINIMIZEDMETRICS(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment frame = null;
			frame = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return evalBody(frame, globals);
		}

		public Flowable evalBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable flowable = null;
			Frame cframe_1 = PairFrame.nil;
			if ((flowable = matchFirstPattern(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return applyFirstRule(env, globals);
			}
			if ((flowable = matchDefault(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		public Flowable applyFirstRule(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z112761 is called on the value of z117699 consed onto nil. forceAllSolutions drains
			// its stream before the result is built, and the value it returns is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117699).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is z112763 applied to two elements: the output of m12764 on the output of
			// z112765 called with nil, then the literal xxxxx.m17700, which is read from the
			// constants class, not the environment.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17700).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// This tests nothing and returns the frame it is given, so the first rule is chosen
		/// whenever PairFrame.nil differs from KStream.theEmptyStream.
		/// </summary>
		public Flowable matchFirstPattern(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
