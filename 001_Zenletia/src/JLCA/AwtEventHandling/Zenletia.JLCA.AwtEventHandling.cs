/*
 * Implements rule bodies for a listener-name query on RuleClosure, using small matcher methods
 * that each return either an extended Frame on success or KStream.theEmptyStream on failure.
 * ExecuteQuery reads the ListenerName variable and dispatches on it. A MouseListenerName goes
 * through RunRuleSecondary, a KeyListenerName through ForceAndContinue, and anything else falls to
 * ReturnFrame, which passes its frame through so that TempBlock is applied with no arguments. Both
 * listener branches apply Segment to Result. They then either combine an S1 segment with a flatmap
 * over IsAdd, or return the whole value bound as X. Along the way each forces a helper that
 * defines InternalMatchCase closures in a new Environment and applies them to
 * AwtIncludeGetModifier, while the remaining methods match Epair forms and rebind that variable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.AwtEventHandling
{
	public partial class RuleClosure:ClosureAtom {

		/// <summary>
		/// Matches a head whose functor is ThreesomeSymbol. The helper returns null on a mismatch,
		/// which becomes the empty stream meaning no match. On success only the argument list after
		/// the functor is passed on for binding.
		/// </summary>
		public Flowable EvaluateRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.ThreesomeSymbol)) != null) return BindRuleArguments(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly three arguments and binds them positionally to Method, Event and
		/// Handler, carrying each addBinding result forward. Example: a list (m e h) yields a frame
		/// with Method=m, Event=e, Handler=h; a two- or four-element list gives the empty stream.
		/// </summary>
		public Flowable BindRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(AwtSymbols.MethodSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(AwtSymbols.EventSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(AwtSymbols.HandlerSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}


		public Flowable ExecuteQuery(Environment env, Globals globals) {
			// getHead keeps only the head of the variable's stream, so a single listener name is
			// examined.
			Sexp listenerName = env.lookupVariable(AwtSymbols.ListenerNameSymbol).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// The cases are tried in order (mouse, then key, then ReturnFrame) and the first
			// non-empty match wins. Its frame is adjoined onto env so any bindings become visible
			// to the continuation.
			if ((match = MatchesConstantFalse(listenerName, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(match.getHead());
				return RunRuleSecondary(env, globals);
			} else if ((match = MatchesConstant(listenerName, PairFrame.nil, env, globals)) != KStream.theEmptyStream) return ForceAndContinue(env.adjoin(match.getHead()), globals);
			else if ((match = ReturnFrame(listenerName, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// ReturnFrame adds no bindings, so this branch reaches TempBlock with no new
				// variables and calls it with an empty argument list.
				env = env.adjoin(match.getHead());
				return env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(Compound.nil, null, globals);
			} else return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches any expression, returning the given frame with no new bindings.
		/// </summary>
		public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;


		public Flowable ForceAndContinue(Environment env, Globals globals) {
			// Forcing all solutions makes the helper's work happen now, before
			// ProcessSegmentResults reads any variables; the value it returns is discarded.
			BuildBindingEnvironment(env, globals).forceAllSolutions();
			return ProcessSegmentResults(env, globals);
		}


		public Flowable ProcessSegmentResults(Environment env, Globals globals) {
			// Conses Result onto nil to form a one-element argument list, applies Segment to it
			// and keeps the head of the result.
			Sexp segment = env.lookupVariable(AwtSymbols.SegmentSymbol).apply(env.lookupVariable(AwtSymbols.ResultSymbol).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// A SegmentAtom result has its contents bound as S1. TempBlock then receives S1
			// combined through appendFunc with a one-element list holding the flatmap over IsAdd.
			if ((match = ExtractSegment(segment, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(match.getHead());
				return env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(env.lookupVariable(AwtSymbols.S1Symbol).cross(Compound.appendFunc, env.lookupVariable(AwtSymbols.IsAddSymbol).flatmap(new ifinternalfunction(3686, 3685, this, env, globals)).cross(Compound.consFunc, Compound.nil)), null, globals);
			} else if ((match = BindSingleItem(segment, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// Any non-segment value is bound whole as X and returned directly, without calling
				// TempBlock.
				env = env.adjoin(match.getHead());
				return env.lookupVariable(AwtSymbols.XSymbol);
			} else return Globals.FALSE;
		}
		
		public Flowable BindSingleItem(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Only SegmentAtom values match; anything else yields the empty stream, so the caller
		/// falls through to BindSingleItem.
		/// </summary>
		public Flowable ExtractSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) return CollectSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable CollectSegment(Compound exp, Frame cframe, Environment env, Globals globals) => WrapSegmentBinding(exp, exp, cframe, env, globals);


		/// <summary>
		/// The segment contents are wrapped in a new SegmentAtom with a nil second part and bound
		/// to S1; the assignment expression yields the extended frame as the result.
		/// </summary>
		public Flowable WrapSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(AwtSymbols.S1Symbol, new SegmentAtom(exp, Compound.nil)));

		public Flowable BuildBindingEnvironment(Environment env, Globals globals) {
			// The definitions below are made in a new Environment constructed from env rather than
			// in env itself.
			env = new Environment(env);
			((Sexp) env.defineVariable(AwtSymbols.InternalMatchCase915Symbol, new RuleClosure(6, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(AwtSymbols.InternalMatchCase915Symbol, new RuleClosure(7, env, globals))).forceAllSolutions();
			// InternalMatchCase915 is defined twice, from RuleClosure 6 and then 7, each forced at
			// once. The value then looked up is applied via applyCallXFunctor to a one-element
			// list holding AwtIncludeGetModifier.
			return env.lookupVariable(AwtSymbols.AwtIncludeGetModifierSymbol).cross(Compound.consFunc, Compound.nil).applyCallXFunctor(env.lookupVariable(AwtSymbols.InternalMatchCase915Symbol),globals);
		}


		/// <summary>
		/// Succeeds only for a list of exactly one element, meaning non-nil with a nil cdr; zero or
		/// several arguments give the empty stream.
		/// </summary>
		public Flowable ParseSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return CheckFunctorArgument(exp.car, frame, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The single argument must itself be an Epair form; only then are its fields bound.
		/// </summary>
		public Flowable CheckFunctorArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.EpairSymbol)) != null) return BindTwoArguments2(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the two Epair fields to X and Y in order; any other length gives the empty stream.
		/// Example: (Epair p q) yields X=p, Y=q.
		/// </summary>
		public Flowable BindTwoArguments2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(AwtSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Rebinds AwtIncludeGetModifier with setVariable to a new Epair whose first field is TRUE
		/// and whose second is the current Y. Example: with Y bound to q, Epair is applied to (TRUE
		/// q).
		/// </summary>
		public Flowable SetDefinedVariable(Environment env, Globals globals) => env.setVariable(AwtSymbols.AwtIncludeGetModifierSymbol, env.lookupVariable(AwtSymbols.EpairSymbol).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(AwtSymbols.YSymbol).cross(Compound.consFunc, Compound.nil)), null, globals));


		/// <summary>
		/// Uses the same one-element check as ParseSingleArgument, but accepts the argument without
		/// inspecting it and returns a frame with no bindings.
		/// </summary>
		public Flowable CheckEmptyArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return frame;
			else return KStream.theEmptyStream;
		}


		public Flowable ReturnNil(Environment env, Globals globals) => Compound.nil;


		/// <summary>
		/// Compares with equalp against KeyListenerName; on a match the frame passes through
		/// unchanged.
		/// </summary>
		public Flowable MatchesConstant(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(EventNameTable.KeyListenerName)) return KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Mirrors ProcessSegmentResults, but forcing happens only in the segment branch, after
		/// Segment has been applied. ForceAndContinue, by contrast, forces before Segment is
		/// evaluated.
		/// </summary>
		public Flowable RunRuleSecondary(Environment env, Globals globals) {
			Sexp segment = env.lookupVariable(AwtSymbols.SegmentSymbol).apply(env.lookupVariable(AwtSymbols.ResultSymbol).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if ((match = ExtractSegmentValue(segment, frame, env, globals)) != KStream.theEmptyStream) return ContinueWithFlatmap(env.adjoin(match.getHead()), globals);
			else if ((match = BindExpressionItem(segment, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(match.getHead());
				return env.lookupVariable(AwtSymbols.XSymbol);
			} else return Globals.FALSE;
		}
		
		public Flowable BindExpressionItem(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Forces BuildEnvironmentForRule for its effects, then makes the same kind of TempBlock
		/// call as the segment branch of ProcessSegmentResults.
		/// </summary>
		public Flowable ContinueWithFlatmap(Environment env, Globals globals) {
			BuildEnvironmentForRule(env, globals).forceAllSolutions();
			return env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(env.lookupVariable(AwtSymbols.S1Symbol).cross(Compound.appendFunc, env.lookupVariable(AwtSymbols.IsAddSymbol).flatmap(new ifinternalfunction(3684, 3683, this, env, globals)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same shape as BuildBindingEnvironment, but works with InternalMatchCase913 and closures
		/// 4 and 5.
		/// </summary>
		public Flowable BuildEnvironmentForRule(Environment env, Globals globals) {
			env = new Environment(env);
			((Sexp) env.defineVariable(AwtSymbols.InternalMatchCase913Symbol, new RuleClosure(4, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(AwtSymbols.InternalMatchCase913Symbol, new RuleClosure(5, env, globals))).forceAllSolutions();
			return env.lookupVariable(AwtSymbols.AwtIncludeGetModifierSymbol).cross(Compound.consFunc, Compound.nil).applyCallXFunctor(env.lookupVariable(AwtSymbols.InternalMatchCase913Symbol), globals);
		}


		/// <summary>
		/// Accepts exactly one argument, which must be an Epair form, in the same way as
		/// ParseSingleArgument.
		/// </summary>
		public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return CheckFunctorArgumentAlt(exp.car, frame, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable CheckFunctorArgumentAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.EpairSymbol)) != null) return BindArgumentPair(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the two Epair fields to X and Y in order, exactly as BindTwoArguments2 does.
		/// </summary>
		public Flowable BindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(AwtSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyArgumentAlt(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return frame;
			else return KStream.theEmptyStream;
		}


		public Flowable ReturnNilEnvironment(Environment env, Globals globals) => Compound.nil;


		/// <summary>
		/// Counterpart of SetDefinedVariable: keeps the current X as the first field and sets the
		/// second to TRUE, so X=p gives Epair applied to (p TRUE).
		/// </summary>
		public Flowable DefineTrueCons(Environment env, Globals globals) => env.setVariable(AwtSymbols.AwtIncludeGetModifierSymbol, env.lookupVariable(AwtSymbols.EpairSymbol).apply(env.lookupVariable(AwtSymbols.XSymbol).cross(Compound.consFunc, Globals.TRUE.cross(Compound.consFunc, Compound.nil)), null, globals));
		
		/// <summary>
		/// Only SegmentAtom values match; otherwise RunRuleSecondary falls through to
		/// BindExpressionItem.
		/// </summary>
		public Flowable ExtractSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) return CollectFromSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable CollectFromSegment(Compound exp, Frame cframe, Environment env, Globals globals) => WrapSegmentAsBinding(exp, exp, cframe, env, globals);


		public Flowable WrapSegmentAsBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(AwtSymbols.S1Symbol, new SegmentAtom(exp, Compound.nil)));
		
		/// <summary>
		/// Tried first by ExecuteQuery; compares against MouseListenerName with equalp and passes
		/// the frame through on a match.
		/// </summary>
		public Flowable MatchesConstantFalse(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(EventNameTable.MouseListenerName)) return KStream.theEmptyStream;
			else return cframe;
		}
	}
}
