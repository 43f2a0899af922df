/*
 * Handles one call of a Kablok closure. apply binds the incoming arguments under z118155, and
 * matchArguments takes the head of that binding as the subject and tries two patterns in order.
 * The first pattern whose result is not theEmptyStream picks the branch, and its frame is adjoined
 * to the environment before anything is evaluated. The first case runs four forced calls to m18160
 * and then builds the returned value, the fallback returns Compound.nil, and Globals.FALSE comes
 * back when neither pattern matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Frames = Zenletia.Kablok.Runtime.evaluator.environments;
using KStreams = Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMLVCUSTOMDRAW : ClosureAtom
	{
		public com_ms_win32_NMLVCUSTOMDRAW(Environment env) : base(env)
		{ }
		
		public override KStreams.Flowable apply(Compound args, KStreams.Flowable exp, Globals globals)
		{
			Environment boundEnv = null;
			// mmpat returns an environment in which z118155 holds the argument list, and
			// matchArguments reads that name back from it.
			boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return matchArguments(boundEnv, globals);
		}
		
		public KStreams.Flowable matchArguments(Environment env, Globals globals)
		{
			// Only the head of the bound arguments becomes the subject, so later arguments are
			// never seen by the patterns.
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			KStreams.Flowable matched = null;
			Frames.Frame cframe = Frames.PairFrame.nil;
			// A match is any result other than theEmptyStream; its head is adjoined as a frame so
			// the case body can look up the bindings it holds.
			if((matched = matchFirstPattern(subject, Frames.PairFrame.nil, env, globals)) != KStreams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frames.Frame)matched.getHead());
				return evaluateFirstCase(env, globals);
			}
			else 
				if((matched = matchFallbackPattern(subject, Frames.PairFrame.nil, env, globals)) != KStreams.KStream.theEmptyStream)
				{
					env = env.adjoin((Frames.Frame)matched.getHead());
					return Compound.nil;
				}
			return Globals.FALSE;
		}
		/// <summary>
		/// Inspects nothing and returns the given frame unchanged, so it matches exactly when that
		/// frame is not the empty stream.
		/// </summary>
		public KStreams.Flowable matchFallbackPattern(Sexp expr, Frames.Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public KStreams.Flowable evaluateFirstCase(Environment env, Globals globals)
		{
			// Each of these four lines wraps one looked-up value into a one-element list, by
			// crossing it with consFunc onto nil, and applies m18160 to it. forceAllSolutions
			// forces the stream so each call runs here, in this order, and the result is
			// discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120087).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			// Runs after the four forced calls: m18162 is applied to a two-element list whose
			// first item is z118163 applied to the one-element list holding m18164's result on the
			// empty list, and whose second item is the constant xxxxx.m20088.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound)(Compound.nil)), null, globals).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).cross((KStreams.InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20088).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Adds no bindings; like the fallback, it succeeds whenever the given frame is not the
		/// empty stream.
		/// </summary>
		public KStreams.Flowable matchFirstPattern(Sexp expr, Frames.Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
	
}
