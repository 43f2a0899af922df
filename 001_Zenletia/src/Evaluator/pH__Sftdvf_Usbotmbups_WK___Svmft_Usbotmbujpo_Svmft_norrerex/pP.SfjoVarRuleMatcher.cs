/*
 * Implements four pattern-matching special forms as one closure, with closureid choosing which
 * form apply handles. Each form's matcher walks the argument list into a Frame of bindings,
 * returning that frame on success or KStream.theEmptyStream on failure. Steps with more than one
 * stage are chained through flatmap and interleave using GenericInternalFunction or GenericPromise
 * objects, which call back into call with a numeric label and a state array. On a match, the frame
 * is adjoined to the captured environment and a builder method assembles the output expression
 * from looked-up operators. On no match, apply returns an empty stream, returns the unchanged
 * symbol, or throws, depending on exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	/// <summary>
	/// The env passed to the base constructor is the environment that apply, and labels 8 and 11 in
	/// call, adjoin matched frames onto.
	/// </summary>
	public class SpecialFormClosure
         : ClosureAtom
    {
        /// <summary>
        /// Selects the form in apply: 0 is the two-part form, 1 the three-part form, and 2 and 3
        /// the typed list forms. Any other value leaves matched null, so apply returns null without
        /// throwing.
        /// </summary>
        private int closureid = 0;

		public SpecialFormClosure(int cid,Environment env,Globals globals)
			:base(env)
		{
			closureid = cid;
			
		}
		
		/// <summary>
		/// Handles the two labels passed to ifinternalfunction in EvaluateConditional. Label 3527
		/// returns the Expression binding unchanged, and 3528 wraps it as a CastOperator form. Any
		/// other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable ret = null;
			
			switch (label) 
			{
				case 3527:
					ret = env.lookupVariable(SymbolCatalog.Expression);
					break;
				case 3528:
					// The argument list is built inside out: (ParenOperator Expression) is consed
					// onto nil, then the IdOperator form of ObjectTypeName is consed in front,
					// giving CastOperator a two-element list.
					ret =env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.IdOperator).apply(((Sexp)VisualBasicAtoms.ObjectTypeName) .cross(Compound.consFunc,Compound.nil),null,globals)
						.cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.ParenOperator).apply(env.lookupVariable(SymbolCatalog.Expression)
						.cross(Compound.consFunc,Compound.nil),null,globals)
						.cross(Compound.consFunc,Compound.nil)),null,globals);
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Entry matcher for closure 3. It starts from an empty frame, requires the first argument
		/// to be a FloatType functor with no arguments, then continues with the tail through label
		/// 10. An empty argument list fails at once. Example: ((FloatType) (DoubleType) x) ends
		/// with one frame binding Expression to x.
		/// </summary>
		public Flowable MatchArgumentList(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			 if(! (exp == Compound.nil))
				return MatchVariableForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 10 step: the next argument must be a DoubleType functor with no arguments, and the
		/// remaining tail goes on through label 9.
		/// </summary>
		public Flowable MatchPatternList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if(! (exp == Compound.nil))
				return MatchFunctorPattern(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 9 step and the final step for closure 3: exactly one argument must remain, and it
		/// is bound to Expression. For (x) this adds Expression=x; for () or (x y) the match fails.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression,exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctorPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 // A non-null result from wfeFunctorCheckExpression is treated as a compound headed by
			 // the given symbol, and its cdr is the argument list, which must then be empty.
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DoubleType)) != null)
				return MatchEndOfList(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds with the frame unchanged only when the functor had no arguments; nothing is
		/// bound.
		/// </summary>
		public Flowable MatchEndOfList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if(exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchVariableForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FloatType)) != null)
				return MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if(exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Output of closure 3: CastOperator applied to the list (FloatType applied to no
		/// arguments, ParenOperator applied to Expression). Expression must already be bound in
		/// env, so this runs only after a successful match has been adjoined.
		/// </summary>
		public Flowable BuildDefineOutput(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.FloatType).apply(Compound.nil,null,globals)
				.cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.ParenOperator).apply(env.lookupVariable(SymbolCatalog.Expression)
				.cross(Compound.consFunc,Compound.nil),null,globals)
				.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Entry matcher for closure 2. The first argument must be (IdOperator ObjectTypeName);
		/// label 7 then matches the second argument and label 6 the last one. Example: ((IdOperator
		/// ObjectTypeName) (IdOperator Int32TypeName) x) yields a frame with Expression=x.
		/// </summary>
		public Flowable MatchBindingList(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			 if(! (exp == Compound.nil))
				return MatchDefineKeyword(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 7 step: matches the second argument against every alternative of
		/// MatchTemplateForm, then continues to label 6 with the remaining tail for each resulting
		/// frame.
		/// </summary>
		public Flowable MatchBindingRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if(! (exp == Compound.nil))
				return MatchTemplateForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 6 step, following the same one-remaining-element rule as BindSingleVariable and
		/// binding Expression.
		/// </summary>
		public Flowable BindSingleBinding(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression,exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries seven literal alternatives for an (IdOperator name) argument, in the order
		/// Int32TypeName, Int64TypeName, ByteTypeName, CharTypeName, LongTypeName, DoubleTypeName
		/// and SingleTypeName. Only the first is tried now; the others hang off a GenericPromise at
		/// label 5. Each of labels 5 down to 1 tries one more alternative and interleaves the next
		/// lower label, and label 0 ends the chain. savedFrame holds the incoming frame for the
		/// deferred alternatives.
		/// </summary>
		public Flowable MatchTemplateForm(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable matches = null;
			matches = MatchBodyKeyword(exp, cframe, env, globals);
			return matches.interleave(new GenericPromise(this,5,new Object[]{exp,savedFrame,env,globals}));
		}
		
		/// <summary>
		/// The ForwardTo methods are the targets of labels 0 to 5, and each delegates to one
		/// literal matcher.
		/// </summary>
		public Flowable ForwardToLiteralMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchSyntaxKeyword(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToVariableMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchSyntaxRuleTail(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToDefineMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchAlternateKeyword(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToSymbolMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ForwardToElseMatch(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToKeywordMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchCondKeyword(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToTemplateMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchLetKeyword(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Each keyword and literal pair accepts an IdOperator form with exactly one argument that
		/// equalp the pair's type name. It returns the frame unchanged, since nothing is bound.
		/// </summary>
		public Flowable MatchSyntaxKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator)) != null)
				return MatchSingleKeywordArg(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleKeywordArg(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 // Example: (IdOperator SingleTypeName) passes, while (IdOperator SingleTypeName x)
			 // fails the cdr check.
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(VisualBasicAtoms.SingleTypeName))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSyntaxRuleTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator)) != null)
				return MatchRuleTailLiteral(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleTailLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(VisualBasicAtoms.DoubleTypeName))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAlternateKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator)) != null)
				return MatchAlternateLiteral(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAlternateLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(VisualBasicAtoms.LongTypeName))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable ForwardToElseMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator)) != null)
				return MatchElseLiteral(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchElseLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(VisualBasicAtoms.CharTypeName))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCondKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator)) != null)
				return MatchCondLiteral(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCondLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(VisualBasicAtoms.ByteTypeName))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchLetKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator)) != null)
				return MatchLetLiteral(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchLetLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(VisualBasicAtoms.Int64TypeName))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchBodyKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator)) != null)
				return MatchBodyLiteral(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchBodyLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(VisualBasicAtoms.Int32TypeName))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefineKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator)) != null)
				return MatchDefineLiteral(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefineLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 if( (exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(VisualBasicAtoms.ObjectTypeName))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the definition test against the current statement and feeds the resulting boolean
		/// through ifinternalfunction with labels 3528 and 3527, the two cases ifmethod handles.
		/// </summary>
		public Flowable EvaluateConditional(Environment env,Globals globals)
		{
			return EvaluateDefinitionTest(env,globals).flatmap(new ifinternalfunction(3528, 3527,this,env,globals));
		}
		
		/// <summary>
		/// Returns Globals.TRUE when the head of CurrentStatement is a CallMarker form and
		/// Globals.FALSE otherwise; both of the later branches give FALSE.
		/// </summary>
		public Flowable EvaluateDefinitionTest(Environment env,Globals globals)
		{
			// getHead takes the first element of the stream bound to CurrentStatement.
			Sexp expr = env.lookupVariable(SymbolCatalog.CurrentStatement).getHead();
			Flowable ret = null;
			Frame cframe = PairFrame.nil;

			if((ret = MatchPrimaryRule(expr,cframe,env,globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin((Frame)ret.getHead());
         return Globals.TRUE;
      }
      else if((ret = PassThroughFrame(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin((Frame)ret.getHead());
         return Globals.FALSE;
      }
      else return Globals.FALSE;
	}
	
	/// <summary>
	/// Returns the frame it is given, whatever expr is.
	/// </summary>
	public Flowable PassThroughFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
		return cframe;
	}
	
	/// <summary>
	/// Matches a CallMarker form and binds its whole argument list as a segment.
	/// </summary>
	public Flowable MatchPrimaryRule(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallMarker)) != null)
			return MatchSegmentRule(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchSegmentRule(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return AddSegmentBinding(exp,exp,cframe,env,globals);
	}
	
	/// <summary>
	/// Binds Rest to a SegmentAtom running over all of exp and ending at nil, so (CallMarker a b)
	/// gives Rest as the segment (a b).
	/// </summary>
	public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,new SegmentAtom(exp,Compound.nil)));
	}
	
	/// <summary>
	/// Closure 1 matcher: a list of exactly three elements binds TargetType, SourceType and
	/// Expression in that order, and any other length fails. Example: (t s x) gives TargetType=t,
	/// SourceType=s and Expression=x.
	/// </summary>
	public Flowable MatchThreePartForm(Compound exp,Environment env,Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if(exp.Length() == 3)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TargetType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SourceType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Closure 1 output returns only Expression; the two type bindings are not read here.
	/// </summary>
	public Flowable LookupBodyVariable(Environment env,Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.Expression);
	}
	
	/// <summary>
	/// Closure 0 matcher: a list of exactly two elements binds TargetType and then Expression, and
	/// any other length fails.
	/// </summary>
	public Flowable MatchTwoPartForm(Compound exp,Environment env,Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if(exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TargetType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Closure 0 output: GeneratedCast applied to (TargetType Expression), wrapped as the single
	/// argument of ArrowSymbol. For (t x) this gives ArrowSymbol applied to (GeneratedCast applied
	/// to (t x)).
	/// </summary>
	public Flowable BuildDefinitionResult(Environment env,Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.GeneratedCast).apply(env.lookupVariable(SymbolCatalog.TargetType).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc,Compound.nil)),null,globals)
		.cross(Compound.consFunc, Compound.nil),null,globals);
	}

	/// <summary>
	/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects created
	/// above. Labels 0 to 5 take (exp, frame, env, globals) and run the literal alternative chain.
	/// Labels 6, 7, 9 and 10 take (tail, env, globals), with arg as the frame from the previous
	/// step. Labels 8 and 11 take (globals) and adjoin the head of arg before building output.
	/// Unknown labels return null.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg)
	{
		Flowable ret = null;
		
		switch (label)
		{
			case 0:
				ret = ForwardToLiteralMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 1:
				ret = ForwardToVariableMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
					.interleave(new GenericPromise(this,0,new Object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 2:
				ret = ForwardToDefineMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
					.interleave(new GenericPromise(this,1,new Object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 3:
				ret = ForwardToSymbolMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
					.interleave(new GenericPromise(this,2,new Object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 4:
				ret = ForwardToKeywordMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
					.interleave(new GenericPromise(this,3,new Object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 5:
				ret = ForwardToTemplateMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
					.interleave(new GenericPromise(this,4,new Object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 6:
				ret = BindSingleBinding((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 7:
				ret = MatchBindingRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 8:
				// The base for the matched frame is the closure's own env, not an environment
				// carried in state.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				ret = EvaluateConditional(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 9:
				ret = BindSingleVariable((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 10:
				ret = MatchPatternList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 11:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				ret = BuildDefineOutput(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
		}
		return ret;
	}

	/// <summary>
	/// Matches args with the form chosen by closureid and, on success, builds the result in env
	/// extended with the first matched frame. For closures 2 and 3, when exp is CallXOperator,
	/// output is instead built for every matched frame through labels 8 and 11, giving a stream.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable ret = null;
		Flowable matched = null;
		
		switch (closureid)
		{
			case 0:
				matched = MatchTwoPartForm(args,env,globals);
				if(matched != KStream.theEmptyStream)
					ret = BuildDefinitionResult(env.adjoin((Frame)matched.getHead()),globals);
				
				break;
			case 1:
				matched = MatchThreePartForm(args,env,globals);
				if(matched != KStream.theEmptyStream)
					ret = LookupBodyVariable(env.adjoin((Frame)matched.getHead()),globals);
				
				break;
			case 2:
				matched = MatchBindingList(args,env,globals);
				if(matched != KStream.theEmptyStream)
				if(exp != SymbolCatalog.CallXOperator) ret = EvaluateConditional(env.adjoin((Frame)matched.getHead()),globals);
					else ret = matched.flatmap(new GenericInternalFunction(this,8,new Object[]{globals}));
				
				break;
			case 3:
				matched = MatchArgumentList(args,env,globals);
				if(matched != KStream.theEmptyStream)
				if(exp != SymbolCatalog.CallXOperator) ret = BuildDefineOutput(env.adjoin((Frame)matched.getHead()),globals);
					else ret = matched.flatmap(new GenericInternalFunction(this,11,new Object[]{globals}));
				
				break;
		}
		// Failure handling: CallXOperator gets an empty stream, a SymbolAtom exp is returned as
		// is, and anything else raises UnknownErrorException with exp's text, or "Out of the
		// language" when exp is null. A null matched from an unknown closureid skips this block.
		if(matched == KStream.theEmptyStream)
			if(exp == SymbolCatalog.CallXOperator) ret = KStream.theEmptyStream;
			 else if(exp is SymbolAtom) ret = exp;
			 else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
		
		return ret;
	}
}
}
