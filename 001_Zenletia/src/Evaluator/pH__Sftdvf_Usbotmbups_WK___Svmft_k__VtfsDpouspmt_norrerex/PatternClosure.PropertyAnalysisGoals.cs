/*
 * Evaluates a property-analysis goal for the current property name by matching the class info held
 * in the environment against a chain of pattern matchers, and yields an attribute segment or
 * Globals.FALSE. Evaluate places the work between two WarningData calls and sets up Attributes,
 * CurrentPropertyName and Result around ResolveGoal. ResolveGoal and EvaluateQuery try their
 * matchers in a fixed order against an empty frame. They adjoin the head frame of the first stream
 * that is not KStream.theEmptyStream to the environment and build their result from it. Each
 * matcher returns KStream.theEmptyStream on failure or a stream of frames on success. The
 * list-walking matchers chain the remaining elements through numbered continuations, 43 to 48,
 * created on this instance.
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

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class PatternClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Runs the steps in a fixed order and returns the value stored under Result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Emits the start message. StringAppend gets a list of AnalyzingClassInfoPrefix, the
			// property name and PropertySuffix, and WarningData gets the joined string as its one
			// argument. forceAllSolutions drives the returned stream here, so the call takes
			// effect before resolution starts.
			env.lookupVariable(SymbolAtoms.WarningDataSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(((Sexp) AnalysisConstants.AnalyzingClassInfoPrefix).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolAtoms.PropertyNameSymbol).cross((InternalFunction) Compound.consFunc, ((Sexp) AnalysisConstants.PropertySuffix).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.AttributesSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals))).forceAllSolutions();
			// Attributes, defined on the line above, starts as Segment applied to the empty list.
			// CurrentPropertyName is updated with setVariable rather than defined in this
			// environment.
			env.setVariable(SymbolAtoms.CurrentPropertyNameSymbol, env.lookupVariable(SymbolAtoms.PropertyNameSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.ResultSymbol, ResolveGoal(env, globals))).forceAllSolutions();
			// Emits the end message in the same form with EndAnalyzingClassInfoPrefix. Because it
			// runs after Result is defined, the two messages enclose the whole resolution.
			env.lookupVariable(SymbolAtoms.WarningDataSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(((Sexp) AnalysisConstants.EndAnalyzingClassInfoPrefix).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolAtoms.PropertyNameSymbol).cross((InternalFunction) Compound.consFunc, ((Sexp) AnalysisConstants.PropertySuffix).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Result is read back from the environment rather than taken straight from
			// ResolveGoal's return value.
			return env.lookupVariable(SymbolAtoms.ResultSymbol);
		}
		/// <summary>
		/// Returns the query result if the class info matches, the default Browsable segment if the
		/// fallback matches, or Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the ClassInfo value is matched.
			Sexp classInfo = env.lookupVariable(SymbolAtoms.ClassInfoSymbol).getHead();
			Flowable result = (Flowable) null;
			Frame frame = PairFrame.nil;
			// EvaluateThreeFunctor is tried first with an empty frame. On success only the first
			// frame of its stream is adjoined, so any later solutions are ignored.
			if ((result = EvaluateThreeFunctor(classInfo, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				// return
				return EvaluateQuery(env, globals);
			} else if ((result = MatchFrameFallback(classInfo, frame, env, globals)) != KStream.theEmptyStream) {
				// MatchFrameFallback returns the frame it was given, so this branch adds no
				// bindings. It builds the default: Segment of one AttributeMarker for
				// BrowsableName, whose value is IdMarker applied to FalseKeyword.
				env = env.adjoin((Frame) result.getHead());
				// return
				return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Sexp) AnalysisConstants.BrowsableName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(((Sexp) AnalysisConstants.FalseKeyword).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			// otherwise
			} else return Globals.FALSE;
		}
		/// <summary>
		/// Ignores expr and returns cframe unchanged as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameFallback(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Matches a Bag built from the current class's declarations and, on a match, selects the
		/// property attributes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The subject is the head of Bag applied to two items, in this order. Both come from
			// MUtils.theexecuting on CurrentClass, the first with ClassInfoMethodDecls and the
			// second with ClassInfoPropertyInfoDecls.
			Sexp exp = env.lookupVariable(SymbolAtoms.BagSymbol).apply(MUtils.theexecuting(new Compound((Sexp) SymbolAtoms.ClassInfoMethodDeclsSymbol, (Compound) Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).cross((InternalFunction) Compound.consFunc, MUtils.theexecuting(new Compound((Sexp) SymbolAtoms.ClassInfoPropertyInfoDeclsSymbol, (Compound) Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).getHead();
			Flowable result = (Flowable) null;
			Frame frame = PairFrame.nil;
			// Three matchers are tried in order, each with a fresh empty frame.
			if ((result = MatchFunctorExpression2(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				// SelectPropertyAttributes gets PropertyAttributes, looked up in the environment
				// extended with the matched frame.
				return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.PropertyAttributesSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			} else if ((result = MatchCompoundBody(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				// Same result as the first branch, so the two matchers differ only in which shapes
				// of exp they accept.
				return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.PropertyAttributesSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			} else if ((result = MatchFrameAlternative(exp, frame, env, globals)) != KStream.theEmptyStream) {
				// Builds the same default segment as ResolveGoal. MatchFrameAlternative, like
				// MatchFrameFallback, returns its empty input frame.
				env = env.adjoin((Frame) result.getHead());
				// return
				return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Sexp) AnalysisConstants.BrowsableName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(((Sexp) AnalysisConstants.FalseKeyword).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			// otherwise
			} else return Globals.FALSE;
		}
		/// <summary>
		/// Ignores expr and returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameAlternative(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Succeeds only when exp is a compound headed by Bag. Its argument list must then match
		/// goal by goal through ConjoinGoals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundBody(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfe-functor check
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.BagSymbol)) != null) return ConjoinGoals(((Compound) exp).cdr, cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first element with MatchSegmentAtom3, then hands each resulting frame to
		/// continuation 48 together with the remaining elements. An empty list gives no solutions,
		/// not a single empty one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinGoals(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Compound.nil) {
				Flowable stream = MatchSegmentAtom3(exp.car, cframe, env, globals);
				// self is captured in the continuation so the later step runs on this same
				// instance.
				PatternClosure self = this;
				return stream.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, 48, new object[] { exp.cdr, env, globals }));
			// check
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element list. For example, (x) passes x to MatchSegmentGoal, while ()
		/// and (x y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoal(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// check
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSegmentGoal(exp.car, cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom is accepted; its segmentValue list is then searched position by
		/// position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGoal(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// check
			if (exp is SegmentAtom) return ProcessSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the search with the segment start and the current position both at the list head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// loop
			return ProcessSegmentGoals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Looks for the first split point in exp at which the remaining goals match, and binds the
		/// prefix before it as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentGoals(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// saved keeps the frame as it was before FieldSlotOne is bound; only the resumption
			// promise receives it.
			Frame saved = cframe;
			Flowable result = (Flowable) null;
			// end is a single mutable SegmentAtom, built from the start iseg and the current
			// position. It is bound once, and setEnd later moves its end, so the one binding
			// reflects each position tried.
			SegmentAtom end = new SegmentAtom(iseg, exp);
			// bind end
			cframe = cframe.addBinding(new Binding(SymbolAtoms.FieldSlotOne, (Flowable) end));
			// Tries ProcessGoalList at each suffix in turn. For (a b c) the positions are (a b c),
			// (b c) and (c). exp advances before setEnd runs, so end always matches the position
			// about to be tried. The loop stops at the first position that yields solutions.
			for (; exp != Compound.nil; exp = exp.cdr, end.setEnd(exp)) if ((result = ProcessGoalList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable stream = result;
				PatternClosure self = this;
				// Those solutions are interleaved with promise 47, which holds exp, iseg and
				// saved, so the remaining positions can be searched lazily.
				return stream.interleave((Forzable) new GenericPromise((DelayedCallInterface) self, 47, new object[] { exp, iseg, saved, env, globals }));
			}
			// check
			return ProcessGoalList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first element with MatchNotForm and chains the rest through continuation 46.
		/// An empty list fails, so the call after the loop in ProcessSegmentGoals, where exp is
		/// nil, yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoalList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// check
			if (exp != Compound.nil) {
				Flowable stream = MatchNotForm(exp.car, cframe, env, globals);
				PatternClosure self = this;
				return stream.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, 46, new object[] { exp.cdr, env, globals }));
			// check
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds FieldSlotTwo to the whole list exp as one segment and yields that single frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// loop
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The segment runs from exp to nil, so it covers every remaining element. Assigning to
			// cframe changes only the local parameter; the caller's frame is not altered.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.FieldSlotTwo, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Requires a compound headed by FieldsDecl; its arguments go to NegateGoalList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfe-functor check
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.FieldsDeclSymbol)) != null) return NegateGoalList(((Compound) exp).cdr, cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same chaining pattern as ConjoinGoals, with MatchSegmentFunctor for the first
		/// element and continuation 45 for the rest. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateGoalList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Compound.nil) {
				Flowable stream = MatchSegmentFunctor(exp.car, cframe, env, globals);
				PatternClosure self = this;
				return stream.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, 45, new object[] { exp.cdr, env, globals }));
			// check
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same pattern, with MatchKeywordFunctor2 for the first element and continuation
		/// 44 for the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternatives(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Compound.nil) {
				Flowable stream = MatchKeywordFunctor2(exp.car, cframe, env, globals);
				PatternClosure self = this;
				return stream.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, 44, new object[] { exp.cdr, env, globals }));
			// check
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element list, whose element is passed to MatchOrderedGoals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleAlternative(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// check
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchOrderedGoals(exp.car, cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a compound headed by FieldDecl; its argument list goes to ApplyOrderedGoals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedGoals(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfe-functor check
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.FieldDeclSymbol)) != null) return ApplyOrderedGoals(((Compound) exp).cdr, cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the arguments in order, with continuation 43 handling everything after the
		/// first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOrderedGoals(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Compound.nil) {
				// The first element is matched by BindKeywordValue, and that stream is passed to
				// ContinueKeywordResult before the rest are chained.
				Flowable stream = ContinueKeywordResult(BindKeywordValue(exp.car, cframe, env, globals), env, globals);
				PatternClosure self = this;
				return stream.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, 43, new object[] { exp.cdr, env, globals }));
			// check
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects exactly two elements, the first equalp to IntegerZero. The zero is dropped
		/// before the length check. For example, (0 g) passes g to MatchAssertedGoal, while (1 g),
		/// (0) and (0 g h) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertion(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// check
			if (exp != Compound.nil && exp.car.equalp((Sexp) AnalysisConstants.IntegerZero)) exp = exp.cdr;
			// check
			else return KStream.theEmptyStream;
			// check
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchAssertedGoal(exp.car, cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a compound headed by New; its arguments go to MatchAssertedSingle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertedGoal(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfe-functor check
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.NewSymbol)) != null) return MatchAssertedSingle(((Compound) exp).cdr, cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The argument list must hold exactly one item, which is passed to MatchFunctorForm; an
		/// empty or longer list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertedSingle(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// check
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchFunctorForm(exp.car, cframe, env, globals);
			// check
			else return KStream.theEmptyStream;
		}
	}
}
