/*
 * Builds a closure with the same match-then-rewrite flow as its sibling, but for the functor
 * xxxx.z112777 with two arguments. apply binds the call's arguments to the pattern xxxx.m12756,
 * and evaluateRules tests the subject with matchRule. On success the first argument becomes
 * available to applyRule as xxxx.z112773. On failure the call falls back to Compound.nil or
 * Globals.FALSE.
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
	public class com_ms_win32_MCI_ANIM_RECT_PARMS_rc : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		public com_ms_win32_MCI_ANIM_RECT_PARMS_rc( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base( env ){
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
			if(((match = matchRule(subject,frame,env,globals)) != KStream.theEmptyStream)){
				// Only the head frame of the match stream is adjoined to the environment.
				// applyRule then finds xxxx.z112773 there by lookup.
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
			// These calls are made only to force their solution streams, and their results are
			// discarded. They run in this order before the return value is built.
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z114917).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m14918).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// For a subject with functor xxxx.z112777 and arguments a and b, xxxx.z112773 is bound
			// to a. The result is z112763 applied to the two-element list of z112779(a) and the
			// constant xxxxx.m4202.
			return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.m4202.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable matchRule(Sexp exp,Frame cframe,Environment env,Globals globals){
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z112777)) != null))
				return matchRuleArgs(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchRuleArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			// Length() must be exactly 2. The first argument binds to xxxx.z112773 and the second
			// to xxxx.m12774. Any other count returns the empty stream, so evaluateRules tries the
			// default branch.
			if((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(xxxx.z112773,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m12774,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
