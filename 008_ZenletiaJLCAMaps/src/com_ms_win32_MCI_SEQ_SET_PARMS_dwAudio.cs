/*
 * Rewrites an expression that passes a functor check against z112777 and carries exactly two
 * arguments. apply binds the arguments under m12756 with MUtils.mmpat. dispatch takes the head of
 * that binding and passes it to matchFunctor, which hands the argument list to bindArguments to
 * build a frame. On a match the frame is adjoined and rewrite runs. Otherwise matchDefault returns
 * the PairFrame.nil it is given and dispatch yields Compound.nil; Globals.FALSE is reached only if
 * that frame is theEmptyStream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_MCI_SEQ_SET_PARMS_dwAudio: ClosureAtom 	{
	  public com_ms_win32_MCI_SEQ_SET_PARMS_dwAudio (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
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
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115803)
			.cross((InternalFunction)Compound.consFunc,Compound.nil)
			,null,globals).forceAllSolutions();
			// After the same effect-only call on z115803, the result is z112763 applied to a
			// two-element list: z112779 applied to the list of the first bound argument, then the
			// constant m15814.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773)
			.cross((InternalFunction)Compound.consFunc,Compound.nil)
			,null,globals)
			.cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15814)
			.cross((InternalFunction)Compound.consFunc,Compound.nil))
			,null,globals);
		}
		public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env, Globals globals) {
			// wfeFunctorCheckExpression yields null when the functor check fails; otherwise its
			// result is treated as a Compound whose cdr is the argument list.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
				return bindArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			// This is the arity gate. For an expression with functor and arguments a and b, the
			// cdr (a b) has length 2, giving z112773 = a and m12774 = b. One or three arguments
			// return theEmptyStream, and dispatch falls through to matchDefault.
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
