/*
 * Builds a call result from an argument list in two stages of ordered pattern clauses. apply binds
 * the arguments to z166705. z166865 then looks at that value, but its first clause's matcher
 * returns the frame unchanged without inspecting it, so that path always leads to m66868. m66868
 * reads the value bound to z166719 and checks whether it is a list that starts with the atom
 * z166721 or m66722. It then applies the function bound to z166731 to a two-element list. The
 * first element is the result of applying m66732 to z166733; the second is z166877 if the list
 * check matched, or z166879 if it did not.
 */
namespace Zenletia.JLCA.Maps {
	using system = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	public class com_ms_dxmedia_Bbox2Bvr:system.ClosureAtom
	{
		public com_ms_dxmedia_Bbox2Bvr(Environment env):base(env){}
		/// <summary>
		/// The Environment from mmpat carries the match into z166865, which looks up z166705 again
		/// to get the value.
		/// </summary>
		public override Flowable apply ( Compound args  , Flowable exp  , Globals globals  ) { 
			Environment match =(Environment)null;
			match=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705,args,env);
			return z166865(match,globals);
		} 
		/// <summary>
		/// As in m66868, only the head frame of a successful stream is adjoined, and each clause
		/// starts from PairFrame.nil.
		/// </summary>
		public Flowable z166865 ( Environment env  , Globals globals  ) { 
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable result=(Flowable)null;
			Frame val=PairFrame.nil;
			if((result=m66866(head,val,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return m66868(env,globals);
			}
			else if((result=m66880(head,val,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		} 
		public Flowable m66880 ( Sexp expr  , Frame cframe  , Environment env  , Globals globals  ) { return cframe; } 
		/// <summary>
		/// Second stage: it inspects the value bound to z166719, not the original arguments.
		/// </summary>
		public Flowable m66868 ( Environment env  , Globals globals  ) { 
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
			Flowable result=(Flowable)null;
			Frame val=PairFrame.nil;
			if((result=m66876(head,val,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				// Uses the cross calls with Compound.consFunc onto Compound.nil to build the
				// argument lists. The inner call passes the list (z166733) to m66732, and that
				// result is paired with z166877 as the list given to z166731.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((
				(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc,Compound.nil),(Flowable)null,
				globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166877).cross(Compound.consFunc,
				Compound.nil)),(Flowable)null,globals);
			}
			else if((result=m66878(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				// The fallback matcher m66878 accepts anything. This call is the same as the first
				// branch except that z166879 takes the place of z166877.
				env=env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((
				(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc,Compound.nil),(Flowable)null,
				globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166879).cross(Compound.consFunc,
				Compound.nil)),(Flowable)null,globals);
			}
			else return Globals.FALSE;
		} 
		public Flowable m66878 ( Sexp expr  , Frame cframe  , Environment env  , Globals globals  ) { return cframe; } 
		public Flowable m66876 ( Sexp exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if((exp=WfeHelper.wfeCheckExpression(exp))!=null) return z166875((Compound)exp,cframe,env,globals);
			 else return KStream.theEmptyStream;
		} 
		/// <summary>
		/// A nil list fails. Otherwise the first element goes to m66870, and every frame it yields
		/// continues with the rest through call label 1.
		/// </summary>
		public Flowable z166875 ( Compound exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if(exp!=Compound.nil){
				Flowable map=m66870(exp.car,cframe,env,globals);
				com_ms_dxmedia_Bbox2Bvr localThis=this;return map.flatmap(new GenericInternalFunction(localThis, 1, exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Binds m66728 to a SegmentAtom over the whole remaining list, so any number of trailing
		/// elements, including none, is accepted.
		/// </summary>
		public Flowable z166869 ( Compound exp  , Frame cframe  , Environment env  , Globals globals  ) { return m66874(exp,exp,
		cframe,env,globals); } 
		public Flowable m66874 ( Compound exp  , Compound iseg  , Frame cframe  , Environment env  , Globals globals  ) { return cframe=
		cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728,(Flowable)new 
		SegmentAtom(exp,Compound.nil))); } 
		/// <summary>
		/// Both outcomes are merged into one stream by interleave. The check against z166721 runs
		/// at once, while the one against m66722 is deferred in a GenericPromise that is evaluated
		/// through call label 0.
		/// </summary>
		public Flowable m66870 ( Sexp exp  , Frame cframe  , Environment env  , Globals globals  ) { Frame result=cframe;Flowable
		 tmp=null;tmp=m66872(exp,cframe,env,globals);com_ms_dxmedia_Bbox2Bvr localThis=this;return tmp.interleave(new GenericPromise(
		localThis, 0, exp,result,env,globals)); } 
		/// <summary>
		/// Succeeds with the frame unchanged when exp equals m66722, either bare or as the inner
		/// expression of a typed expression; otherwise it returns the empty stream.
		/// </summary>
		public Flowable z166873 ( Sexp exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
			 if(!exp.typedExpressionp()
			 ||!exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
				return KStream.theEmptyStream;
			return cframe;
		} 
		/// <summary>
		/// Matches z166721 by the same bare-or-typed rule as z166873.
		/// </summary>
		public Flowable m66872 ( Sexp exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
			 if(!exp.typedExpressionp()
			 ||!exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
				return KStream.theEmptyStream;
			return cframe;
		} 
		public Flowable m66866 ( Sexp expr  , Frame cframe  , Environment env  , Globals globals  ) { return cframe; } 
		/// <summary>
		/// Label 0 resumes the deferred check with the saved expression, frame, environment and
		/// globals. Label 1 continues the list match with the saved remainder, taking the incoming
		/// frame from arg. Other labels return null.
		/// </summary>
		public override Flowable call ( int label  , object[] state  , Sexp arg  ) { switch(label)
		 {
			case 0: return z166873((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			case 1: return z166869((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		 } 
		 return null; }
	}
}
