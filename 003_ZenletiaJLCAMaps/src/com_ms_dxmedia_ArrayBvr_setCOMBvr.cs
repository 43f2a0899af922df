/*
 * Decides what to return for an argument list by matching its first element against three patterns
 * tried in order. apply binds the arguments to pattern variable z166705, and m66852 runs the
 * clauses. Each clause is a chain of matcher methods that pass a Frame of bindings forward and
 * signal failure by returning KStream.theEmptyStream. The first clause matches a compound with
 * functor m66754 whose first argument is an m66778 pair. The second matches a functor-z166783
 * compound with one argument, and the third ignores its input.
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
	public class com_ms_dxmedia_ArrayBvr_setCOMBvr:system.ClosureAtom
	{
		public com_ms_dxmedia_ArrayBvr_setCOMBvr(Environment env):base(env){}
		/// <summary>
		/// The Environment built by mmpat is the only state handed on; m66852 re-reads the matched
		/// value from it under the same z166705 key.
		/// </summary>
		public override Flowable apply ( Compound args  , Flowable exp  , Globals globals  ) { 
			Environment match =(Environment)null;
			match=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705,args,env);
			return m66852(match,globals);
		} 
		/// <summary>
		/// Each clause starts from the empty PairFrame.nil, so bindings from a failed clause never
		/// leak into the next. Only the first frame of a successful stream is adjoined, so any
		/// further alternative matches are dropped.
		/// </summary>
		public Flowable m66852 ( Environment env  , Globals globals  ) { 
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable result=(Flowable)null;
			Frame val=PairFrame.nil;
			// First clause: once its bindings are adjoined, the value bound to z166709 is returned
			// as is.
			if((result=z166857(head,val,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
			}
			else if((result=z166859(head,val,env,globals))!=KStream.theEmptyStream){
				// Second clause: the value of m66784 is applied with an empty argument list and no
				// expression.
				env=env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil
				,(Flowable)null,globals);
			}
			else if((result=m66860(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				// m66860 returns the frame it is given without looking at the head, so this
				// branch's result does not depend on the input.
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		} 
		public Flowable m66860 ( Sexp expr  , Frame cframe  , Environment env  , Globals globals  ) { return cframe; } 
		/// <summary>
		/// wfeFunctorCheckExpression yields the compound only when its functor is z166783;
		/// otherwise the match fails. The argument list after the functor is then checked by
		/// m66858.
		/// </summary>
		public Flowable z166859 ( Sexp exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null) return m66858((Compound)exp
			.cdr,cframe,env,globals); else return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Accepts exactly one argument. For (f a), z166743 is bound to a; an empty list or (a b)
		/// yields the empty stream.
		/// </summary>
		public Flowable m66858 ( Compound exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if(exp!=Compound.nil){
				if(exp.cdr==Compound.nil){
					cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743,
					(Flowable)exp.car));
					return cframe;
				}
				else return KStream.theEmptyStream;
			}
			else return KStream.theEmptyStream;
		} 
		public Flowable z166857 ( Sexp exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)
			 return m66856((Compound)exp.cdr,cframe,env,globals); else return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Matches the first argument with z166855. For every frame that yields, the rest of the
		/// list goes through call label 0, and flatmap merges the resulting streams.
		/// </summary>
		public Flowable m66856 ( Compound exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if(exp!=Compound.nil){
				Flowable map=z166855(exp.car,cframe,env,globals);
				com_ms_dxmedia_ArrayBvr_setCOMBvr localThis=this;return map.flatmap(new GenericInternalFunction(localThis, 0, exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		} 
		/// <summary>
		/// The same single-element rule as m66858, but here it adds z166743 to the frame produced
		/// by the first argument's match.
		/// </summary>
		public Flowable z166853 ( Compound exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if(exp!=Compound.nil){
				if(exp.cdr==Compound.nil){
					cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743,
					(Flowable)exp.car));
					return cframe;
				}
				else return KStream.theEmptyStream;
			}
			else return KStream.theEmptyStream;
		} 
		public Flowable z166855 ( Sexp exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)
			 return m66854((Compound)exp.cdr,cframe,env,globals); else return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Needs exactly two elements. For (x y), z166775 is bound to x and z166751 to y; a list of
		/// one or three elements fails.
		/// </summary>
		public Flowable m66854 ( Compound exp  , Frame cframe  , Environment env  , Globals globals  ) { 
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,
				(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,
				(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Continuation for the GenericInternalFunction built in m66856. state holds the remaining
		/// arguments, the environment and globals in that order, and arg is the frame from the
		/// previous match. Any other label returns null.
		/// </summary>
		public override Flowable call ( int label  , object[] state  , Sexp arg  ) { switch(label)
		 {
			case 0: return z166853((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		 } 
		 return null; }
	}
}
