/*
 * Implements a closure whose apply picks a matcher and a body by the id given at construction,
 * plus helper matchers and rule bodies that read and rewrite variables in the current environment.
 * Matchers take a pattern piece and a frame and return either a frame, possibly extended with
 * bindings, or KStream.theEmptyStream as the failure marker. Callers compare results with that
 * marker by reference, adjoin the first frame to the environment and then run a body. The two
 * Test...Match methods inspect the head of the InitializerOptSymbol value, and call maps integer
 * labels to continuation methods, unpacking their arguments from a state array.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AssertSpecialForm : ClosureAtom
	{
		
		
		/// <summary>
		/// Binds RestSymbol to the whole of exp as a segment with an empty tail and returns the
		/// extended frame.
		/// </summary>
		public  Flowable BindExpressionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public  Flowable TestHeadMatch(Environment env, Globals globals)
		{
			
			// Only the first solution of the InitializerOptSymbol value is examined.
			Sexp result = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable cframelist;
			
			// The first alternative needs a segment holding exactly one constant expression and
			// yields TRUE. The pass-through alternative accepts anything and yields FALSE, so the
			// final else is reached only if the frame it returns is the empty-stream marker.
			if ((object) (cframelist = RequireSegmentAtom(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframelist.getHead());
				return Globals.TRUE;
			}
			else if ((object) (cframelist = PassThroughFrame(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframelist.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Wildcard alternative: accepts any expression and adds no bindings.
		/// </summary>
		public  Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds only when expr is a SegmentAtom whose contents pass RequireSingleTypedElement.
		/// For example, a segment holding one constant returns cframe unchanged, while a plain atom
		/// or a two-element segment returns the empty stream.
		/// </summary>
		public  Flowable RequireSegmentAtom(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			if (expr is SegmentAtom)
			{
				Flowable result = RequireSingleTypedElement(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if ((object) result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else
					cframe = (Frame) result;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		
		
		/// <summary>
		/// Accepts a list of exactly one element and uses AMHelper.isType to check that the element
		/// has the VjConstantExpressionSymbol type. An empty list, a longer list or a wrong type
		/// all fail.
		/// </summary>
		public  Flowable RequireSingleTypedElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!((object) exp == (object) Compound.nil))
			{
				if ((object) exp.cdr == (object) Compound.nil)
				{
					if (!AMHelper.isType(SymbolRegistry.VjConstantExpressionSymbol, exp.car, env, globals))
						return KStream.theEmptyStream;
					else
						return cframe;
				}
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs three steps in order, forcing each to all solutions before the next. First,
		/// StaticBlocksSymbol becomes a segment of its old value appended with a list built from
		/// CallbackNewNameSymbol and the outcome of TestTailMatch, through EqualSymbol,
		/// PercentIdSymbol and PercentEqualsSymbol. Second, a warning is added as a pre-statement.
		/// Third, InitializerOptSymbol is reset to an empty segment.
		/// </summary>
		public  Flowable RunAppendRules(Environment env, Globals globals)
		{
			

			env.setVariable(SymbolRegistry.StaticBlocksSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.StaticBlocksSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolRegistry.PercentEqualsSymbol).apply(env.lookupVariable(SymbolRegistry.PercentIdSymbol).apply(env.lookupVariable(SymbolRegistry.EqualSymbol).apply(env.lookupVariable(SymbolRegistry.CallbackNewNameSymbol).cross(Compound.consFunc, Compound.nil.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(838, 837, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, TestTailMatch(env, globals).flatmap(new ifinternalfunction(840, 839, this, env, globals)).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();

			// Sends AddPreStatsSymbol to the StatementsControlSymbol value, passing the result of
			// PrintWarningSymbol applied to the list of LogInitExpMoved1005, NewName, the
			// static-method label and the current class name.
			MUtils.theexecuting(new Compound(SymbolRegistry.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(env.lookupVariable(SymbolRegistry.LogInitExpMoved1005Symbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc, JavaTypeNames.StaticMethodLabel.cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			// Must come last, because TestTailMatch inside the first step reads
			// InitializerOptSymbol; clearing it earlier would make that match fail.
			return env.setVariable(SymbolRegistry.InitializerOptSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals));
		}
		
		
		/// <summary>
		/// Same shape as TestHeadMatch, but the single element of the segment must be a
		/// DollarBraceSymbol functor form, whose arguments are bound to Step1Symbol.
		/// </summary>
		public  Flowable TestTailMatch(Environment env, Globals globals)
		{
			
			Sexp result = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable cframelist;
			
			if ((object) (cframelist = RequireTailSegment(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframelist.getHead());
				return Globals.TRUE;
			}
			else if ((object) (cframelist = PassThroughTail(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframelist.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Wildcard alternative for the tail test: any expression matches with no new bindings.
		/// </summary>
		public  Flowable PassThroughTail(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Anything that is not a SegmentAtom fails at once; otherwise the segment's contents are
		/// checked.
		/// </summary>
		public  Flowable RequireTailSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
				return RequireTailElement(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one element; an empty or longer list fails before the functor check runs.
		/// </summary>
		public  Flowable RequireTailElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!((object) exp == (object) Compound.nil))
			{
				if ((object) exp.cdr == (object) Compound.nil)
					return CheckFunctorExpression(exp.car, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		public  Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A null result from the functor check counts as no match. Otherwise the result is
			// cast to Compound and its argument list (the cdr) is bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DollarBraceSymbol)) != null)
				return ExpandFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable ExpandFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Step1Symbol to all of exp as a segment. For example, a form whose cdr is (a b)
		/// binds Step1Symbol to the segment (a b).
		/// </summary>
		public  Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Defines GeneratedNameSymbol from GetNewVarSymbol applied to NewName, then defines
		/// GeneratedNameTransSymbol by applying ArrowSymbol to it. It then sets
		/// CallbackNewNameSymbol by sending NameSymbol to the generated name and calls
		/// PutHashSymbol with NewName, CallbackChanged and GeneratedNameTrans. Each step reads a
		/// variable set by an earlier one, so the order is fixed.
		/// </summary>
		public  Flowable BuildPrefixedList(Environment env, Globals globals)
		{
			(((Sexp) env.defineVariable(SymbolRegistry.GeneratedNameSymbol, env.lookupVariable(SymbolRegistry.GetNewVarSymbol).apply(env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();

			(((Sexp) env.defineVariable(SymbolRegistry.GeneratedNameTransSymbol, env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.GeneratedNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();

			env.setVariable(SymbolRegistry.CallbackNewNameSymbol, MUtils.theexecuting(new Compound(SymbolRegistry.NameSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.GeneratedNameSymbol))).forceAllSolutions();

			return env.lookupVariable(SymbolRegistry.PutHashSymbol).apply(env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.CallbackChangedSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.GeneratedNameTransSymbol).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Applies EqualSymbol to Name and NewName, threads the result through two continuations
		/// and forces it. It then returns AddNewVarSymbol applied to Name and to ArraySymbol of
		/// Type and Dimensions.
		/// </summary>
		public  Flowable RunCollectionRules(Environment env, Globals globals)
		{
			

			env.lookupVariable(SymbolRegistry.EqualSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(830, 829, this, env, globals)).flatmap(new ifinternalfunction(832, 831, this, env, globals)).forceAllSolutions();

			return env.lookupVariable(SymbolRegistry.AddNewVarSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.ArraySymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Body for closure id 0, which accepts only an empty argument list.
		/// </summary>
		public  Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		
		/// <summary>
		/// Continuation entry point: label selects the target method, state holds the captured
		/// arguments in a fixed order per label, and arg is the value passed along the stream.
		/// Labels not listed return null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0:  result = m11918(arg, (Environment) state[0], (Globals) state[1]);
						return result;
				
				case 1:  result = z111917(arg, (Environment) state[0], (Globals) state[1]);
						return result;
				
				case 2:  result = z111921(arg, (Environment) state[0], (Globals) state[1]);
						return result;
				
				case 3:  result = m11920(arg, (Environment) state[0], (Globals) state[1]);
						return result;
				
				case 4:  result = BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						return result;
				
				case 5:  result = ToBoolean(arg, (Environment) state[0], (Globals) state[1]);
						return result;
				
				case 6:  result = ReduceToConstant(arg, (Environment) state[0], (Globals) state[1]);
						return result;
				
				case 7:  result = BindOptionalFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						return result;
				
				case 8:  result = BindRestFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						return result;
				
				case 9:  result = MatchRuleBody((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						return result;
				
				// Label 10 is a guard: any value other than FALSE passes the stored state[0]
				// through, while FALSE yields no solutions.
				case 10:  
					if (!((object) arg == (object) Globals.FALSE))
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				
			}
			return result;
		}
		
		
		/// <summary>
		/// Set once by the constructor; selects which matcher-and-body pair apply uses.
		/// </summary>
		private int closureid = 0;
		
		public AssertSpecialForm(int cid, Environment env, Globals globals):base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Each case matches args into a frame stream; on success the first frame is adjoined to
		/// the closure's environment and the paired body runs. For ids other than 0 to 3,
		/// cframelist and result both stay null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			
			Flowable result = null;
            Flowable cframelist = null;

			switch (closureid)
			{
				
				case 3:  cframelist = m12086(args, env, globals);
						if ((object) cframelist != KStream.theEmptyStream)
							result = m12060(env.adjoin((Frame) cframelist.getHead()), globals);
						break;
				
				case 2:  cframelist = BindSingleArgument(args, env, globals);
						if ((object) cframelist != KStream.theEmptyStream)
							result = EvaluateBody(env.adjoin((Frame) cframelist.getHead()), globals);
						break;
				
				case 1:  cframelist = m12100(args, env, globals);
						if ((object) cframelist != KStream.theEmptyStream)
							result = m11868(env.adjoin((Frame) cframelist.getHead()), globals);
						break;
				
				// Id 0 takes no arguments: an empty list matches with the empty frame, and
				// anything else fails.
				case 0:  if ((object) args == (object) Compound.nil)
						{
							cframelist = PairFrame.nil;
							result = EmptyResult(env.adjoin((Frame) cframelist.getHead()), globals);
						}
						else
							cframelist = KStream.theEmptyStream;
						break;
				
			}
			
			// On a failed match, a CallXOperatorSymbol caller gets no solutions and a symbol
			// caller gets that symbol back. Any other caller gets an UnknownErrorException, with a
			// fixed message when exp is null.
			if ((object) cframelist == KStream.theEmptyStream)
				if ((object) exp == SymbolRegistry.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			
			return result;
		}
	}
}
