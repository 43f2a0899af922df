/*
 * Implements a callable closure atom that rewrites one argument by pattern matching. apply matches
 * the incoming argument list against a stored pattern, and m65634 then tries three matchers on the
 * bound value in a fixed order. The first matcher that yields something other than the empty
 * stream has its frame of bindings adjoined to the environment, and its branch builds the result
 * by applying closures looked up there. The matchers are chained: z165639 checks a functor and
 * hands its arguments to m65638, which matches the first argument with z165637 and resumes on the
 * rest through a GenericInternalFunction continuation that call routes to z165635. If no matcher
 * succeeds, Globals.FALSE is returned.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace  Zenletia.JLCA.Maps 
{
	/// <summary>
	/// The env used in apply is not declared here; it comes from the base class, which receives it
	/// through the constructor.
	/// </summary>
	public class com_ms_dll_DllLib_ptrToString:ClosureAtom
	{
		public com_ms_dll_DllLib_ptrToString(Environment env):base(env)
		{
			
		}

		/// <summary>
		/// Matches args against the pattern m64544 using the closure's environment, then passes the
		/// resulting environment on; exp is not used.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment  dont_look_mommy__pattern_var_vars = null;
			
			dont_look_mommy__pattern_var_vars = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544,args,env);
			
			return  m65634((Environment)dont_look_mommy__pattern_var_vars,globals);
		}

		public Flowable m65634(Environment env,Globals globals)
		{
			// Only the head of the value bound to the pattern variable is examined by the matchers
			// below.
			Sexp  dont_look_mommy__pattern_var_ptr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
			
			Flowable  dont_look_mommy__ICFG2_result = null;
			// Matching starts from a frame with no bindings.
			Frame  dont_look_mommy__empty_frame = PairFrame.nil;
			// Branch order matters: the two-level functor pattern is tried first, then the
			// one-argument functor, then m65642.
			if (( dont_look_mommy__ICFG2_result = z165639( dont_look_mommy__pattern_var_ptr, dont_look_mommy__empty_frame,env,globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes z164573, m64556 and m64626 visible, so the lookups in
				// the expression below resolve to the matched parts.
				env = env.adjoin(( Frame) dont_look_mommy__ICFG2_result.getHead());
				// The nested applications are evaluated innermost first, and null is passed as exp
				// to each. Every argument list is built with cross(Compound.consFunc, ...) and
				// ends in Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m13416).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(( ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil)), null,globals);
			}
			else if (( dont_look_mommy__ICFG2_result = z165641( dont_look_mommy__pattern_var_ptr, dont_look_mommy__empty_frame,env,globals)) != KStream.theEmptyStream)
			{
				// On this path only m64626 is bound, taken from the single argument accepted by
				// m65640.
				env = env.adjoin(( Frame) dont_look_mommy__ICFG2_result.getHead());
				// The argument list starts with Globals.TRUE. The MUtils.theexecuting call
				// receives a list holding m64664 together with the bound m64626 value.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64584).apply(( Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164585).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64586).apply(( Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64660).apply(( Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m13416).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(( Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply( MUtils.theexecuting(new Compound(( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664), Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626)).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(( ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Compound.nil))), null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(( ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m2582).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Compound.nil))))), null,globals);
			}
			else if (( dont_look_mommy__ICFG2_result = m65642( dont_look_mommy__pattern_var_ptr, PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// m65642 returns the frame it was given, so this branch adds no bindings of its
				// own before yielding Compound.nil.
				env = env.adjoin(( Frame) dont_look_mommy__ICFG2_result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
			
		}
		 /// <summary>
		 /// Ignores expr and returns cframe as the match result.
		 /// </summary>
		 public Flowable m65642(Sexp expr,Frame cframe, Environment env, Globals globals) 
		{
			return cframe;
		}



		 /// <summary>
		 /// Accepts a compound whose functor is z164583 and forwards its argument list to m65640;
		 /// anything else gives the empty stream.
		 /// </summary>
		 public Flowable z165641(Sexp exp,Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
			                     return m65640(((Compound) exp).cdr,cframe,env,globals);
			                    else
			                     return KStream.theEmptyStream;
			
		}
		 /// <summary>
		 /// Requires exactly one argument. For (f a) the list is (a), so a is bound to m64626; zero
		 /// arguments, or two or more, fail.
		 /// </summary>
		 public Flowable m65640(Compound exp,Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			                    {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, (Flowable) exp.car));
			return cframe;
			}
			                     else
			                     return KStream.theEmptyStream;
			
		}





		 /// <summary>
		 /// Accepts functor z164561 and passes the argument list to m65638.
		 /// </summary>
		 public Flowable z165639(Sexp exp,Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
			                     return m65638(((Compound) exp).cdr,cframe,env,globals);
			                    else
			                     return KStream.theEmptyStream;
			
		}
		 /// <summary>
		 /// Requires at least one argument. The first is matched by z165637, and the rest, together
		 /// with env and globals, are stored as label-0 state so that each resulting frame reaches
		 /// z165635 through call.
		 /// </summary>
		 public Flowable m65638(Compound exp,Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil)
			                    {
			Flowable result = z165637(exp.car, cframe, env, globals);
			com_ms_dll_DllLib_ptrToString self = this;
			return result.flatmap(new GenericInternalFunction((DelayedCallInterface)self, 0, new Object[] { exp.cdr, env, globals }));
			}
			                     else
			                     return KStream.theEmptyStream;
			
		}




		 /// <summary>
		 /// The remaining arguments must be exactly one element, bound to m64626 in the frame from
		 /// the first match. Example: for (g(x y) b), z165637 binds x and y, then b is bound here;
		 /// for (g(x y) b c) the result is the empty stream.
		 /// </summary>
		 public Flowable z165635(Compound exp,Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			                    {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, (Flowable) exp.car));
			return cframe;
			}
			                     else
			                     return KStream.theEmptyStream;
			
		}
		 /// <summary>
		 /// Accepts functor m64576 and passes its arguments to m65636.
		 /// </summary>
		 public Flowable z165637(Sexp exp,Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
			                     return m65636(((Compound) exp).cdr,cframe,env,globals);
			                    else
			                     return KStream.theEmptyStream;
			
		}
		 /// <summary>
		 /// Requires exactly two arguments. For (x y), x is bound to z164573 and y to m64556; any
		 /// other count fails.
		 /// </summary>
		 public Flowable m65636(Compound exp,Frame cframe, Environment env, Globals globals) 
		{
			if (exp.Length() == 2)
			{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
			}
			                    else
			                     return KStream.theEmptyStream;
			
		}





		/// <summary>
		/// Dispatch target for GenericInternalFunction. Label 0 resumes the match begun in m65638,
		/// with state holding the remaining args, env and globals, and arg as the frame; any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg)
		{
			Flowable value=null;
			switch (label)
    		{
				case 0: value = z165635((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); 
									break;
				default: break;
			}
			return value;
		}
	}
}
