/*
 * Answers a call by matching the head of the value bound to xxxx.m55802 against three patterns in
 * order. apply binds args through MUtils.mmpat, and OnSuccess tries MatchWrapped, then
 * MatchEmptyCall, then MatchAny, adjoining the frame from the first success to the environment. A
 * wrapped pair yields the value of m56060, and an empty call applies the closure bound to z155859
 * with no arguments. Any other head yields Compound.nil.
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
	public  class java_util_EventObject_toString : ClosureAtom {
		public   java_util_EventObject_toString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) { 
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment retVal__ = null;
			 
			// The environment returned here is the one OnSuccess searches for m55802; args are not
			// inspected before this point.
			retVal__ = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, env);
			return OnSuccess(retVal__, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable /*BasicMethod*/ OnSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream__= null;
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=PairFrame.nil ;
			 // Order matters: a head that fits the wrapped pattern is never treated as an empty
			 // call, and MatchAny, which accepts anything, has to come last.
			 if ((stream__ = MatchWrapped(head,frame,env,globals)) != KStream.theEmptyStream) 
			   {
			 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream__.getHead());
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			  } 
			    else if ((stream__ = MatchEmptyCall(head,frame,env,globals)) != KStream.theEmptyStream) 
			   {
			 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream__.getHead());
			 // Looks up xxxx.z155859 in the extended environment and applies it with the empty
			 // compound as its argument list and a null exp, then returns that application's
			 // result directly.
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155859).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			  } 
			    else if ((stream__ = MatchAny(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream) 
			   {
			 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream__.getHead());
			 return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			  } 
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Accepts a head whose functor is xxxx.m55836, then requires that head to carry no
			// arguments at all.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55836)) != null) return MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Adds no bindings; the frame passes through unchanged, so the caller's adjoin only
			// signals the match.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Requires the functor xxxx.z155823 followed by exactly one argument, and that
			// argument must itself be a pair form; a head with that functor and two arguments
			// fails.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155823)) != null) return MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// The ternary rejects both an empty list and a list longer than one before the lone
			// element is matched.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
			  : false ) return MatchPair(exp.car, cframe, env, globals);
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null) return BindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			 return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Exactly two arguments are required: the first is bound to z155815 and the second to
			// m55816. Example: (z155819 a b) inside the wrapper yields a frame with both bindings.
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
		/// Never reads expr and returns the frame it was given, so any head matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 return cframe;
		}
	}
	
}
