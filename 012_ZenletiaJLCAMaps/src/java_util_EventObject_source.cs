/*
 * Matches the first element of the value bound to xxxx.m55802 against three patterns in a fixed
 * order, and the first pattern that succeeds picks the result. apply binds the incoming args
 * through MUtils.mmpat and passes the resulting environment to OnSuccess. Each Match method
 * returns either KStream.theEmptyStream for no match, or a stream whose head is a Frame of new
 * bindings; OnSuccess adjoins that frame before it reads the result. The wrapped pattern defers
 * its last step through flatmap and a GenericInternalFunction, so the label and state layout in
 * call must agree with what MatchWrappedArguments packs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// Declares no fields of its own; it reads the environment given to the base constructor and
	/// the environment that apply builds on each call.
	/// </summary>
	public  class java_util_EventObject_source : ClosureAtom {
		public   java_util_EventObject_source(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) { 
		}

		/// <summary>
		/// exp is never read; only args and the closure's env reach mmpat, which yields the
		/// environment that OnSuccess then queries for m55802.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment retVal__ = null;
			 
			retVal__ = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, env);
			return OnSuccess(retVal__, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable /*BasicMethod*/ OnSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 // Only the head of the bound value is matched, so every branch ignores any later
			 // elements.
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream__= null;
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=PairFrame.nil ;
			 // A head with the functor xxxx.z155819 and two arguments a and b matches here,
			 // binding z155815 to a and m55816 to b, so it never reaches the wrapped test below.
			 if ((stream__ = MatchPair(head,frame,env,globals)) != KStream.theEmptyStream) 
			   {
			 // The head of the match stream is the frame of bindings; adjoining it before the
			 // lookup is what lets the next line see them when it reads whatever m56060 is bound
			 // to.
			 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream__.getHead());
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			  } 
			    else if ((stream__ = MatchWrapped(head,frame,env,globals)) != KStream.theEmptyStream) 
			   {
			 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream__.getHead());
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			  } 
			    else if ((stream__ = MatchAny(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream) 
			   {
			 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream__.getHead());
			 return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			  } 
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Never reads expr and returns the frame it was given as its match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 return cframe;
		}
		/// <summary>
		/// Accepts a head built with the functor xxxx.z156125 and matches its argument list; any
		/// other head gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z156125))) != null) return MatchWrappedArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			 return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument. The first argument must fit the inner pair pattern, and the
		/// remaining arguments are then handed to BindSingleRest through flatmap. Example: for
		/// arguments ((z155819 a b) c), the inner match binds a and b, and the list (c) is left for
		/// BindSingleRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream__= MatchInnerPair(exp.car, cframe, env, globals);
			 java_util_EventObject_source obj=this;
			 int id=0;
			 // The slots hold the rest of the arguments, then the environment, then globals; call
			 // casts state[0], state[1] and state[2] in exactly that order, and id 0 selects its
			 // BindSingleRest case.
			 object[] args=new object[3];
			args[0]=exp.cdr;
			args[1]=env;
			args[2]=globals;
			 return stream__.flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)obj,id,args));}
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Succeeds only when exp has exactly one element and binds xxxx.m56122 to it; an empty
			// list, or a list of two or more, gives theEmptyStream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
			  : false ) {
				 cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56122,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			 return cframe;
			} 
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Uses the same shape check as MatchPair, with the functor xxxx.z155819, but delegates
			// to BindInnerPair.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null) return BindInnerPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Exactly two arguments are required. Each addBinding result feeds the next, so the
			// frame that is returned holds z155815 for the first argument and m55816 for the
			// second.
			if (exp.Length()==2)
			 {
				 cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				 exp=exp.cdr;
				cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			 return cframe;
			  } 
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null) return BindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Uses the same two-argument rule as BindInnerPair; with three arguments, for example,
			// Length() is 3 and the pattern fails with theEmptyStream.
			if (exp.Length()==2)
			 {
				 cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				 exp=exp.cdr;
				cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			 return cframe;
			  } 
			 return KStream.theEmptyStream;
		}
		/// <summary>
		/// Serves as the dispatch point for deferred steps. Label 0 runs BindSingleRest, with arg
		/// cast to the frame from the earlier inner match; any other label leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {


			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label){

			    case (0):

			     result = BindSingleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			     break;



			}

			return result;
		}
	}
	
}
