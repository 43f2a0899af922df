/*
 * Rewrites an argument list by finding an element whose first item is EqualSymbol or
 * NotEqualSymbol, then rebuilding the list around that element, in one of four variants chosen by
 * closureid. apply runs an Entry method, which passes the list down through Loop, Clause,
 * Expression, Term, Head and Step. Each stage yields a lazy stream of frames and adds bindings for
 * the prefix, the rest of the list, the operator and its operands. A matching frame is adjoined to
 * the closure's environment and handed to a Rule method, which reassembles the list and passes it
 * to the function bound to a variant-specific symbol. Deferred steps are stored as numbered labels
 * with packed state arrays, and call decodes them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
#pragma warning disable 109
		/// <summary>
		/// A closure whose four matchers share one label space in call. Rule uses labels 0 to 5,
		/// Negation 6 to 11, Disjunction 12 to 17 and Conjunction 18 to 23. Within each block,
		/// offsets 0 to 5 go to AssertedMatch, SexpBinding, RestPush, SegmentPush, the Loop
		/// continuation and the adjoin-then-rule step. Adding or renumbering a label means changing
		/// both the site that creates the GenericPromise or GenericInternalFunction and the
		/// matching case in call. The layout of the state array must also stay identical in both
		/// places.
		/// </summary>
		public class QueryClosure10 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{

		/// <summary>
		/// Starts the Conjunction search over the argument list exp with an empty frame. apply uses
		/// it for closureid 3. exp is passed as both the current position and the segment start, so
		/// the first prefix bound to Slot1Symbol covers no elements. The result is the stream of
		/// frames Loop produces for the matching positions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// No bindings exist before the search starts; every binding added later in the
				// chain is layered onto this frame.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The two identical list arguments are the position to try and the fixed start of
				// the list; only the first one advances on later calls.
				return ConjunctionLoop(exp, exp, startFrame, env, globals);
		}

		/// <summary>
		/// Tries each position of the list from exp onward. It returns the frames of the first
		/// position that yields any, merged with a deferred search of the positions after it. iseg
		/// stays fixed at the list start across calls, so Slot1Symbol covers the elements from iseg
		/// up to the current position. Example: args is (a (E x y) b), E is EqualSymbol and a
		/// yields no frames. The first pass fails at a, exp moves to ((E x y) b) and the segment
		/// grows to cover a. The second pass returns the frames for (E x y), plus a promise to
		/// resume at (b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// Kept without the Slot1Symbol binding so that the resumed search from case 22
				// binds its own fresh prefix. If cframe were saved instead, each resumption would
				// stack one more Slot1Symbol binding on top of the old one.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				// Holds the latest Clause result so the loop can test it and return it in the same
				// step.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// The same segment object is held by the binding added next and is updated by the
				// loop header. setEnd therefore changes what Slot1Symbol refers to in cframe
				// without adding a binding. Each Loop call builds its own segment, so a resumed
				// search never alters the segment seen by frames this call already returned.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				// The prefix binding is added once, before the loop. Every Clause call below sees
				// the same cframe, whose Slot1Symbol segment grows as exp advances.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
				// Each pass moves exp one element along and then stretches the prefix to end at
				// the new position. The order matters, because setEnd must receive the already
				// advanced exp. Once exp is nil the loop stops without having returned, meaning no
				// position produced frames.
				for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = ConjunctionClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				    // Reached at the first position whose Clause result is not
				    // KStream.theEmptyStream. The loop returns at once, so the segment is not
				    // stretched past this position afterwards.
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
    QueryClosure10 owner = this;
    // Label 22 is the Conjunction continuation; case 22 of call reads the five entries below by
    // index, so their order must not change.
    int label = 22;
    object[] state = new object[5];
    // state[0] is the matched position, such as ((E x y) b) in the example. Case 22 resumes Loop
    // at its cdr, (b), one element past this match.
    state[0] = exp;
    // The list start, kept so that the resumed search measures its prefix from the same first
    // element.
    state[1] = iseg;
    // The frame without the prefix binding, which the resumed Loop extends with its own segment.
    state[2] = savedFrame;
    state[3] = env;
    state[4] = globals;
// Merges the frames found at this position with the frames the promise yields once forced. Later
// positions are searched only when the stream reaches the promise, not when this method returns.
return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				}
				// Reached only when every position failed. exp is nil here, so Clause returns
				// KStream.theEmptyStream, and that becomes the result of the whole search.
				return ConjunctionClause(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the current position, exp.car, as a compound whose first item is
		/// the operator. For each resulting frame, it binds Slot2Symbol to the elements after that
		/// element. For a nil position it returns the empty stream, which Loop relies on for its
		/// final call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				    // The element's own frames come from Expression. The flatmap below adds the
				    // rest binding to each frame, one at a time.
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ConjunctionExpression(exp.car, cframe, env, globals);
    QueryClosure10 owner = this;
    // Label 21 routes each frame to ConjunctionSegmentPush through call.
    int label = 21;
    object[] state = new object[3];
    // exp.cdr is packed now because case 21 receives only the frame as arg and takes the list tail
    // from state[0]. For the position ((E x y) b), the tail is (b).
    state[0] = exp.cdr;
    state[1] = env;
    state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for case 21, taking the tail of the list and one frame. It passes that tail as
		/// both segment arguments to SegmentBind, which uses only the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionSegmentPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return ConjunctionSegmentBind(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the frame extended with Slot2Symbol bound to a SegmentAtom that runs from exp to
		/// nil, covering every element after the matched one. For the tail (b) the segment covers
		/// b; for a match at the last position it covers nothing. The frame itself is the single
		/// result handed back to flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionSegmentBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Passes the element through WfeHelper.wfeCheckExpression and continues with the value
		/// that call returns, not with the original element. A null result gives the empty stream,
		/// so that element cannot match. Any non-null result is cast to Compound before Term reads
		/// its head and tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// The assignment replaces exp, so the cast and Term below work on the checked
				// value.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return ConjunctionTerm(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals); else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a non-empty compound. Its first item goes to Head, and through case 20 every
		/// frame Head yields gets Slot3Symbol bound to the remaining items. For (E x y) the head is
		/// E and the operands are (x y); an empty compound gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				    // Head both tests the operator and binds it, so the frames reaching the
				    // flatmap already carry FunctionTwoSymbol.
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ConjunctionHead(exp.car, cframe, env, globals);
    QueryClosure10 owner = this;
    // Label 20 sends each frame to ConjunctionRestPush with the operand tail from state[0].
    int label = 20;
    object[] state = new object[3];
    // Only the operand tail is packed, because Head has already consumed exp.car.
    state[0] = exp.cdr;
    state[1] = env;
    state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for case 20. It forwards the operand tail as both arguments to RestBind, which
		/// uses only the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionRestPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return ConjunctionRestBind(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3Symbol to the segment from exp to nil, so the Rule methods can read the
		/// operands of (E x y), that is (x y), as one segment. With no operands, as in (E), the
		/// segment covers nothing, and the operator is later applied to an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionRestBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Tests the head item with Step and binds FunctionTwoSymbol to that same item in every
		/// frame that passes. The Rule methods therefore apply the operator that was actually
		/// found, either EqualSymbol, NotEqualSymbol or a typed expression whose inner expression
		/// equals one of them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
				// Step yields the incoming frame unchanged, possibly more than once, or nothing;
				// no bindings are added before this point.
				matched = ConjunctionStep(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
				QueryClosure10 owner = this;
				// Label 19 sends each accepted frame to ConjunctionSexpBinding.
				int label = 19;
				object[] state = new object[3];
				// state[0] is the head item as it stands, not its getExpression, so a typed head
				// is bound with its wrapper.
				state[0] = exp;
				state[1] = env;
				state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
		}

		/// <summary>
		/// Entry for case 19. It returns the frame with FunctionTwoSymbol bound to the head item,
		/// and this frame becomes the single result for that input frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		}

		/// <summary>
		/// Offers two alternatives for the head item. The first is the frames from QueryMatch. The
		/// second, reached through the promise handled by case 18, is the frames from AssertedMatch
		/// on the same frame. Each alternative yields the incoming frame or nothing, so Step yields
		/// the frame once for each alternative that accepts the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// Saved so the deferred AssertedMatch test in case 18 receives the frame Step was
				// given.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
				// QueryMatch runs immediately; AssertedMatch runs only when the interleaved stream
				// forces the promise.
				matched = ConjunctionQueryMatch(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
				QueryClosure10 owner = this;
				// Label 18 runs ConjunctionAssertedMatch with the four entries below, in this
				// order.
				int label = 18;
				object[] state = new object[4];
				state[0] = exp;
				state[1] = savedFrame;
				state[2] = env;
				state[3] = globals;
return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
		}

		/// <summary>
		/// Accepts the head when it equals NotEqualSymbol, or when it is a typed expression whose
		/// inner expression equals NotEqualSymbol. On acceptance it returns the frame unchanged as
		/// a one-frame result; otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionAssertedMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// The nested ifs share one return, so the empty stream is returned only when both
				// the direct and the typed comparison fail. typedExpressionp is checked before
				// getExpression is called, and the typed test runs only when the direct comparison
				// fails.
				if (!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return cframe;
		}

		/// <summary>
		/// Same test as ConjunctionAssertedMatch, but against EqualSymbol. This is the first
		/// alternative Step tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionQueryMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// As in AssertedMatch, the frame comes back only when either comparison succeeds.
				if (!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return cframe;
		}

		/// <summary>
		/// Rebuilds the argument list from the bindings, which it reads as variables of env because
		/// apply or call adjoined the matched frame. Working outward: the operands in Slot3Symbol
		/// are appended to nil and given to the operator in FunctionTwoSymbol. That result is
		/// consed onto nil and given to the function in ParenSymbol. Its outcome is consed onto the
		/// Slot2Symbol rest, the Slot1Symbol prefix is appended in front, and the whole list goes
		/// to the function bound to NotSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjunctionRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// For prefix (a), operator E, operands (x y) and rest (b), the list handed on is
				// a, then the ParenSymbol result, then b. Every value is combined through cross
				// with Compound.appendFunc or Compound.consFunc.
				return env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Entry point used by apply for closureid 2. It runs the same search as ConjunctionEntry,
		/// but its deferred steps use labels 12 to 16, so call routes them back into the
		/// Disjunction methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// As in ConjunctionEntry, the search starts with no bindings.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return DisjunctionLoop(exp, exp, startFrame, env, globals);
		}

		/// <summary>
		/// Same position-by-position search as ConjunctionLoop. A successful position is merged
		/// with a promise that resumes at its cdr through label 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// Frame without the prefix binding, handed to the resumed search so it can bind a
				// fresh Slot1Symbol segment.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// Each call builds its own segment, and only this call moves its end, through
				// setEnd in the loop header.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
				// exp advances before setEnd so the prefix always ends at the position being
				// tried.
				for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = DisjunctionClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
    QueryClosure10 owner = this;
    // Case 16 unpacks these five entries in this order and resumes at state[0].cdr.
    int label = 16;
    object[] state = new object[5];
    state[0] = exp;
    state[1] = iseg;
    state[2] = savedFrame;
    state[3] = env;
    state[4] = globals;
return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				}
				// exp is nil here, so this returns the empty stream after every position failed.
				return DisjunctionClause(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the current position and, through label 15, binds Slot2Symbol to
		/// the elements after it in each resulting frame. A nil position gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = DisjunctionExpression(exp.car, cframe, env, globals);
    QueryClosure10 owner = this;
    // Label 15 routes each frame to DisjunctionSegmentPush with the list tail in state[0].
    int label = 15;
    object[] state = new object[3];
    state[0] = exp.cdr;
    state[1] = env;
    state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for case 15. It passes the tail twice, and DisjunctionSegmentBind uses only the
		/// first copy.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionSegmentPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return DisjunctionSegmentBind(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot2Symbol to the segment from exp to nil, covering the elements after the match,
		/// and returns the frame as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionSegmentBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Continues only with a non-null value from WfeHelper.wfeCheckExpression, cast to
		/// Compound; a null value gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return DisjunctionTerm(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals); else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Splits a non-empty compound into its head, tested by DisjunctionHead, and its operand
		/// tail, bound by label 14. An empty compound gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = DisjunctionHead(exp.car, cframe, env, globals);
    QueryClosure10 owner = this;
    // Label 14 routes each frame to DisjunctionRestPush with the operand tail from state[0].
    int label = 14;
    object[] state = new object[3];
    state[0] = exp.cdr;
    state[1] = env;
    state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for case 14. It forwards the operand tail to DisjunctionRestBind.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionRestPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return DisjunctionRestBind(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3Symbol to the operands from exp to nil, which DisjunctionRule later appends
		/// and passes to the operator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionRestBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Tests the head with DisjunctionStep, then binds FunctionTwoSymbol to the same head item
		/// through label 13.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
				matched = DisjunctionStep(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
				QueryClosure10 owner = this;
				// Label 13 runs DisjunctionSexpBinding on each frame that passed the operator
				// test.
				int label = 13;
				object[] state = new object[3];
				state[0] = exp;
				state[1] = env;
				state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
		}

		/// <summary>
		/// Entry for case 13. It returns the frame with FunctionTwoSymbol bound to the head item as
		/// it stands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		}

		/// <summary>
		/// Tries DisjunctionQueryMatch now and DisjunctionAssertedMatch through the promise for
		/// label 12. The incoming frame is yielded once for each test the head passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
				matched = DisjunctionQueryMatch(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
				QueryClosure10 owner = this;
				// Case 12 unpacks the head, the saved frame, env and globals in this order.
				int label = 12;
				object[] state = new object[4];
				state[0] = exp;
				state[1] = savedFrame;
				state[2] = env;
				state[3] = globals;
return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
		}

		/// <summary>
		/// Yields the frame unchanged when the head is NotEqualSymbol or a typed expression
		/// wrapping it; otherwise yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionAssertedMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return cframe;
		}

		/// <summary>
		/// Yields the frame unchanged when the head is EqualSymbol or a typed expression wrapping
		/// it; otherwise yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionQueryMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return cframe;
		}

		/// <summary>
		/// Builds the same list as ConjunctionRule from the same five bindings: prefix, then the
		/// ParenSymbol result of the operator applied to its operands, then the rest. Only the
		/// final function differs; here it is the value of ModuloSymbol in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Entry point used by apply for closureid 1. It runs the same search as ConjunctionEntry,
		/// with deferred steps on labels 6 to 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// As in the other Entry methods, the search starts from a frame with no bindings.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return NegationLoop(exp, exp, startFrame, env, globals);
		}

		/// <summary>
		/// Same search as ConjunctionLoop. It returns the frames of the first matching position,
		/// merged with a promise that resumes at the next position through label 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// Saved before the prefix binding so the resumed search can bind its own segment.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
				// exp advances first and setEnd follows, so Slot1Symbol covers the elements before
				// the position now being tried.
				for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = NegationClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
    QueryClosure10 owner = this;
    // Case 10 resumes NegationLoop at state[0].cdr with the list start and saved frame from this
    // array.
    int label = 10;
    object[] state = new object[5];
    state[0] = exp;
    state[1] = iseg;
    state[2] = savedFrame;
    state[3] = env;
    state[4] = globals;
return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				}
				// Only reached with exp at nil, which makes NegationClause return the empty
				// stream.
				return NegationClause(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the current position, and through label 9 binds Slot2Symbol to
		/// the elements after it in each frame. A nil position gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = NegationExpression(exp.car, cframe, env, globals);
    QueryClosure10 owner = this;
    // Label 9 routes each frame to NegationSegmentPush with the list tail from state[0].
    int label = 9;
    object[] state = new object[3];
    state[0] = exp.cdr;
    state[1] = env;
    state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for case 9. It passes the tail to NegationSegmentBind, which uses only the first
		/// of the two copies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationSegmentPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return NegationSegmentBind(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot2Symbol to the segment from exp to nil and returns that frame as the single
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationSegmentBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Only a non-null value from WfeHelper.wfeCheckExpression goes on to NegationTerm, cast to
		/// Compound; a null value gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return NegationTerm(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals); else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Splits a non-empty compound into the head, tested by NegationHead, and the operand tail,
		/// bound through label 8. An empty compound gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = NegationHead(exp.car, cframe, env, globals);
    QueryClosure10 owner = this;
    // Label 8 routes each frame to NegationRestPush with the operand tail from state[0].
    int label = 8;
    object[] state = new object[3];
    state[0] = exp.cdr;
    state[1] = env;
    state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for case 8. It forwards the operand tail to NegationRestBind.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationRestPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return NegationRestBind(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3Symbol to the operands, the segment from exp to nil, for NegationRule to
		/// append.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationRestBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Tests the head with NegationStep, then binds FunctionTwoSymbol to it through label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
				matched = NegationStep(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
				QueryClosure10 owner = this;
				// Label 7 runs NegationSexpBinding on each frame that passed.
				int label = 7;
				object[] state = new object[3];
				state[0] = exp;
				state[1] = env;
				state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
		}

		/// <summary>
		/// Entry for case 7. It returns the frame with FunctionTwoSymbol bound to the head item as
		/// it stands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		}

		/// <summary>
		/// Tries NegationQueryMatch now and NegationAssertedMatch later through the promise for
		/// label 6, and yields the frame for each test the head passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
				matched = NegationQueryMatch(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
				QueryClosure10 owner = this;
				// Case 6 unpacks the head, the saved frame, env and globals in this order.
				int label = 6;
				object[] state = new object[4];
				state[0] = exp;
				state[1] = savedFrame;
				state[2] = env;
				state[3] = globals;
return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
		}

		/// <summary>
		/// Yields the frame unchanged for NotEqualSymbol or a typed expression wrapping it;
		/// otherwise yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationAssertedMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return cframe;
		}

		/// <summary>
		/// Yields the frame unchanged for EqualSymbol or a typed expression wrapping it; otherwise
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationQueryMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return cframe;
		}

		/// <summary>
		/// Builds the same prefix, ParenSymbol result and rest list as ConjunctionRule, then hands
		/// it to the function bound to DivideSymbol in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegationRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Entry point used by apply for closureid 0. It runs the same search as ConjunctionEntry,
		/// with deferred steps on labels 0 to 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// The search starts from a frame with no bindings, as in the other variants.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return RuleLoop(exp, exp, startFrame, env, globals);
		}

		/// <summary>
		/// Same search as ConjunctionLoop. It returns the frames of the first matching position,
		/// merged with a promise that resumes at the next position through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// Saved before the prefix binding so the resumed search can bind its own segment.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
				// exp advances first and setEnd follows, so Slot1Symbol covers the elements before
				// the position being tried.
				for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = RuleClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
    QueryClosure10 owner = this;
    // Case 4 resumes RuleLoop at state[0].cdr with the list start and saved frame from this array.
    int label = 4;
    object[] state = new object[5];
    state[0] = exp;
    state[1] = iseg;
    state[2] = savedFrame;
    state[3] = env;
    state[4] = globals;
return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				}
				// Only reached with exp at nil, which makes RuleClause return the empty stream.
				return RuleClause(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the current position, and through label 3 binds Slot2Symbol to
		/// the elements after it in each frame. A nil position gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = RuleExpression(exp.car, cframe, env, globals);
    QueryClosure10 owner = this;
    // Label 3 routes each frame to RuleSegmentPush with the list tail from state[0].
    int label = 3;
    object[] state = new object[3];
    state[0] = exp.cdr;
    state[1] = env;
    state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for case 3. It forwards the tail to RuleSegmentBind, which uses only the first
		/// copy.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleSegmentPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return RuleSegmentBind(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot2Symbol to the segment from exp to nil and returns that frame as the single
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleSegmentBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Only a non-null value from WfeHelper.wfeCheckExpression goes on to RuleTerm, cast to
		/// Compound; a null value gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return RuleTerm(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals); else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Splits a non-empty compound into the head, tested by RuleHead, and the operand tail,
		/// bound through label 2. An empty compound gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = RuleHead(exp.car, cframe, env, globals);
    QueryClosure10 owner = this;
    // Label 2 routes each frame to RuleRestPush with the operand tail from state[0].
    int label = 2;
    object[] state = new object[3];
    state[0] = exp.cdr;
    state[1] = env;
    state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
				} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for case 2. It forwards the operand tail to RuleRestBind.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleRestPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return RuleRestBind(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3Symbol to the operands, the segment from exp to nil, for RuleApplication to
		/// append.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleRestBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Tests the head with RuleStep, then binds FunctionTwoSymbol to it through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
				matched = RuleStep(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
				QueryClosure10 owner = this;
				// Label 1 runs RuleSexpBinding on each frame that passed.
				int label = 1;
				object[] state = new object[3];
				state[0] = exp;
				state[1] = env;
				state[2] = globals;
return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
		}

		/// <summary>
		/// Entry for case 1. It returns the frame with FunctionTwoSymbol bound to the head item as
		/// it stands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		}

		/// <summary>
		/// Tries RuleQueryMatch now and RuleAssertedMatch later through the promise for label 0,
		/// and yields the frame for each test the head passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
				matched = RuleQueryMatch(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
				QueryClosure10 owner = this;
				// Case 0 unpacks the head, the saved frame, env and globals in this order.
				int label = 0;
				object[] state = new object[4];
				state[0] = exp;
				state[1] = savedFrame;
				state[2] = env;
				state[3] = globals;
return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
		}

		/// <summary>
		/// Yields the frame unchanged for NotEqualSymbol or a typed expression wrapping it;
		/// otherwise yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleAssertedMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return cframe;
		}

		/// <summary>
		/// Yields the frame unchanged for EqualSymbol or a typed expression wrapping it; otherwise
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleQueryMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if (!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return cframe;
		}

		/// <summary>
		/// Builds the same prefix, ParenSymbol result and rest list as ConjunctionRule, then hands
		/// it to the function bound to MultiplySymbol in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
 /// <summary>
 /// Runs a deferred step by label. Promises created for interleave ignore arg and find every input
 /// in state. Functions created for flatmap receive the current frame as arg and take their other
 /// inputs from state. Each case casts state entries back in the order the creating method stored
 /// them, so a changed index surfaces as an InvalidCastException or a wrong value only when the
 /// step runs.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
 {
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
   // Unknown labels fall through the switch and return null.
   switch( label )   {
     // Promise from RuleStep: runs the NotEqualSymbol test on the frame saved in state[1], the
     // same frame RuleQueryMatch was given.
     case 0:       result = RuleAssertedMatch(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);       break;
     // flatmap function from RuleHead: arg is a frame that passed the operator test, and state[0]
     // is the head item to bind.
     case 1:       result = RuleSexpBinding(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // flatmap function from RuleTerm: state[0] is the operand tail to bind to Slot3Symbol in the
     // frame arg.
     case 2:       result = RuleRestPush(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // flatmap function from RuleClause: state[0] is the list tail to bind to Slot2Symbol in the
     // frame arg.
     case 3:       result = RuleSegmentPush(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // Promise from RuleLoop: resumes the search one element past the position in state[0],
     // keeping the list start and the frame saved before the prefix binding.
     case 4:       result = RuleLoop(( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);       break;
     // Created only in apply's CallXOperatorSymbol branch for closureid 0. The frame is taken from
     // arg.getHead(), just as apply takes one from matches.getHead(), and is adjoined to the
     // closure's env. The resulting environment is held in the static field
     // InternalFunction.addjoinresult before use.
     case 5:       Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
       // RuleApplication reads the five bindings through this environment and rebuilds the list
       // for this one frame.
       result = RuleApplication( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ( Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);       break;
     // Promise from NegationStep: runs the NotEqualSymbol test on the saved frame in state[1].
     case 6:       result = NegationAssertedMatch(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);       break;
     // flatmap function from NegationHead, binding the head item in state[0] into the frame arg.
     case 7:       result = NegationSexpBinding(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // flatmap function from NegationTerm, binding the operand tail in state[0] into the frame
     // arg.
     case 8:       result = NegationRestPush(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // flatmap function from NegationClause, binding the list tail in state[0] into the frame arg.
     case 9:       result = NegationSegmentPush(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // Promise from NegationLoop: resumes at state[0].cdr with the list start and the frame saved
     // before the prefix binding.
     case 10:       result = NegationLoop(( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);       break;
     // Created only in apply's CallXOperatorSymbol branch for closureid 1; the frame is adjoined
     // to env, and NegationRule runs against the result.
     case 11:       Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
       result = NegationRule( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ( Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);       break;
     // Promise from DisjunctionStep: runs the NotEqualSymbol test on the saved frame in state[1].
     case 12:       result = DisjunctionAssertedMatch(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);       break;
     // flatmap function from DisjunctionHead, binding the head item in state[0] into the frame
     // arg.
     case 13:       result = DisjunctionSexpBinding(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // flatmap function from DisjunctionTerm, binding the operand tail in state[0] into the frame
     // arg.
     case 14:       result = DisjunctionRestPush(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // flatmap function from DisjunctionClause, binding the list tail in state[0] into the frame
     // arg.
     case 15:       result = DisjunctionSegmentPush(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // Promise from DisjunctionLoop: resumes at state[0].cdr with the list start and the frame
     // saved before the prefix binding.
     case 16:       result = DisjunctionLoop(( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);       break;
     // Created only in apply's CallXOperatorSymbol branch for closureid 2; the frame is adjoined
     // to env, and DisjunctionRule runs against the result.
     case 17:       Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
       result = DisjunctionRule( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ( Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);       break;
     // Promise from ConjunctionStep: runs the NotEqualSymbol test on the saved frame in state[1].
     case 18:       result = ConjunctionAssertedMatch(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);       break;
     // flatmap function from ConjunctionHead, binding the head item in state[0] into the frame
     // arg.
     case 19:       result = ConjunctionSexpBinding(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // flatmap function from ConjunctionTerm, binding the operand tail in state[0] into the frame
     // arg.
     case 20:       result = ConjunctionRestPush(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // flatmap function from ConjunctionClause, binding the list tail in state[0] into the frame
     // arg.
     case 21:       result = ConjunctionSegmentPush(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);       break;
     // Promise from ConjunctionLoop: resumes at state[0].cdr with the list start and the frame
     // saved before the prefix binding.
     case 22:       result = ConjunctionLoop(( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], ( Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);       break;
     // Created only in apply's CallXOperatorSymbol branch for closureid 3; the frame is adjoined
     // to env, and ConjunctionRule runs against the result.
     case 23:       Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
       result = ConjunctionRule( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ( Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);       break;
 }   return result; }
		/// <summary>
		/// Selects the variant apply runs: 3 is Conjunction, 2 Disjunction, 1 Negation and 0 Rule.
		/// Any other value matches no case in apply.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Stores the variant selector. env goes to the ClosureAtom base and is the environment
		/// that apply and call later adjoin matched frames to.
		/// </summary>
		public QueryClosure10(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
    		closureid = cid;
		}

		/// <summary>
		/// Runs the selected matcher over args, then branches on exp. When exp is not
		/// CallXOperatorSymbol, only the first frame of the match stream is used and the rebuilt
		/// list is returned directly. When it is, every frame is rebuilt through flatmap. With no
		/// match, CallXOperatorSymbol gives the empty stream and a SymbolAtom exp is returned as it
		/// is. Anything else throws UnknownErrorException, with the message "Out of the language"
		/// for a null exp and exp.ToString() otherwise.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
// Each case assigns matches. For a closureid outside 0 to 3 no case runs, so matches and result
// both stay null.
switch( closureid ){ case 3:
matches = ConjunctionEntry( args, env, globals);
					// The else below binds to the inner if, so the CallXOperatorSymbol branch is
					// also taken only for a non-empty match stream. When matches is empty, result
					// stays null here and the check after the switch supplies it.
					if ( matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if ( exp != OperatorSymbols.CallXOperatorSymbol) result = ConjunctionRule( 
env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals); else
						{
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
 QueryClosure10 owner = this;
 // Label 23 sends each frame to case 23 of call, which adjoins it to env and runs ConjunctionRule.
 // globals is the only state that step needs.
 int label = 23;
object[] state = new object[ 1];
 state[0] = globals;
result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
						}
break;
 // Disjunction variant, with the same decision flow: DisjunctionRule for a single frame, label 17
 // for the CallXOperatorSymbol branch.
 case 2:
matches = DisjunctionEntry( args, env, globals);
					if ( matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if ( exp != OperatorSymbols.CallXOperatorSymbol) result = DisjunctionRule( 
env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals); else
						{
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
 QueryClosure10 owner = this;
 // Case 17 of call reads globals from state[0].
 int label = 17;
object[] state = new object[ 1];
 state[0] = globals;
result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
						}
break;
 // Negation variant, with the same decision flow: NegationRule for a single frame, label 11 for
 // the CallXOperatorSymbol branch.
 case 1:
matches = NegationEntry( args, env, globals);
					if ( matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if ( exp != OperatorSymbols.CallXOperatorSymbol) result = NegationRule( 
env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals); else
						{
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
 QueryClosure10 owner = this;
 // Case 11 of call reads globals from state[0].
 int label = 11;
object[] state = new object[ 1];
 state[0] = globals;
result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
						}
break;
 // Rule variant, with the same decision flow: RuleApplication for a single frame, label 5 for the
 // CallXOperatorSymbol branch.
 case 0:
matches = RuleEntry( args, env, globals);
					if ( matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if ( exp != OperatorSymbols.CallXOperatorSymbol) result = RuleApplication( 
env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals); else
						{
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
 QueryClosure10 owner = this;
 // Case 5 of call reads globals from state[0].
 int label = 5;
object[] state = new object[ 1];
 state[0] = globals;
result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) owner, label, state));
						}
break;
 }
// Runs only when the search found no matching position. A non-empty stream keeps the result set
// inside the switch.
if (matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
if (exp == OperatorSymbols.CallXOperatorSymbol)
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
result = exp; else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( (exp == null ? "Out of the language" : exp.ToString()));
				// Holds a rebuilt list, a flatmapped stream, the empty stream or exp, depending on
				// the branch taken above.
				return result;
		}
}
#pragma warning restore 109
}
