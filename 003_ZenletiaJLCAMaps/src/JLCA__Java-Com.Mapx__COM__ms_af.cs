/*
 * Rewrites a single argument expression by trying pattern rules in order, and both classes carry
 * the same rule set. apply binds the incoming arguments to a pattern variable, and EvaluateRules
 * reads the first value of that variable. It then tries the first rule, then the second, then a
 * fallback, and each attempt yields either a frame of bindings or the empty stream. The first
 * successful frame is adjoined to the environment, and the rule's result calls functions looked up
 * there by symbol. The first rule's argument walk resumes through flatmap and the call dispatcher
 * under label 0, so the state array built in MatchFirstRuleArgs must stay in step with the casts
 * in call.
 */
using Zenletia.JLCA;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx;



namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose captured environment goes to the base class; apply extends that environment
	/// with each call's bindings.
	/// </summary>
	public  class com_ms_com_Variant_putSafeArray:ClosureAtom
	{
		
		
		public com_ms_com_Variant_putSafeArray(Environment env):base(env)
		{
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment rho0 = null;
			// mmpat binds the argument list to the pattern symbol in an environment built from the
			// captured one, and EvaluateRules reads the call's arguments from it.
			rho0 = MUtils.mmpat(Symbols.m18968, args, env);
			return EvaluateRules(rho0, globals);
		}
		
		public  Flowable EvaluateRules(Environment env, Globals globals)
		{
			// Only the first value bound to the pattern symbol is matched, so every rule sees it
			// as one expression.
			Sexp arg0 = env.lookupVariable(Symbols.m18968).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Rules are tried in order, and a later rule runs only if every earlier one returned
			// the empty stream; only the head frame of a match is used.
			if ((res = MatchFirstRule(arg0, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				// Builds a two-element list: z119071 applied to a one-element list holding the
				// m19002 binding, then z119071 applied to a one-element list holding the z119007
				// binding. Each cross with consFunc onto nil forms one list, and the outer list is
				// the argument to m19444.
				return env.lookupVariable(Symbols.m19444).apply(env.lookupVariable(Symbols.z119071).apply(env.lookupVariable(Symbols.m19002).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z119071).apply(env.lookupVariable(Symbols.z119007).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else 
			{
				if ((res = MatchSecondRule(arg0, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) res.getHead());
					// Calls m19034 with an empty argument list.
					return env.lookupVariable(Symbols.m19034).apply(Compound.nil, null, globals);
				}
				else 
				{
					// The fallback gets a fresh empty frame and returns it unchanged, so it
					// succeeds unless that frame equals the empty stream.
					if ((res = MatchFallbackRule(arg0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) res.getHead());
						return Compound.nil;
					}
				}
			}
			// Reached only when no rule matched.
			return Globals.FALSE;
		}
		
		public  Flowable MatchFallbackRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public  Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless the expression has the z119033
			// functor; otherwise its result is treated as a Compound whose cdr holds the
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z119033)) != null)
			{
				return MatchSecondRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: (z119033 x) binds z119007 to x, while (z119033) or
			// (z119033 x y) gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z119007, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The first rule needs functor m19016, and its first argument must itself be an m19006
			// term.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m19016)) != null)
			{
				return MatchFirstRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from matching the first argument is handed to the
				// GenericInternalFunction, which calls back into call with label 0 and state {rest
				// of arguments, env, globals}. That order must match the casts in call.
				return MatchFirstRuleInner(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// After the inner term, exactly one more argument must remain; it is bound to z119007
			// on top of the frame from the inner match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z119007, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRuleInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m19006)) != null)
			{
				return MatchFirstRuleInnerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRuleInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted: (m19006 a b) binds m19002 to a and z119003 to b,
			// while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m19002, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z119003, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry for flatmap: label 0 resumes the first rule, with the frame produced
		/// so far passed as arg. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				
				case 0: 
					res = MatchFirstRuleRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return res;
		}
	}
	
	
	/// <summary>
	/// Its methods match the class above line for line, so it accepts the same shapes and builds
	/// the same results.
	/// </summary>
	public  class com_ms_com_Variant_putSafeArrayRef:ClosureAtom
	{
		
		
		public com_ms_com_Variant_putSafeArrayRef(Environment env):base(env)
		{
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment rho0 = null;
			rho0 = MUtils.mmpat(Symbols.m18968, args, env);
			return EvaluateRules(rho0, globals);
		}
		
		public  Flowable EvaluateRules(Environment env, Globals globals)
		{
			Sexp arg0 = env.lookupVariable(Symbols.m18968).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ((res = MatchFirstRule(arg0, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				// Same two-element list built from the m19002 and z119007 bindings, passed to
				// m19444.
				return env.lookupVariable(Symbols.m19444).apply(env.lookupVariable(Symbols.z119071).apply(env.lookupVariable(Symbols.m19002).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z119071).apply(env.lookupVariable(Symbols.z119007).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else 
			{
				if ((res = MatchSecondRule(arg0, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) res.getHead());
					return env.lookupVariable(Symbols.m19034).apply(Compound.nil, null, globals);
				}
				else 
				{
					// As above, the fallback returns the empty frame unchanged and the call yields
					// an empty list.
					if ((res = MatchFallbackRule(arg0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) res.getHead());
						return Compound.nil;
					}
				}
			}
			return Globals.FALSE;
		}
		
		public  Flowable MatchFallbackRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public  Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z119033)) != null)
			{
				return MatchSecondRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z119007, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m19016)) != null)
			{
				return MatchFirstRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The function is built with this, so label 0 dispatches to this class's own call
				// method.
				return MatchFirstRuleInner(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z119007, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRuleInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m19006)) != null)
			{
				return MatchFirstRuleInnerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstRuleInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m19002, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z119003, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only label 0 is handled; the state layout must follow what MatchFirstRuleArgs packs.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				
				case 0: 
					res = MatchFirstRuleRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return res;
		}
	}
}
