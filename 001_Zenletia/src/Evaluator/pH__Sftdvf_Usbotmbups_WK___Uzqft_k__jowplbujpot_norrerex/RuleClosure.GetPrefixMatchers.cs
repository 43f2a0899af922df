/*
 * Pattern-matching routines in the style of compiled rules. Each Match method walks an
 * s-expression list or segment and checks fixed leading elements against constants. It returns
 * either a Frame of new bindings or the empty stream on failure. A successful frame is adjoined
 * onto an Environment, and later steps read the bound variables back through lookupVariable.
 * Multi-step matches chain through flatmap on the Flowable result, handing the next step to a
 * GenericInternalFunction or ifinternalfunction together with captured arguments; RunRules forces
 * AxRenamed into the environment before EvaluateRules dispatches through MatchFunctor and then
 * EvaluateConditional.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list, binding SymbolX to that element in a fresh frame.
		/// For example, (a) yields a frame with SymbolX = a, while nil or (a b) yields the empty
		/// stream. The returned Frame is itself a Flowable, so callers detect failure by comparing
		/// against theEmptyStream.
		/// </summary>
		public Flowable BindSoleElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the one-element argument list (SymbolX) with cross and consFunc, then applies
		/// whatever IntegerToChar is bound to in env. SymbolX must already be visible in env, for
		/// example through an adjoined frame from BindSoleElement.
		/// </summary>
		public Flowable ApplyToList(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.IntegerToChar).apply(env.lookupVariable(SymbolNames.SymbolX).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Only segment atoms can match; their list contents go to MatchSequence, and any other
		/// expression fails.
		/// </summary>
		public Flowable MatchLetterSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The list must begin with LowerGCode, LowerECode and LowerTCode in that order. Each check
		/// advances exp to its cdr, and the first mismatch or early end returns the empty stream.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(SexpConstants.LowerGCode))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(SexpConstants.LowerECode))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(SexpConstants.LowerTCode))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			// A fourth element is required and is matched by MatchExpression3. A list holding only
			// the three constants fails here. The tail after the fourth element is captured with
			// env and globals for the flatmap continuation, which runs once per frame the match
			// yields.
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchExpression3(exp.car, cframe, env, globals);
				var me = this;
int hashCode = 19; object[] callArgs = new object[] {exp.cdr, env, globals}; return matchresult.flatmap(new GenericInternalFunction(me, hashCode ,callArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestLetters to a segment holding all of exp; iseg is not read. Because
		/// MatchWholeSegment passes exp for both arguments, every list matches, including nil.
		/// </summary>
		public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.RestLetters, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// BindPattern first binds Letter1 to exp, then ContinueMatch filters that frame through
		/// ApplyPredicate. Only surviving frames reach the flatmap continuation, which captures
		/// exp, env and globals.
		/// </summary>
		public Flowable MatchExpression3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			matchresult = ContinueMatch(BindPattern(exp, cframe, env, globals), env, globals);
			var me = this;
int hashCode = 18; object[] callArgs = new object[] {exp, env, globals}; return matchresult.flatmap(new GenericInternalFunction(me, hashCode ,callArgs));
		}
		
		public Flowable BindExpression2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Extends the given frame with FirstLetter bound to exp and returns it as the match
			// result.
			cframe = cframe.addBinding(new Binding(SymbolNames.FirstLetter, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Empty input short-circuits to the empty stream.
		/// </summary>
		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable instresult = null;
			// A non-empty matchresult is a Frame, so it is adjoined to env to make Letter1 visible
			// to ApplyPredicate.
			instresult = ApplyPredicate(env.adjoin((Frame)matchresult), globals);
			// Three outcomes follow. An empty predicate stream rejects the match, and a single
			// value keeps the original frame unless that value is Globals.FALSE. Any other stream
			// is flatmapped with the original frame captured, so each value is tested on its own.
			if (instresult == KStream.theEmptyStream)
				instresult = KStream.theEmptyStream;
			else if (instresult.isSingletonStream())
				if (instresult != Globals.FALSE)
					instresult = matchresult;
				else
					instresult = KStream.theEmptyStream;
			else
			{
				Flowable matchresult1 = instresult;
				var me = this;
int hashCode = 17; object[] callArgs = new object[] {matchresult}; instresult = matchresult1.flatmap(new GenericInternalFunction(me, hashCode ,callArgs));
			}
			return instresult;
		}
		
		public Flowable ApplyPredicate(Environment env, Globals globals)
		{
			// Applies EqualCheck to the list (Letter1 Value304), then flatmaps the result into a
			// continuation that captures env and globals.
			Flowable matchresult = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.Letter1).cross(Compound.consFunc, ((Sexp)SexpConstants.Value304).cross(Compound.consFunc, Compound.nil)), null, globals);
			var me = this;
int hashCode = 16; object[] callArgs = new object[] {env, globals}; return matchresult.flatmap(new GenericInternalFunction(me, hashCode ,callArgs));
		}
		
		public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.Letter1, (Flowable)exp));
			return cframe;
		}
		
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			// Symbolic values throw, because the condition must reduce to a constant.
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
			{
				// When the first test gave FALSE, a second test runs: LessOrEqual on Letter1 and
				// UpperZCode, branched by ifinternalfunction and then passed to a continuation.
				// Any other non-symbolic value is returned unchanged.
				Flowable cdrexpr = env.lookupVariable(SymbolNames.LessOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross(Compound.consFunc, ((Sexp)SexpConstants.UpperZCode).cross(Compound.consFunc, Compound.nil)), null, globals);
				var matchresult = cdrexpr.flatmap(new ifinternalfunction(2196, 2195, this, env, globals));
				var me = this;
int hashCode = 15; object[] callArgs = new object[] {env, globals}; return matchresult.flatmap(new GenericInternalFunction(me, hashCode ,callArgs));
			}
			else
				return arg;
		}
		
		public Flowable ReduceConstant(Sexp arg, Environment env, Globals globals)
		{
			// Uses the same constant check as ReduceCondition but has no second test. Symbolic
			// values throw, and FALSE or any other value is returned as it is.
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Defines TempPropName as StringName applied to the result of MapSegment. MapSegment maps
		/// a new RuleClosure over the Segment built from FirstLetter and RestLetters.
		/// forceAllSolutions evaluates each definition eagerly, so later lookups see a value.
		/// </summary>
		public Flowable InitializeRules(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolNames.TempPropName, env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MapSegment).apply(((Sexp)new RuleClosure(8, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.FirstLetter).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RestLetters).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.NewName, env.lookupVariable(SymbolNames.StIsActivex).apply(MUtils.theexecuting(new Compound((Sexp)SymbolNames.GetHandle, (Compound)Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2188, 2187, this, env, globals)))).forceAllSolutions();
			// NewName must already be defined by the previous statement. NullCheck on it feeds two
			// chained ifinternalfunction branches, and their combined stream is the result.
			Flowable matchresult = env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.NewName).cross(Compound.consFunc, Compound.nil), null, globals);
			var next = matchresult.flatmap(new ifinternalfunction(2192, 2191, this, env, globals));
			var next1 = next.flatmap(new ifinternalfunction(2194, 2193, this, env, globals));
			return next1;
		}
		
		/// <summary>
		/// AxRenamed is defined from Arrow applied to MethodRef and forced before EvaluateRules
		/// reads it.
		/// </summary>
		public Flowable RunRules(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolNames.AxRenamed, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			return EvaluateRules(env, globals);
		}
		
		public Flowable EvaluateRules(Environment env, Globals globals)
		{
			// Only the first solution of AxRenamed is used. If it matches the PercentDot functor,
			// the binding frame is adjoined and EvaluateConditional decides the result.
			Sexp expr = env.lookupVariable(SymbolNames.AxRenamed).getHead();
			Flowable ignore = null;
			Frame cframe = PairFrame.nil;
			if ((ignore = MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ignore.getHead());
				return EvaluateConditional(env, globals);
			}
			else if ((ignore = FallbackMatch(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ignore.getHead());
				return env.lookupVariable(SymbolNames.AxRenamed);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable FallbackMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			// Applies StringToNumbers to Name, which BindPair bound, and takes the first result.
			Sexp expr = env.lookupVariable(SymbolNames.StringToNumbers).apply(env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable ignore = null;
			Frame cframe = PairFrame.nil;
			// A segment starting with LowerSCode, LowerECode, LowerTCode and UnderscoreCode yields
			// nil. The env that gains Rest is local to this method.
			if ((ignore = MatchSegmentValue(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ignore.getHead());
				return Compound.nil;
			}
			else if ((ignore = FallbackConditional(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ignore.getHead());
				return env.lookupVariable(SymbolNames.AxRenamed);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable FallbackConditional(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				// Only segment atoms are matched; their list contents go to MatchKeywordSequence,
				// and any other expression fails.
				return MatchKeywordSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Four constants must match in order. Whatever remains after them is bound to Rest by
		/// BindKeywordSegment, even an empty remainder.
		/// </summary>
		public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(SexpConstants.LowerSCode))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(SexpConstants.LowerECode))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(SexpConstants.LowerTCode))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(SexpConstants.UnderscoreCode))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindKeywordSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression with PercentDot yields a compound or null. On success, its cdr
		/// holds the arguments for BindPair.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functorCheckExpr = null;
			if ((functorCheckExpr = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentDot)) != null)
				return BindPair(((Compound)functorCheckExpr).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: the first binds SymbolX and the second binds
			// Name. For example, (x n) binds SymbolX = x and Name = n, while any other count
			// fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolNames.Name, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindSoleElementDirect(Compound exp, Environment env, Globals globals)
		{
			// Follows the same rule as BindSoleElement: a one-element list binds SymbolX, and
			// anything else gives the empty stream.
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
