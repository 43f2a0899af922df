/*
 * Implements a callable closure that matches its arguments against a pattern, takes the head of
 * the bound value and tries four clauses in order, returning the result of the first that matches.
 * The first three clauses need a compound whose functor is m66754. Two of them take exactly two
 * arguments and add a guard run through the function bound to m66744, and one takes exactly one
 * argument. Each matcher returns either a frame of new bindings or KStream.theEmptyStream, and a
 * successful frame is adjoined to the environment before the clause body runs. Guards that yield
 * several results are filtered lazily through call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {
public class com_ms_dxmedia_ArrayBvr_ArrayBvr:ClosureAtom {

	public com_ms_dxmedia_ArrayBvr_ArrayBvr(Environment env):base(env){}

	/// <summary>
	/// Binds the incoming args to the pattern z166705 in the closure's environment through
	/// MUtils.mmpat, then dispatches on the bound value.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals){
		Environment e=null;
		e=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705,args,env);
		return m66742(e,globals);
	}

	public Flowable m66742(Environment env,Globals globals){
		// Only the head of the value bound to z166705 is examined by the clauses.
		Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
		Flowable res=null;
		// Every clause starts from the empty frame PairFrame.nil, so bindings made by a clause
		// that failed part-way are never seen by the next one.
		Frame cframe=PairFrame.nil;
		// Order matters: clauses 1 and 2 accept the same two-argument form and differ only in
		// their guard, so the first guard that succeeds decides.
		if((res=z166753(expr,cframe,env,globals))!=KStream.theEmptyStream){
			env=env.adjoin((Frame)res.getHead());
			// The result is whatever z166709 resolves to once the match frame has been adjoined.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
		}//if
		if((res=m66762(expr,cframe,env,globals))!=KStream.theEmptyStream){
			env=env.adjoin((Frame)res.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
		}//if
		if((res=m66764(expr,cframe,env,globals))!=KStream.theEmptyStream){
			env=env.adjoin((Frame)res.getHead());
			// Calls z166767 and m66768 with no arguments, passes the pair of their results to
			// m66766, and hands that result to z166765 as a one-element list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166765).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166767).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
		}//if
		// The last clause never inspects expr, because z166769 just returns the frame it was
		// given.
		if((res=z166769(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
			env=env.adjoin((Frame)res.getHead());
			return Compound.nil;
		}//if
		// Globals.FALSE signals that no clause produced a match.
		return Globals.FALSE;
	}

	public Flowable z166769(Sexp expr,Frame cframe,Environment env,Globals globals){
		return cframe;
	}

	public Flowable m66764(Sexp exp,Frame cframe,Environment env,Globals globals){
		// Succeeds only for a compound headed by functor m66754; the functor is dropped and only
		// its argument list (cdr) is matched further.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null){
			return z166763(((Compound)exp).cdr,cframe,env,globals);
		}//if
		return KStream.theEmptyStream;
	}

	public Flowable z166763(Compound exp,Frame cframe,Environment env,Globals globals){
		// Accepts exactly one argument: the list (a) binds z166751 to a, while an empty list or (a
		// b) gives the empty stream.
		if(exp!=Compound.nil&&exp.cdr==Compound.nil){
			//$or1
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
			return cframe;
		}//if
		return KStream.theEmptyStream;
	}

	public Flowable m66762(Sexp exp,Frame cframe,Environment env,Globals globals){
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null){
			return z166761(((Compound)exp).cdr,cframe,env,globals);
		}//if
		return KStream.theEmptyStream;
	}

	public Flowable z166761(Compound exp,Frame cframe,Environment env,Globals globals){
		// The first argument is bound to z166751 whatever its shape.
		if(exp!=Compound.nil){
			//$or1
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
			exp=exp.cdr;
		}//if
		else{
			return KStream.theEmptyStream;
		}//else

		// The rest must hold exactly one element, so the whole form takes exactly two arguments;
		// (a) and (a b c) both fail.
		if(exp!=Compound.nil&&exp.cdr==Compound.nil){
			//$and1
			return m66760(m66758(exp.car,cframe,env,globals),env,globals);
		}//if
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Filters a match through the clause 2 guard. An empty match stays empty, and a single guard
	/// result keeps the frame unless it is Globals.FALSE. A stream of several results is flatmapped
	/// through call with label 1, which yields the frame once for each non-FALSE result.
	/// </summary>
	public Flowable m66760(Flowable matchresult,Environment env,Globals globals){
		if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}//if
		else{
			Flowable res=null;
			// The guard runs with the match bindings visible, because the frame is adjoined to env
			// first.
			res=z166757(env.adjoin((Frame)matchresult),globals);
			if(res==KStream.theEmptyStream){res=KStream.theEmptyStream;}//if
			else if(res.isSingletonStream()){
				if(res!=Globals.FALSE){res=matchresult;}//if
				else{res=KStream.theEmptyStream;}//else
			}//else if
			else{
				//$lam3
				res=res.flatmap(new GenericInternalFunction(this,1,new object[]{matchresult}));
			}//else
			return res;
		}//else
	}

	public Flowable z166757(Environment env,Globals globals){
		// Clause 2 guard: calls m66744 with the value of z166743 and the result of z166755 applied
		// to (z166745 applied to (m66756), m392).
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166755).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66756.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m392.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	}

	public Flowable m66758(Sexp exp,Frame cframe,Environment env,Globals globals){
		// Binds the whole second argument without further matching, so this step cannot fail.
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743,(Flowable)exp));
		return cframe;
	}

	public Flowable z166753(Sexp exp,Frame cframe,Environment env,Globals globals){
		// Clause 1 matcher, using the same functor test as clauses 2 and 3.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null){
			return m66752(((Compound)exp).cdr,cframe,env,globals);
		}//if
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Same two-argument shape check as z166761, but it feeds the clause 1 guard.
	/// </summary>
	public Flowable m66752(Compound exp,Frame cframe,Environment env,Globals globals){
		if(exp!=Compound.nil){
			//$or1
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
			exp=exp.cdr;
		}//if
		else{
			return KStream.theEmptyStream;
		}//else

		if(exp!=Compound.nil&&exp.cdr==Compound.nil){
			//$and1
			return m66750(m66748(exp.car,cframe,env,globals),env,globals);
		}//if
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Same filtering as m66760, but for clause 1, with label 0 in the multi-result case.
	/// </summary>
	public Flowable m66750(Flowable matchresult,Environment env,Globals globals){
		if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}//if
		else{
			Flowable res=null;
			res=z166747(env.adjoin((Frame)matchresult),globals);
			if(res==KStream.theEmptyStream){res=KStream.theEmptyStream;}//if
			else if(res.isSingletonStream()){
				if(res!=Globals.FALSE){res=matchresult;}//if
				else{res=KStream.theEmptyStream;}//else
			}//else if
			else{
				//$lam3
				res=res.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}));
			}//else
			return res;
		}//else
	}

	public Flowable z166747(Environment env,Globals globals){
		// Clause 1 guard: calls m66744 with the value of z166743 and the result of z166745 applied
		// to the one-element list (m66746).
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66746.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	}

	public Flowable m66748(Sexp exp,Frame cframe,Environment env,Globals globals){
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743,(Flowable)exp));
		return cframe;
	}

	/// <summary>
	/// Continuation for flatmapped guard results: label 0 comes from m66750 and label 1 from
	/// m66760. state[0] holds the match frame, which is returned for each non-FALSE guard value,
	/// while FALSE maps to the empty stream.
	/// </summary>
	public override Flowable call(int label,object[] state,Sexp arg){
		Flowable res=null;
		switch(label){
		case 0:{
			//$test0
			if(arg!=Globals.FALSE){res=((Flowable)state[0]);}//if
			else{ return KStream.theEmptyStream;}//else
			break;}
		case 1:{
			//$test0
			if(arg!=Globals.FALSE){res=((Flowable)state[0]);}//if
			else{ return KStream.theEmptyStream;}//else
			break;}
		}//switch
		return res;
	}
}//com_ms_dxmedia_ArrayBvr_ArrayBvr

}//namespace
