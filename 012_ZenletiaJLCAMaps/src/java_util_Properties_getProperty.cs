/*
 * Implements a callable closure that matches its argument list against the pattern xxxx.z158819
 * and then tries five clauses in a fixed order on the resulting expression. It returns the first
 * matching clause's result, or Globals.FALSE. Each clause is a matcher pair. An outer method
 * checks the functor, and an inner one checks the arity and adds Bindings to a Frame, returning
 * KStream.theEmptyStream on failure. A successful Frame is adjoined to the environment so the
 * clause body can look up those names. Continuations made with GenericInternalFunction and
 * ifinternalfunction re-enter this object through call and ifmethod by integer label.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using System;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx;

namespace Zenletia.JLCA.Maps {
	public  class java_util_Properties_getProperty: ClosureAtom
	{
		public java_util_Properties_getProperty (Environment env): base (env){}
		public override Flowable  apply(Compound args,Flowable exp,Globals globals)
		{
			Environment rslt = null;
			// MUtils.mmpat matches args against the pattern under xxxx.z158819, and the cast
			// assumes it yields an Environment. z159321 reads the matched value back under that
			// same name.
			rslt = (Environment)MUtils.mmpat(xxxx.z158819,args,env);
			Flowable ret = z159321 (rslt,globals);
			return ret;
		}
		public Flowable  z159321(Environment  env,Globals  globals )
		{
			// Only the head of the bound value is dispatched on, and each test starts from an
			// empty PairFrame.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(xxxx.z158819).getHead();
		
			Flowable tmp = null;
			Frame cframe = PairFrame.nil;
			// First clause: a z158839 form whose first argument is a two-argument z158835 form,
			// followed by exactly two more arguments. Only the first Frame of the match stream is
			// used. It cannot overlap the third clause, which requires exactly one further
			// argument.
			if ((tmp = m59326 (expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmp.getHead());
				return z159327(env , globals);
			}
			
			// Second clause: a z158847 form with exactly two arguments, bound as m58916 and
			// z158917. The result is m58848 called with an empty argument list.
			if ((tmp = z159337 (expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmp.getHead());
				return env.lookupVariable(xxxx.m58848).apply(Compound.nil,null,globals);
			}
			
			// Third clause: the first clause's shape, but with one further argument bound as
			// m58836. The body passes z159343 a two-element list of m58844 applied to z158831 and
			// m58844 applied to m58836. The lists are built by crossing with Compound.consFunc
			// onto Compound.nil.
			if ((tmp = m59342 (expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmp.getHead());
				return env.lookupVariable(xxxx.z159343).apply(env.lookupVariable(xxxx.m58844)
						.apply(env.lookupVariable(xxxx.z158831).cross
										(Compound.consFunc,Compound.nil),null,globals)
						.cross(Compound.consFunc,env.lookupVariable(xxxx.m58844)
								.apply(env.lookupVariable(xxxx.m58836).cross
										(Compound.consFunc,Compound.nil),null,globals)
								.cross(Compound.consFunc,Compound.nil)),null,globals);
			}
			
			// Fourth clause: a z158847 form with a single argument. It returns the same m58848
			// call as the second clause, and the m58836 binding goes unused.
			if ((tmp = z159345 (expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmp.getHead());
				return env.lookupVariable(xxxx.m58848).apply(Compound.nil,null,globals);
			}
			
			// Last clause: m59346 ignores the expression and returns the frame it is given, so it
			// binds nothing and must stay after the shape-testing clauses. Globals.FALSE is
			// reached only if that frame compares equal to the empty stream.
			if ((tmp = m59346 (expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmp.getHead());
				return Compound.nil;
			}
			
			return Globals.FALSE;
		}
		
		
		public Flowable m59346(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Frame cframe,Environment env,Globals globals )
		{
			return cframe;
		
		}
		
		public Flowable z159345(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
		
			if ((exp = WfeHelper.wfeFunctorCheckExpression 
					(exp,xxxx.z158847)) != null)
				return m59344(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly one element; an empty list or a longer one yields the
		/// empty stream.
		/// </summary>
		public Flowable m59344(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m58836,(Flowable)exp.car));
				return cframe;
			
			}
			return KStream.theEmptyStream;
		}
		
		
		public Flowable m59342(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
		
			if ((exp = WfeHelper.wfeFunctorCheckExpression 
					(exp,xxxx.z158839)) != null)
				return z159341(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must match m59340. Each resulting Frame is passed through flatmap to
		/// label 3 (m59338) together with the remaining arguments. The state array order {cdr, env,
		/// globals} must match what call unpacks.
		/// </summary>
		public Flowable z159341(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil )
			{
				return m59340(exp.car,cframe,env,globals)
						.flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m59338(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m58836,(Flowable)exp.car));
				return cframe;
			
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m59340(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression 
					(exp,xxxx.z158835)) != null)
				return z159339(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds positionally: for (z158835 A B), A goes to z158831 and B to m58832. Any other
		/// length fails.
		/// </summary>
		public Flowable z159339(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z158831,(Flowable)exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(xxxx.m58832,(Flowable)exp.car));
				exp = exp.cdr;
				
				return cframe;
			
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable z159337(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
		
			if ((exp = WfeHelper.wfeFunctorCheckExpression 
					(exp,xxxx.z158847)) != null)
				return m59336(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For (z158847 A B), A is bound to m58916 and B to z158917; any other length fails.
		/// </summary>
		public Flowable m59336(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m58916,(Flowable)exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(xxxx.z158917,(Flowable)exp.car));
				exp = exp.cdr;
				
				return cframe;
			
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of the first clause. z159331 is applied to the z158831 value, and each result is
		/// filtered by label 2 (z159329) and then by an ifinternalfunction choosing between
		/// ifmethod labels 124 and 123. That stream is wrapped in a one-element list and passed to
		/// z158841. forceAllSolutions evaluates it fully before the result is built, so any
		/// exception from z159329 or m59330 surfaces here.
		/// </summary>
		public Flowable z159327(Environment env, Globals globals)
		{
			
			
			Flowable p = env.lookupVariable(xxxx.z158841);
			Flowable c = env.lookupVariable(xxxx.z159331)
					.apply(env.lookupVariable(xxxx.z158831).cross(Compound.consFunc,Compound.nil),null,globals);
			c = p.apply(c.flatmap(new GenericInternalFunction(this,2,new object[]{env,globals}))
					.flatmap(new ifinternalfunction(124,123,this,env,globals))
					.cross(Compound.consFunc,Compound.nil),null,globals);
			c.forceAllSolutions();
			// Applies m59332 to three arguments. The first is m58842 of [z159333(m59334(m58844
			// z158831, m58844 m58916), z159335())]. The second is m58844 of z158917, and the third
			// is the same m59334 call again, which is therefore evaluated twice.
			return env.lookupVariable(xxxx.m59332).apply
					(env.lookupVariable(xxxx.m58842).apply
							(env.lookupVariable(xxxx.z159333).apply(
		
									env.lookupVariable(xxxx.m59334)
											.apply(env.lookupVariable(xxxx.m58844)
													.apply(env.lookupVariable(xxxx.z158831).cross
															(Compound.consFunc,Compound.nil),null,globals)
													.cross(Compound.consFunc,env.lookupVariable(xxxx.m58844)
															.apply(env.lookupVariable(xxxx.m58916).cross
																	(Compound.consFunc,Compound.nil),null,globals)
															.cross(Compound.consFunc,Compound.nil))
											,null,globals)
											.cross(Compound.consFunc,env.lookupVariable(xxxx.z159335)
													.apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))
									,null,globals)
									.cross(Compound.consFunc,Compound.nil)
							,null,globals)
							.cross(Compound.consFunc,env.lookupVariable(xxxx.m58844)
									.apply(env.lookupVariable(xxxx.z158917).cross
											(Compound.consFunc,Compound.nil),null,globals)
									.cross(Compound.consFunc,env.lookupVariable(xxxx.m59334)
											.apply(env.lookupVariable(xxxx.m58844)
													.apply(env.lookupVariable(xxxx.z158831).cross
															(Compound.consFunc,Compound.nil),null,globals)
													.cross(Compound.consFunc,env.lookupVariable(xxxx.m58844)
															.apply(env.lookupVariable(xxxx.m58916).cross
																	(Compound.consFunc,Compound.nil),null,globals)
															.cross(Compound.consFunc,Compound.nil))
											,null,globals)
											.cross(Compound.consFunc,Compound.nil))),null,globals);
			
		
		}
		
		
		/// <summary>
		/// Label 2 continuation. A still-symbolic value cannot be branched on and raises
		/// UnknownErrorException. On Globals.FALSE it falls back to z159331 applied to m58916,
		/// filtered by label 1. Any other value passes through unchanged, so the second test runs
		/// only when the first is false.
		/// </summary>
		public Flowable z159329(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable fail = env.lookupVariable(xxxx.z159331).apply
						(env.lookupVariable(xxxx.m58916).cross
								(Compound.consFunc,Compound.nil),null,globals);
				GenericInternalFunction gif = new GenericInternalFunction(this,1,new object[]{env,globals});
				return fail.flatmap(gif);
			}
			return arg;
		}
		
		
		
		/// <summary>
		/// Label 1 continuation: the same constant check without a further fallback, so FALSE from
		/// the second test stays FALSE.
		/// </summary>
		public Flowable m59330(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}
		
		/// <summary>
		/// Matcher for the first clause. Its first step is identical to m59342, but it continues
		/// with label 0, so the tail must hold exactly two elements.
		/// </summary>
		public Flowable m59326(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression 
					(exp,xxxx.z158839)) != null)
				return z159325(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z159325(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil )
			{
				return m59324(exp.car,cframe,env,globals)
						.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 0 continuation: it receives each Frame produced by m59324 as arg and extends it,
		/// so bindings from both levels end up in one Frame.
		/// </summary>
		public Flowable m59322(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m58916,(Flowable)exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(xxxx.z158917,(Flowable)exp.car));
				exp = exp.cdr;
				
				return cframe;
			
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m59324(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression 
					(exp,xxxx.z158835)) != null)
				return z159323(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z159323(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z158831,(Flowable)exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(xxxx.m58832,(Flowable)exp.car));
				exp = exp.cdr;
				
				return cframe;
			
			}
			return KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Dispatch target for GenericInternalFunction. The label picks the continuation, state
		/// holds values captured at creation in the order the creation site supplied them, and arg
		/// is the element being mapped. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label,Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				
				case 0:
				result = m59322((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				
				case 1:
				result = m59330(arg,(Environment)state[0],(Globals)state[1]);
				break;
				
				case 2:
				result = z159329(arg,(Environment)state[0],(Globals)state[1]);
				break;
				
				case 3:
				result = m59338((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Branch bodies for the ifinternalfunction in z159327. Label 123 yields Globals.TRUE, and
		/// label 124 applies z158925 to a one-element list holding the m59328 value.
		/// </summary>
		public override Flowable ifmethod(int label,Environment env, Globals globals)
		{
			Flowable result = null;
			switch(label)
			{
				
				case 123:
				result = Globals.TRUE;
				break;
				
				case 124:
				result = env.lookupVariable(xxxx.z158925)
						.apply(env.lookupVariable(xxxx.m59328)
								.cross(Compound.consFunc,Compound.nil),null,globals);
				break;
			}
			return result;
		}
		
	
	}

}
