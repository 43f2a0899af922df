/*
 * Implements a callable closure that destructures its matched argument as a nested term and
 * rebuilds it through functions looked up in the environment. apply binds the arguments against
 * the m12756 pattern, and z117387 then tries m17392. m17392 accepts only a term whose functor is
 * z112789 and whose first argument is a two-argument z112777 term followed by exactly five more,
 * binding all seven parts into one frame. On success z117393 evaluates a call tree over those
 * bindings; otherwise the catch-all m17394 gives an empty list, and Globals.FALSE is returned only
 * if neither matcher yields a frame. Matching the first argument can yield a stream of frames, and
 * each is continued through call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_MIDIINPROC_callback:ClosureAtom {
		public com_ms_win32_MIDIINPROC_callback(Environment env):base(env){
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Environment matchEnv;
			matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return z117387(matchEnv,globals);
		}
		public Flowable z117387(Environment env,Globals globals){
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result=null;
			Frame frame=PairFrame.nil;
			 // Only the first frame of the stream is adjoined, even if matching produced several.
			 if((result=m17392(head,frame,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return z117393(env,globals);
			}
			else if((result=m17394(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable m17394(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
		public Flowable z117393(Environment env,Globals globals){
			// Calls the z112761 function on (value of m17380) and forces every solution before the
			// result is built, discarding what it returns.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17380).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// Returns m12792 applied to two arguments. The first is z112763 applied to (z112779 of
			// the z112773 binding, z11917). The second is z112793 applied to z112779 of each of
			// z112833, m12834, z112835, m13542 and m13634, in that order. Each cross with consFunc
			// conses onto a tail, so a.cross(cons, b.cross(cons, nil)) is (a b).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13634).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable m17392(Sexp exp,Frame cframe,Environment env,Globals globals){
			Sexp functor;
			 // Only the argument list of a z112789 term goes on; any other head yields the empty
			 // stream, so z117387 moves on to m17394.
			 if((functor=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)return z117391(((Compound)functor).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z117391(Compound exp,Frame cframe,Environment env,Globals globals){
			// An empty argument list cannot hold the required first term, so it fails with the
			// empty stream.
			if(exp!=Compound.nil){
				Flowable stream=m17390(exp.car,cframe,env,globals);
				com_ms_win32_MIDIINPROC_callback self=this;
				int label=0;
				// call reads these slots back by position as remaining arguments, environment and
				// globals; changing the order or count breaks its casts.
				object[] state=new object[3];
				state[0]=(object)exp.cdr;
				state[1]=(object)env;
				state[2]=(object)globals;
				// Each frame from matching the first argument is continued through call with label
				// 0, which matches the remaining arguments into that same frame; flatmap joins the
				// resulting streams.
				return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)self,label,state));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable m17388(Compound exp,Frame cframe,Environment env,Globals globals){
			// Exactly five remaining arguments are required; a list of four or six gives the empty
			// stream. Each is bound in order and added to the frame that already holds the inner
			// term's bindings.
			if(exp.Length()==5){
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13634,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable m17390(Sexp exp,Frame cframe,Environment env,Globals globals){
			Sexp functor;
			 if((functor=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return z117389(((Compound)functor).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z117389(Compound exp,Frame cframe,Environment env,Globals globals){
			// The inner z112777 term must have exactly two arguments, bound in order to z112773
			// and m12774; any other count fails with the empty stream.
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public override Flowable call(int label,object[] state,Sexp arg){
			Flowable result=null;
			// Label 0 is the only continuation this class creates; any other label leaves result
			// null.
			switch(label){
			case 0:
				// arg is a frame from m17390, so the bindings from both matching stages end up in
				// one frame.
				result=m17388((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return result;
		}
	}
}
