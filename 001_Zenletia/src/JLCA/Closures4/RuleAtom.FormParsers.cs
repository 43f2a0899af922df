/*
 * Pattern matchers for a rule closure. Each matcher first checks an expression's functor with
 * WfeHelper.wfeFunctorCheckExpression and then checks its argument list. On success it returns the
 * incoming frame, sometimes with a binding added, and on failure it returns
 * KStream.theEmptyStream. Patterns with several arguments match the first argument, then pass each
 * resulting frame through flatmap to a GenericInternalFunction on this instance, together with the
 * remaining arguments. The Evaluate and Resolve entry points read an expression from the
 * environment, try a primary matcher, and return Globals.TRUE when it yields something and
 * Globals.FALSE otherwise.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Closures4
{
	
	public partial class RuleAtom:ClosureAtom
	{
		/// <summary>
		/// Matches only a DollarByte form with no arguments. For example, the form with a single
		/// argument fails in the tail check because its cdr is not nil.
		/// </summary>
		public Flowable  ParseUnaryFormA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// wfeFunctorCheckExpression gives null when the functor differs; on a match its result
			// is cast to Compound, so its cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarByte)) != null)
			{
               return ParseUnaryFormATail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		public Flowable ParseUnaryFormATail(Compound exp, Frame cframe, Environment env, Globals globals){
		        // Success is signalled by returning the frame itself, and failure by the shared
		        // empty stream.
		        if (exp == Compound.nil) { 								return cframe; }
		    else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as ParseUnaryFormA, but keyed on DollarShort.
		/// </summary>
		public Flowable  ParseUnaryFormB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarShort)) != null)
			{
               return ParseUnaryFormBTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		public Flowable ParseUnaryFormBTail(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp == Compound.nil) { 								return cframe; }
		    else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches an Epair form. Its first argument must be a bare DollarChar form, and the rest
		/// is handled by a continuation.
		/// </summary>
		public Flowable  ParseBinaryFormA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
			{
               return ParseBinaryFormATail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty argument list fails here, so the form needs at least one argument.
		/// </summary>
		public Flowable ParseBinaryFormATail(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp != Compound.nil) {
		            Flowable results = ParseNamedFormA(((Compound)exp).car, cframe, env, globals);
                    // Each frame produced by the first argument is handed to
                    // GenericInternalFunction selector 7, which receives the remaining arguments,
                    // env and globals; flatmap merges what those calls yield.
                    return results.flatmap(new GenericInternalFunction(this, 7, new object[]{((Compound)exp).cdr, env, globals}));
		        }
		    else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element, which must be a DollarByte form with no
		/// arguments.
		/// </summary>
		public Flowable ParseSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp != Compound.nil &&
		            ((Compound)exp).cdr == Compound.nil) return ParseWrappedArgument(((Compound)exp).car, cframe, env, globals);
		    else return KStream.theEmptyStream;
		}
		
		public Flowable  ParseWrappedArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarByte)) != null)
			{
               return ParseWrappedArgumentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		public Flowable ParseWrappedArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp == Compound.nil) { 								return cframe; }
		    else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Used as the first-argument matcher of ParseBinaryFormATail; it accepts only a DollarChar
		/// form with no arguments.
		/// </summary>
		public Flowable  ParseNamedFormA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarChar)) != null)
			{
               return ParseNamedFormATail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		public Flowable ParseNamedFormATail(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp == Compound.nil) { 								return cframe; }
		    else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Takes the head of the Expression variable and returns TRUE when it passes the
		/// constant-expression type check; in every other case it returns FALSE.
		/// </summary>
		public Flowable  EvaluateAssertion2(Environment env, Globals globals){
		     Sexp expr = env.lookupVariable(SymbolNames.Expression).getHead();
		     Flowable result = null; // used to return a match or fail
		     Frame lframe = PairFrame.nil;
		
		     // The comparison is against the shared KStream.theEmptyStream object, so a matcher
		     // must return that object to signal failure.
		     if ((result =
		         CheckIsType2(expr,
		                       lframe, env, globals)) != KStream.theEmptyStream) {
		          {
		              // The frame is read with getHead and adjoined to env before TRUE is
		              // returned.
		              env = env.adjoin((Frame) result.getHead()); 	  	  return Globals.TRUE;}
		         }
		
		     else if ((result =
		              AssertionFallback(expr, PairFrame.nil,
		                          env, globals)) != KStream.theEmptyStream)
		          { env = env.adjoin((Frame) result.getHead()); return Globals.FALSE; 	  	}
		    return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it is given, with no check.
		/// </summary>
		public Flowable AssertionFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Passes cframe through unchanged when AMHelper.isType accepts expr as
		/// VjConstantExpression, and otherwise returns the empty stream.
		/// </summary>
		public Flowable  CheckIsType2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.VjConstantExpression,expr,env,globals))
				return KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// setVariable turns on DoIdentityNormalization, and forceAllSolutions is called on its
		/// result before the target is resolved.
		/// </summary>
		public Flowable  RunQueryAll(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.DoIdentityNormalization, Globals.TRUE).forceAllSolutions();
			// ResolveQueryTarget's result is passed on through an ifinternalfunction built with
			// this instance, env and globals.
			return ResolveQueryTarget(env,
			                globals).flatmap(new ifinternalfunction(1872, 1871, this, env, globals));
		}
		/// <summary>
		/// Calls the function bound to Epair with the ExpressionType and AType values as arguments,
		/// then pattern-matches the head of the result.
		/// </summary>
		public Flowable  ResolveQueryTarget(Environment env, Globals globals)
		{
			// cross with Compound.consFunc and Compound.nil builds the two-element argument list;
			// apply receives null as its third argument.
			Sexp expr = env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.ExpressionType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc,
			                                Compound.nil)), null, globals).getHead();
			Flowable result = null; // used to return a match or fail
			Frame lframe = PairFrame.nil;
			
			// BindPattern decides the TRUE branch; any other case returns FALSE.
			if ((result=BindPattern(expr, lframe, env, globals)) != KStream.theEmptyStream)
			{
				{
                    env = env.adjoin((Frame) result.getHead()); return Globals.TRUE;}
			}
			else if ((result=FallbackBinding(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				{
                    env = env.adjoin((Frame) result.getHead()); return Globals.FALSE;}
			}
			
			return Globals.FALSE;
		}
		public Flowable FallbackBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches an Epair form whose first argument is a bare DollarLong form, with the rest
		/// handled by chained continuations.
		/// </summary>
		public Flowable  BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
			{
               return BindPatternPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		public Flowable BindPatternPair(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp != Compound.nil) {
		            Flowable results =
		                BindFormPair(((Compound)exp).car, cframe, env, globals);
		            // Each matched frame goes through GenericInternalFunction selector 5 with env
		            // and globals, then selector 6 with the remaining arguments, in that order.
		            return results.flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals})).flatmap(new GenericInternalFunction(this, 6, new object[]{((Compound)exp).cdr, env, globals}));
		        }
		    else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument, which must be a DollarLong form with no arguments.
		/// </summary>
		public Flowable  BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil &&
				((Compound)exp).cdr == Compound.nil)
			{
               return BindArgument(((Compound)exp).car, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		
		public Flowable  BindArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null)
			{
               return BindArgumentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		public Flowable BindArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp == Compound.nil) { 								return cframe; }
		    else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the call straight to EvaluateEnvGoal.
		/// </summary>
		public Flowable  EvaluateFrameFromEnv(Environment env, Globals globals)
		{
			return EvaluateEnvGoal(env, globals);
		}
		
		/// <summary>
		/// Delegates to MatchFormHeadChecked, so the first Epair argument must be a DollarLong form
		/// with no arguments.
		/// </summary>
		public Flowable  BindFormPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchFormHeadChecked(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head of Expression as a DollarTypeChar query and returns TRUE when anything
		/// survives the follow-up continuation, FALSE otherwise.
		/// </summary>
		public Flowable  EvaluateEnvGoal(Environment env, Globals globals){
		     Sexp vars = env.lookupVariable(SymbolNames.Expression).getHead();
		     Flowable result = null; // used to return a match or fail
		     Frame lframe = PairFrame.nil;
		
		     Flowable tmpCallExp;
		     // The expansion stream is flatmapped through GenericInternalFunction selector 3
		     // before the emptiness test, so a match that this step filters out still counts as
		     // failure.
		     if ((result =
		          (tmpCallExp = ExpandQueryWithFrame(vars, lframe, env, globals)).flatmap(new GenericInternalFunction(this, 3, new object[]{env,globals}))) != KStream.theEmptyStream)
			     {
		          env = env.adjoin((Frame) result.getHead());
		          return Globals.TRUE;
		     }
		     else if ((result=FallbackGoal(vars, PairFrame.nil,
		                                 env, globals)) != KStream.theEmptyStream)
		          { env = env.adjoin((Frame) result.getHead()); return Globals.FALSE; 	  	}
		    return Globals.FALSE;
		
		}
		
		public Flowable FallbackGoal(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Calls the function bound to NumericStringCiGreaterOrEqual with the StrNumber value and
		/// Markers.NumericThreshold, and returns that call's stream directly.
		/// </summary>
		public Flowable  ExpandQueryTerm(Environment env, Globals globals){
		     return env.lookupVariable(SymbolNames.NumericStringCiGreaterOrEqual).apply(env.lookupVariable(SymbolNames.StrNumber).cross(Compound.consFunc, Markers.NumericThreshold.cross(Compound.consFunc,
		                                     Compound.nil)),null, globals) ;
		}
		
		public Flowable  ExpandQueryWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandQueryStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the DollarTypeChar functor with at least one argument.
		/// </summary>
		public Flowable  ExpandQueryStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarTypeChar)) != null)
			{
               return ExpandQueryTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandQueryTail(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp != Compound.nil) {
		            Flowable results =
		                MatchFormHead(((Compound)exp).car, cframe, env, globals);
		            // The frames from matching the first argument go through
		            // GenericInternalFunction selector 1, together with the remaining arguments.
		            return results.flatmap(new GenericInternalFunction(this, 1, new object[]{((Compound)exp).cdr, env, globals}));
		        }
		        else return KStream.theEmptyStream;
		
		}
		
		/// <summary>
		/// Succeeds only for a one-element list whose element is equalp to Markers.SelfQuoteAtom,
		/// and returns cframe unchanged.
		/// </summary>
		public Flowable  MatchSelfQuote(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil &&
				((Compound)exp).cdr == Compound.nil &&
				((Compound)exp).car.equalp(Markers.SelfQuoteAtom))
			{
               return cframe;
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a DollarFloatValue form and moves on to binding its argument.
		/// </summary>
		public Flowable  MatchFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarFloatValue)) != null)
			{
               return AddBindingFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly one argument. That argument is cast to Flowable and bound to StrNumber,
		/// which ExpandQueryTerm later reads from the environment.
		/// </summary>
		public Flowable AddBindingFrame(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp != Compound.nil &&
		            ((Compound)exp).cdr == Compound.nil) {
		            // cframe is reassigned to whatever addBinding returns, so the frame returned
		            // is the one that holds the binding.
		            cframe = cframe.addBinding(new Binding(SymbolNames.StrNumber,(Flowable)((Compound)exp).car));
		            return cframe;
		        }
		        else return KStream.theEmptyStream;
		
		}
		
		/// <summary>
		/// Accepts only a DollarLong form with an empty argument list.
		/// </summary>
		public Flowable  MatchFormHeadChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null)
			{
               return MatchFormEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
               return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFormEnd(Compound exp, Frame cframe, Environment env, Globals globals){
		        if (exp == Compound.nil) { 								return cframe; }
		    else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns cframe unchanged whatever expr is.
		/// </summary>
		public Flowable FallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
