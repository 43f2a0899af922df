/*
 * Binds the call arguments into a closure environment and then chooses between three results,
 * trying them in order: a rewrite branch, a default branch that yields Compound.nil, and
 * Globals.FALSE. apply builds that environment with MUtils.mmpat under the key m12756. dispatch
 * reads the head of that binding and runs the matchers. rewrite then evaluates two calls against
 * the adjoined environment. Both matchers here ignore the value they are given and hand back their
 * frame argument.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_MCI_SEQ_SET_PARMS: ClosureAtom 	{
	  public com_ms_win32_MCI_SEQ_SET_PARMS (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	    : base (env)
	{}

		 public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment closure = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return dispatch(closure,globals);
		}
		public Flowable dispatch(Environment env,Globals globals) {
			Sexp value=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable fvar = null;
			Frame cframe = PairFrame.nil;
			// matchAny returns PairFrame.nil unchanged, so this branch is taken whenever that
			// frame is not theEmptyStream; the frame is adjoined first so that rewrite's lookups
			// run against it.
			if((fvar=matchAny(value,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)fvar.getHead());
				return rewrite(env,globals);
			}
			else if((fvar=matchDefault(value,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)fvar.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr,Frame cframe,Environment env, Globals globals) {return cframe;}
		/// <summary>
		/// The first call is run only for its effect: forceAllSolutions drives the whole result of
		/// z112761 applied to the one-element list built from z115803, and that value is dropped.
		/// </summary>
		public Flowable rewrite(Environment env,Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115803)
			.cross((InternalFunction)Compound.consFunc,Compound.nil)
			,null,globals).forceAllSolutions();
			// The result is z112763 applied to a two-element list: first the value of m12764
			// applied to a list holding z112765 called with nil, then the constant m15804.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)
			.apply(Compound.nil,null,globals)
			.cross((InternalFunction)Compound.consFunc,Compound.nil)
			,null,globals)
			.cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15804)
			.cross((InternalFunction)Compound.consFunc,Compound.nil))
			,null,globals);
		}
		public Flowable matchAny(Sexp expr,Frame cframe,Environment env, Globals globals) {return cframe;}
	}
}
