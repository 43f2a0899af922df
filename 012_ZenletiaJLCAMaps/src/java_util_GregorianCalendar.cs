/*
 * Handles a call by applying the closure bound to xxxx.m55806 to a fixed argument list. apply
 * binds args under m55802 via MUtils.mmpat. OnSuccess reads the head of that value, but neither
 * matcher inspects it, because MatchDefault and MatchFallback both return the frame passed in. The
 * first branch wins whenever MatchDefault's result differs from theEmptyStream; MatchFallback,
 * which answers Compound.nil, is reached only otherwise.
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
	public  class java_util_GregorianCalendar : ClosureAtom {
		public   java_util_GregorianCalendar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) { 
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment retVal__ = null;
			 
			retVal__ = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, env);
			return OnSuccess(retVal__, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable /*BasicMethod*/ OnSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream__= null;
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=PairFrame.nil ;
			 // MatchDefault is passed PairFrame.nil directly rather than frame; here the two hold
			 // the same value.
			 if ((stream__ = MatchDefault(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream) 
			   {
			 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream__.getHead());
			 // The argument list comes from calling cross on the constant xxxxx.z156447 (held in
			 // xxxxx, not xxxx) with Compound.consFunc and Compound.nil. The result does not
			 // depend on args, because the adjoined frame carries only what PairFrame.nil carries.
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55806).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxxx.z156447).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			  } 
			    else if ((stream__ = MatchFallback(head,frame,env,globals)) != KStream.theEmptyStream) 
			   {
			 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream__.getHead());
			 return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			  } 
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Never reads expr and returns its frame argument untouched; here that argument is the
		/// PairFrame.nil held in frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 return cframe;
		}
		/// <summary>
		/// Never reads expr and returns cframe as is, so whether it matches depends only on the
		/// frame the caller supplies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 return cframe;
		}
	}
	
}
