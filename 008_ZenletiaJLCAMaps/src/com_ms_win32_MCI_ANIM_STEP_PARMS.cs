/*
 * Builds a closure whose rule does not inspect its subject. apply still binds the arguments to
 * xxxx.m12756, but matchRule returns its input frame unchanged. Whether applyRule runs therefore
 * depends only on PairFrame.nil, not on the call's contents. applyRule forces one effect through
 * z112761 and returns an expression assembled from zero-argument and constant values.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_MCI_ANIM_STEP_PARMS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		public com_ms_win32_MCI_ANIM_STEP_PARMS( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base( env ){
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return evaluateRules(matchEnv,globals);
		}
		public Flowable evaluateRules(Environment env,Globals globals){
			Sexp subject = env.lookupVariable(xxxx.m12756).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// matchRule ignores the subject and returns this frame as is. The branch therefore
			// succeeds or fails alike for every argument list.
			if(((match = matchRule(subject,PairFrame.nil,env,globals)) != KStream.theEmptyStream)){
				env = env.adjoin(((Frame)match.getHead()));
				return applyRule(env,globals);
			}
			else if(((match = matchDefault(subject,PairFrame.nil,env,globals)) != KStream.theEmptyStream)){
				env = env.adjoin(((Frame)match.getHead()));
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
		public Flowable applyRule(Environment env,Globals globals){
			// The result of z112761 is only forced for its effects and then discarded, so it must
			// run before the returned expression is built.
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z114955).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Evaluated inside out: z112765 is called with no arguments, and m12764 receives that
			// result. z112763 then receives the list of that value and the constant xxxxx.m14956.
			return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply(env.lookupVariable(xxxx.z112765).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.m14956.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Adds no bindings, so applyRule sees only what mmpat bound.
		/// </summary>
		public Flowable matchRule(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
	}
}
