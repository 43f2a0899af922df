/*
 * Builds a closure that rewrites one call shape. apply matches the call's arguments against the
 * pattern xxxx.m12756, and evaluateRules takes the head of that binding as the subject. When the
 * subject has functor xxxx.z112789 and exactly one argument, that argument is bound to xxxx.m12774
 * and applyRule builds the result. Otherwise the default branch returns Compound.nil, or
 * Globals.FALSE if it fails too. The only state passed between the methods is the environment that
 * matching builds.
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
	public class com_ms_win32_MCI_ANIM_RECT_PARMS_MCI_ANIM_RECT_PARMS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		public com_ms_win32_MCI_ANIM_RECT_PARMS_MCI_ANIM_RECT_PARMS( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base( env ){
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			// mmpat returns an environment in which the pattern variable is bound to the
			// arguments. evaluateRules reads its subject from that binding, so this step has to
			// come first.
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return evaluateRules(matchEnv,globals);
		}
		public Flowable evaluateRules(Environment env,Globals globals){
			Sexp subject = env.lookupVariable(xxxx.m12756).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// A match is a stream of frames. Only its first frame is adjoined, so any later
			// solutions are ignored.
			if(((match = matchRule(subject,frame,env,globals)) != KStream.theEmptyStream)){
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
			// Both z112761 calls run only for their effects. forceAllSolutions drives each result
			// stream to the end, the values are thrown away, and this happens before the returned
			// expression is built.
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z114917).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m14918).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Evaluated inside out: z112765 is called with no arguments and its result goes to
			// m12764. That result and the constant xxxxx.z114919 go to z112763. That result and
			// the zero-argument result of z112793 go to m12792, and z112791 receives that single
			// value.
			return env.lookupVariable(xxxx.z112791).apply(env.lookupVariable(xxxx.m12792).apply(env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply(env.lookupVariable(xxxx.z112765).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.z114919.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z112793).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
		}
		public Flowable matchRule(Sexp exp,Frame cframe,Environment env,Globals globals){
			// wfeFunctorCheckExpression yields null when the functor differs. That becomes the
			// empty stream, and evaluateRules then falls through to the default branch.
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z112789)) != null))
				return matchRuleArgs(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchRuleArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			// Exactly one argument is required. For a subject (F x), where F is xxxx.z112789, exp
			// is (x), so x is bound to xxxx.m12774. Subjects with zero or two arguments fail.
			if((exp != Compound.nil && exp.cdr == Compound.nil)){
				cframe = cframe.addBinding(new Binding(xxxx.m12774,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
