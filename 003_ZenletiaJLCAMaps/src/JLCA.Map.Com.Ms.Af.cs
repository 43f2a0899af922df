/*
 * Defines a callable closure that binds its argument list to m33076 through MUtils.mmpat and then
 * picks one of three results by matching the head of that binding against patterns. Each
 * Match/Bind method returns either a frame of new bindings or KStream.theEmptyStream on failure.
 * Dispatch tries the sequence pattern first, then the call pattern, then the catch-all. Deferred
 * steps come back through two callbacks: call handles label 0 to finish sequence matching, and
 * ifmethod handles labels 47 and 48 for the sequence branch's continuation.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Holds no fields of its own; all match results travel as Frames and Environments passed
	/// between the methods.
	/// </summary>
	public class com_ms_directX_DirectDraw_getAvailableTotalMem : ClosureAtom
   {
   	public com_ms_directX_DirectDraw_getAvailableTotalMem(Environment env): base(env)
		{			
		}
	
		/// <summary>
		/// The bound environment from mmpat is passed to Dispatch as is, so Dispatch reads the
		/// argument back from m33076 in that environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound= MUtils.mmpat(Symbols.m33076,args,env);
		
			return Dispatch(bound, globals);
		}
		/// <summary>
		/// The env parameter shadows the inherited env field, so lookups here see the bindings made
		/// by apply and, after a match, the adjoined frame.
		/// </summary>
		public Flowable Dispatch(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; any later elements are ignored.
			Sexp expr = env.lookupVariable(Symbols.m33076).getHead();
			Flowable res = null; 
			 // Every pattern starts from an empty frame, so bindings from a failed earlier attempt
			 // never leak into the next one.
			 Frame cframe = PairFrame.nil;
			 // The assignment inside the condition keeps the first successful stream in res; its
			 // head frame is adjoined so z133391 and the others can read m33088 and the other
			 // matched names.
			 if( (res = MatchSequence(expr, cframe, env, globals)) != KStream.theEmptyStream ) 
			 { env = env.adjoin((Frame)res.getHead());
			   // z133391 receives a two-element list: the value matched into m33088 and the result
			   // of calling m33392 with no arguments. Each result is then flatmapped into an
			   // ifinternalfunction that carries labels 48 and 47, which ifmethod below handles.
			   return env.lookupVariable(Symbols.z133391).apply(
				   env.lookupVariable(Symbols.m33088).cross(Compound.consFunc,
				                                         env.lookupVariable(Symbols.m33392).apply(Compound.nil, null, globals)
				                                         .cross(Compound.consFunc, 
				                                                Compound.nil)),
				   null, globals).flatmap(
				     new ifinternalfunction(48, 47, (Ifable)this, env, globals));
			 }
			 
			 else if( (res = MatchCall(expr, cframe, env, globals)) != KStream.theEmptyStream ) 
			 { env = env.adjoin((Frame)res.getHead());
			   // The list passed to z133105 starts with Globals.FALSE. The call argument bound to
			   // z133227 enters only through MUtils.theexecuting, nested inside the m33112 call.
			   return env.lookupVariable(Symbols.z133105).apply(
				   Globals.FALSE.cross(Compound.consFunc, 
				     env.lookupVariable(Symbols.m33106).apply(
				       env.lookupVariable(Symbols.z133107).apply(Compound.nil, null, globals)
				       .cross(Compound.consFunc, 
				         env.lookupVariable(Symbols.m33108).apply(Compound.nil, null, globals)
				         .cross(Compound.consFunc, 
				                Compound.nil)),
				       null, globals)
				     .cross(Compound.consFunc, 
				       Constants.m35748.cross(Compound.consFunc, 
				         env.lookupVariable(Symbols.z133109).apply(
				           env.lookupVariable(Symbols.m33110).apply(
				             env.lookupVariable(Symbols.z133395).apply(Compound.nil, null, globals)
				             .cross(Compound.consFunc, 
				               env.lookupVariable(Symbols.m33112).apply(
				                 MUtils.theexecuting(new Compound(Symbols.z133113, Compound.nil),
				                                     env.lookupVariable(Symbols.z133227))
				                 .cross(Compound.consFunc, 
				                        Compound.nil),
				                 null, globals)
				               .cross(Compound.consFunc, 
				                 env.lookupVariable(Symbols.z133245).apply(Compound.nil, null, globals)
				                 .cross(Compound.consFunc, 
				                        Compound.nil))),
				             null, globals)
				           .cross(Compound.consFunc, 
				                  Compound.nil),
				           null, globals)
				         .cross(Compound.consFunc, 
				           env.lookupVariable(Symbols.z133245).apply(Compound.nil, null, globals)
				           .cross(Compound.consFunc, 
				                  Compound.nil))))),
				   null, globals);
			 }
			 
			 else if( (res = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream ) 
			 { env = env.adjoin((Frame)res.getHead());
			   // Returned when only the catch-all matched; the plain else below is reached only if
			   // MatchAny's result equals the empty stream.
			   return Compound.nil;
			 }
			 
			 else return Globals.FALSE;
		}
				
		/// <summary>
		/// Ignores the expression and hands back the frame unchanged, which makes this the fallback
		/// pattern.
		/// </summary>
		public Flowable MatchAny(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		   
		  return cframe;
		  
		}
	
		/// <summary>
		/// Matches an expression whose functor is m33104 and that has exactly one argument.
		/// </summary>
		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// On success the returned expression's cdr is used as the argument list, so the
			// functor itself is skipped.
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33104)) != null) 
			 { 
			 
			 return BindCallArgument(((Compound)exp).cdr, cframe, env, globals); }
			 
			 else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list and binds that element to z133227. For example, (x)
		/// binds z133227 to x, while () or (x y) fail.
		/// </summary>
		public Flowable BindCallArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		   
		  // The element is stored as is, without evaluation.
		  if (exp != (Sexp)Compound.nil && exp.cdr == (Compound)Compound.nil)
		   {cframe = cframe.addBinding(new Binding(Symbols.z133227, (Flowable)exp.car)); return cframe;}
		   
		   else return KStream.theEmptyStream;
		   
		}
		
		//Handle pattern clause
		public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		   
		   // Exactly two items are required. The first is bound to m33088 and the second to
		   // z133089, in that order.
		   if (exp.Length() == 2)
		   {
		   	cframe = cframe.addBinding(new Binding(Symbols.m33088, (Flowable)exp.car)); 
				exp = (Compound)exp.cdr;
				
				cframe = cframe.addBinding(new Binding(Symbols.z133089, (Flowable)exp.car));
				
				exp = (Compound)exp.cdr;

				return cframe;
		   }
		   
		   else return KStream.theEmptyStream;
		   
		}
		
		/// <summary>
		/// Performs the same one-element check as BindCallArgument and binds the same z133227 name.
		/// It is used for whatever follows the pair in a sequence.
		/// </summary>
		public Flowable BindRemainingItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		   
		  if (exp != (Sexp)Compound.nil && exp.cdr == (Compound)Compound.nil)
		   {cframe = cframe.addBinding(new Binding(Symbols.z133227, (Flowable)exp.car)); return cframe;}
		   
		   else return KStream.theEmptyStream;
		   
		}
		/// <summary>
		/// Matches an expression whose functor is m33092 and hands its arguments to BindPair.
		/// </summary>
		public Flowable MatchPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    	     if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33092)) != null) 
			 { 
			 
			 return BindPair(((Compound)exp).cdr, cframe, env, globals); }
			 
			 else return KStream.theEmptyStream;
		      
		   
		}
		/// <summary>
		/// Matches an expression whose functor is z133097. Taken together with MatchSequenceItems,
		/// it accepts a form like (z133097 (m33092 a b) c) and binds m33088=a, z133089=b and
		/// z133227=c.
		/// </summary>
		public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133097)) != null) 
			 { 
			 
			 return MatchSequenceItems(((Compound)exp).cdr, cframe, env, globals); }
			 
			 else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty item list fails straight away. Otherwise the first item must match the pair
		/// pattern, and each resulting frame goes on to check the rest.
		/// </summary>
		public Flowable MatchSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Sexp)Compound.nil)
			{Flowable matched = MatchPair(exp.car, cframe, env, globals);

				// The rest of the list, env and globals are packed in this order because call
				// label 0 unpacks them by these indices when the continuation runs later.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				    // flatmap feeds each frame from the pair match into call(0, state, frame), so
				    // any failure in the pair match or the remainder produces the empty stream.
				    return matched.flatmap(
				     new GenericInternalFunction(this, 0, state));

				}
				else return KStream.theEmptyStream;

		   
	     }

	/// <summary>
	/// Resumes deferred matching steps by label. Any label other than 0 returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
		  {
		  	
		     switch (label)
		  	{
		  	   // arg is the frame produced by MatchPair, so bindings from the pair and the
		  	   // remainder build up in one frame.
		  	   case 0:  return BindRemainingItems((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
		  	}
		  	
		  	return null;

		  }
		  
	/// <summary>
	/// Both labels pass m33098 two arguments. The first is z133099 applied to a value followed by
	/// Constants.m35748, and the second is z133101 wrapped around m34230 and z133389 calls.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env, Globals globals)
		  {
		  	
		     switch (label)
		  	{
		  	   // The first z133099 argument here is m33100 of the m33088 value. The inner z133389
		  	   // call pairs m33080(z116211) with m33390 of m33100(z133227) and z133101(m5032).
		  	   case 47:
		  		return env.lookupVariable(Symbols.m33098).apply(
		  		  env.lookupVariable(Symbols.z133099).apply(
		  		    env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.m33088).cross(Compound.consFunc, Compound.nil), null, globals)
		  		    .cross(Compound.consFunc, 
		  		      Constants.m35748.cross(Compound.consFunc, Compound.nil)),
		  		    null, globals)
		  		  .cross(Compound.consFunc, 
		  		    env.lookupVariable(Symbols.z133101).apply(
		  		      env.lookupVariable(Symbols.m34230).apply(
		  		        env.lookupVariable(Symbols.z133389).apply(
		  		          env.lookupVariable(Symbols.m33080).apply(Constants.z116211.cross(Compound.consFunc, Compound.nil), null, globals)
		  		          .cross(Compound.consFunc, 
		  		            env.lookupVariable(Symbols.m33390).apply(
		  		              env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.z133227).cross(Compound.consFunc, Compound.nil), null, globals)
		  		              .cross(Compound.consFunc, 
		  		                env.lookupVariable(Symbols.z133101).apply(Constants.m5032.cross(Compound.consFunc, Compound.nil), null, globals)
		  		                .cross(Compound.consFunc, 
		  		                       Compound.nil)),
		  		              null, globals)
		  		            .cross(Compound.consFunc, 
		  		                   Compound.nil)),
		  		          null, globals)
		  		        .cross(Compound.consFunc, 
		  		               Compound.nil),
		  		        null, globals)
		  		      .cross(Compound.consFunc, 
		  		             Compound.nil),
		  		      null, globals)
		  		    .cross(Compound.consFunc, 
		  		           Compound.nil)),
		  		  null, globals);
		  		
		  	   // Unlike label 47, the first z133099 argument is m33080(z126659), and z133389 pairs
		  	   // m33080(z116211) directly with m33100(z133227), with no m33390 or m5032 step.
		  	   case 48:
		  		return env.lookupVariable(Symbols.m33098).apply(
		  		  env.lookupVariable(Symbols.z133099).apply(
		  		    env.lookupVariable(Symbols.m33080).apply(Constants.z126659.cross(Compound.consFunc, Compound.nil), null, globals)
		  		    .cross(Compound.consFunc, 
		  		      Constants.m35748.cross(Compound.consFunc, Compound.nil)),
		  		    null, globals)
		  		  .cross(Compound.consFunc, 
		  		    env.lookupVariable(Symbols.z133101).apply(
		  		      env.lookupVariable(Symbols.m34230).apply(
		  		        env.lookupVariable(Symbols.z133389).apply(
		  		          env.lookupVariable(Symbols.m33080).apply(Constants.z116211.cross(Compound.consFunc, Compound.nil), null, globals)
		  		          .cross(Compound.consFunc, 
		  		            env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.z133227).cross(Compound.consFunc, Compound.nil), null, globals)
		  		            .cross(Compound.consFunc, 
		  		                   Compound.nil)),
		  		          null, globals)
		  		        .cross(Compound.consFunc, 
		  		               Compound.nil),
		  		        null, globals)
		  		      .cross(Compound.consFunc, 
		  		             Compound.nil),
		  		      null, globals)
		  		    .cross(Compound.consFunc, 
		  		           Compound.nil)),
		  		  null, globals);
		  		
		  	}
		  	
		  	// Any label other than 47 or 48 returns null.
		  	return null;

		  }

		
	}
  
}
