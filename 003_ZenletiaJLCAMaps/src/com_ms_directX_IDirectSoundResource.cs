/*
 * A closure atom that binds its call arguments to the pattern symbol xxxx.m60892, takes the head
 * of that binding and dispatches on it. apply feeds the matched environment to Evaluate. Evaluate
 * tries two pattern methods in order and returns a result from the first whose frame is not the
 * empty stream, or Globals.FALSE if neither matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	public class com_ms_directX_IDirectSoundResource: ClosureAtom
	{
		public com_ms_directX_IDirectSoundResource(Environment env): base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// mmpat matches args against the pattern symbol in the closure's own env, and Evaluate
			// reads the binding back under that same symbol.
			matchEnv = MUtils.mmpat(xxxx.m60892, args, env);
			return Evaluate(matchEnv, globals);
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
									Sexp id = env.lookupVariable(xxxx.m60892).getHead();
			Flowable fres = null;
			Frame cframe = PairFrame.nil;
			// The (object) casts make this a reference comparison with the empty-stream singleton.
			// MatchFirstPattern returns the frame it receives without looking at id, so this test
			// depends only on PairFrame.nil.
			if ((object) (fres = MatchFirstPattern(id, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) fres.getHead());
				// Calls the value bound to m60896 in the adjoined environment, with an argument
				// list that holds only z163553.
				return env.lookupVariable(xxxx.m60896).apply(
					xxxxx.z163553.cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((object) (fres = MatchSecondPattern(id, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) fres.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable MatchSecondPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
												return (cframe);
		}

		public Flowable MatchFirstPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
												return (cframe);
		}
	}
}
