/*
 * Follows the same flow as the dwAudio map, except that the final rewrite appends the constant
 * z114781. apply stores the arguments under m12756 via MUtils.mmpat. dispatch reads that binding's
 * head and tests it with matchFunctor, and a two-argument match becomes a frame that is adjoined
 * to the environment before rewrite. Any other shape falls through to matchDefault, which passes
 * its PairFrame.nil back, so dispatch returns Compound.nil; Globals.FALSE follows only if that
 * frame is theEmptyStream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_MCI_SEQ_SET_PARMS_dwCallback: ClosureAtom 	{
	  public com_ms_win32_MCI_SEQ_SET_PARMS_dwCallback (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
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
			// The matcher starts from the empty PairFrame.nil, so the adjoined frame holds only
			// the two argument bindings.
			if((fvar=matchFunctor(value,cframe,env,globals))!=KStream.theEmptyStream){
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
		public Flowable rewrite(Environment env,Globals globals) {
			// This call runs only for its effect: the z112761 result is forced through
			// forceAllSolutions and discarded, so any side effects happen before the returned
			// expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115803)
			.cross((InternalFunction)Compound.consFunc,Compound.nil)
			,null,globals).forceAllSolutions();
			// The returned value is z112763 applied to a pair: z112779 applied to the one-element
			// list of the z112773 argument, followed by z114781.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773)
			.cross((InternalFunction)Compound.consFunc,Compound.nil)
			,null,globals)
			.cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781)
			.cross((InternalFunction)Compound.consFunc,Compound.nil))
			,null,globals);
		}
		public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
				return bindArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Exactly two arguments are required. For example, (x y) binds z112773 to x and m12774
			// to y, while a list of length 0, 1 or 3 yields theEmptyStream and the match fails.
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
