/*
 * Matches a list of expressions against one of four patterns and rebuilds it from the bindings: a
 * qualifying FloorDivide element moves ahead of an earlier ImportsKeyword or NamespaceKeyword
 * form, a SameLine() marker next to a keyword-headed statement is dropped, or an element,
 * SameLine() and a comment form become the element plus a SameLineComment call. Each pattern is a
 * method chain that takes the rest of the list and the bindings so far and returns a stream of
 * extended frames, empty on failure. Alternatives are joined by interleave and resumed through
 * objects whose integer labels route back into call(); apply picks the pattern by closureid.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
/// <summary>
/// Closure atom holding four match-and-rebuild rules; the closureid given to the constructor picks
/// which one apply runs (0 comment rule, 1 statement rule, 2 same-line rule, 3 directive rule).
/// Every matcher method has the same calling shape: the expression or remaining list, the current
/// Frame, the environment and globals. Each returns either a Flowable of frames or
/// KStream.theEmptyStream, and callers detect failure by comparing against theEmptyStream by
/// reference, so a matcher must return that exact object to signal no match.
/// </summary>
public class VectorStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Entry for the directive rule. The pattern, left to right, is a Slot1 segment, an
    /// ImportsKeyword or NamespaceKeyword form, a Slot2 segment, a FloorDivide form that passes the
    /// define or undef test, and a Slot3 tail. The result is a stream of frames, with frames for
    /// each successful way of splitting the list into those parts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectiveRule
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Matching starts from the empty frame, so bindings from an earlier match cannot leak into
        // this one.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // The list is passed twice, once as the scan position and once as the start of the Slot1
        // segment, so Slot1 begins empty.
        return ScanDirectiveRulePrefix(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// Binds Slot1 to the prefix of the list that ends at exp, trying the shortest prefix first.
    /// Example with (a b c): Slot1 = () while the statement is tried at a; if that fails the
    /// segment end moves so Slot1 = (a) and b is tried, then (a b) with c. The first position that
    /// succeeds is returned interleaved with a promise that resumes the scan one element further,
    /// so longer prefixes are still offered as alternatives.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanDirectiveRulePrefix
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // cframe1 keeps the frame without Slot1, so the resumed scan (label 44) binds a fresh
        // segment instead of stacking a second Slot1. setEnd changes segatom0 in place, and the
        // frame already holds that object, so each retry sees the longer prefix without rebuilding
        // the frame. The change only happens after a failed attempt, so no frame already handed to
        // a caller sees its Slot1 move. Label 44 resumes with exp.cdr as the new end and the same
        // start iseg.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp); for (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1,segatom0)); (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segatom0).setEnd(exp)) if ((flow = MatchDirectiveRuleStatement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flow).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,44,new Object[]{exp,iseg,cframe1,env,globals}));
            // Reached only when every position failed and exp is nil; the statement matcher
            // returns the empty stream on nil, so this is the overall failure result.
            return
            MatchDirectiveRuleStatement(exp,cframe,env,globals);
        }
    /// <summary>
    /// Matches the current element as an ImportsKeyword or NamespaceKeyword form and then, for each
    /// frame that produces, scans the elements after it for the Slot2 segment and the directive
    /// (label 43). A nil list cannot hold the statement, so it fails at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectiveRuleStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // exp.cdr, env and globals are captured when the function object is created; the frame
        // produced by the statement match arrives later as the arg of call().
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchImportStatement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,43,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Starts the Slot2 scan with an empty segment beginning at exp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanDirectiveRuleMiddle
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Passing exp as both position and segment start makes the first candidate for Slot2 the
        // empty segment.
        return ScanDirectiveRuleMiddleFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// Same shortest-first segment search as the Slot1 scan, but it binds Slot2 and looks for a
    /// qualifying FloorDivide element at each position. Label 42 resumes one element later,
    /// starting again from the frame that does not yet hold Slot2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanDirectiveRuleMiddleFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The segment is extended in place after each failure, so Slot2 always covers the elements
        // from iseg up to the current candidate. Example: with the rest after the imports form
        // being (x y D), where D is an accepted FloorDivide form, the attempts at x and y fail and
        // Slot2 = (x y) when D matches.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp); for (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2,segatom0)); (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segatom0).setEnd(exp)) if ((flow = MatchDirectiveRuleDirective(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flow).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,42,new Object[]{exp,iseg,cframe1,env,globals}));
            // Only reached after every position failed; exp is nil here, so the directive matcher
            // returns the empty stream.
            return
            MatchDirectiveRuleDirective(exp,cframe,env,globals);
        }
    /// <summary>
    /// Tests the current element with MatchDirective and, for each frame it accepts, binds Slot3 to
    /// everything after that element (label 41).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectiveRuleDirective
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A nil list has no element to test, so the rule fails here rather than inside
        // MatchDirective.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchDirective(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,41,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds Slot3 to the whole remaining list; it has no failure case, and a nil remainder gives
    /// an empty Slot3.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDirectiveRuleTail
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The list is both position and start, matching the calling shape of the other segment
        // binders.
        return BindDirectiveRuleTailFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// iseg is not read; the segment is built from exp to nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDirectiveRuleTailFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The extended frame itself is returned as the result flow, which is how binders report a
        // single successful match.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot3
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Accepts a FloorDivide form that passes the define test, interleaved with the undef
    /// alternative (label 40), so one element can yield frames from either test or both.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirective
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Both alternatives receive the same incoming frame; the undef path is produced through
        // call() with label 40 when the interleaved stream asks for it.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; matchresult = MatchDefineDirectiveCall(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult).interleave(
                new Zenletia.Kablok.Runtime.utils.GenericPromise(this,40,new Object[]{exp,cframe1,env,globals}));
        }
    /// <summary>
    /// Undef branch of MatchDirective, reached through label 40.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefDirectiveAlternative
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Adds nothing beyond MatchUndefDirectiveCall; it exists as the target the label dispatch
        // calls.
        return MatchUndefDirectiveCall(exp,cframe,env,globals);
        }
    /// <summary>
    /// Requires a compound whose functor is FloorDivide; the arguments (cdr) are then checked.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefDirectiveCall
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // wfeFunctorCheckExpression returns null for anything that is not a FloorDivide functor
        // form, which ends this branch with the empty stream.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FloorDivide)) != null) return
                MatchUndefDirectiveCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Accepts exactly one argument: no arguments and two or more arguments both fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefDirectiveCallArgs
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The argument is bound to DirectiveComment before the filter runs, because the undef test
        // reads DirectiveComment from the environment; reversing the order would leave the lookup
        // without a value. Example: (FloorDivide c) binds DirectiveComment = c, while (FloorDivide
        // c d) fails on the cdr check.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                FilterUndefDirective(BindUndefDirectiveComment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals),env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Keeps the candidate frame only if the undef test over it is not FALSE. An empty test result
    /// drops it; a single-result test is compared against Globals.FALSE; a multi-result test is
    /// flat-mapped through label 39, which keeps the frame once for each non-FALSE result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterUndefDirective
 (
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // An empty candidate needs no test and stays empty.
        if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; Zenletia.Kablok.Runtime.evaluator.streams.Flowable flM = null;
        // The frame is adjoined to env so the test can look up DirectiveComment; the frame is
        // passed as a Frame because binders return frames as their result flow.
        flM = TestUndefDirective(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
        // Globals.FALSE is compared by reference, so only that exact object rejects the frame; any
        // other single value keeps matchresult unchanged.
        if (flM == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) flM = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (flM.isSingletonStream()) {if (flM != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flM = matchresult;else flM = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else
        flM = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flM).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,39,new Object[]{matchresult}));
        // The result is the candidate frame, the empty stream, or a flow of candidate copies from
        // label 39.
        return flM;
        }
    /// <summary>
    /// Runs the undef predicate against an environment that already holds DirectiveComment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestUndefDirective
 (
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Delegates with no change, keeping the test separate from the filter logic.
        return IsUndefDirective(env,globals);
        }
    /// <summary>
    /// Binds DirectiveComment to the single FloorDivide argument as it is, without wrapping it in a
    /// segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUndefDirectiveComment
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The argument is one expression, so it is bound directly rather than as a SegmentAtom.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DirectiveComment
                ,exp));
        // Returning the frame reports success to FilterUndefDirective.
        return cframe;
        }
    /// <summary>
    /// Returns TRUE when the EPair value from env, applied to the list (UndefDirectiveAtom,
    /// DirectiveComment), yields as its first result an EPair form of two strings in which the
    /// second begins with the characters of the first; otherwise returns FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUndefDirective
 (
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Builds the argument list with cross and consFunc, UndefDirectiveAtom consed onto
        // (DirectiveComment), then applies the EPair binding and keeps only the head of its
        // result.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp predicate = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.EPair))
        .apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ReservedAtoms.UndefDirectiveAtom)
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.DirectiveComment))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        ,null,globals).getHead();
        // flow holds each match attempt so the branch can test it against the empty stream.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
        // The pair match starts from an empty frame, independent of the rule frame being filtered.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // The DefineKeyword and Rest bindings made while matching the pair stay inside this test;
        // only the TRUE or FALSE outcome leaves the method.
        if ((flow = MatchUndefDirectivePair(predicate,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
            // A successful pair match is the only path that yields TRUE.
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }else
        if ((flow = MatchAnyUndefDirective(predicate,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            // Every path other than a successful pair match ends in FALSE.
            return
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
    /// <summary>
    /// Succeeds on any expression by returning the frame it was given unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyUndefDirective
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            expr,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // No check is made on expr.
        return cframe;
        }
    /// <summary>
    /// Requires an EPair functor form and passes its items on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefDirectivePair
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A null from wfeFunctorCheckExpression means the predicate result is not an EPair form,
        // so the pair fails.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.EPair)) != null) return
                MatchUndefDirectivePairItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// The first item must be a string, whose characters are bound to DefineKeyword; each resulting
    /// frame then checks the remaining items (label 38).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefDirectivePairItems
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // An EPair form with no items fails here.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchUndefDirectiveFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,38,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Requires exactly one item left, which must be a string; zero or more than one remaining item
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefDirectiveSecond
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The cdr check enforces that the pair has exactly two items.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchUndefDirectiveSecondString(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Non-strings fail; a string is converted to its character list for the prefix compare.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefDirectiveSecondString
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // toCharList turns the string into a Compound of characters so it can be walked with car
        // and cdr.
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) return
                CompareUndefDirectiveSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Forwards to the comparison without change.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareUndefDirectiveSecond
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The frame passed here must already hold DefineKeyword from the first item.
        return CompareUndefDirectiveSecondFrom(exp,cframe,env,globals);
        }
    /// <summary>
    /// Checks that the second string's characters begin with the DefineKeyword segment bound from
    /// the first string, then binds Rest to the characters after it. Example: first "ab", second
    /// "abc": a and b match, the loop stops when istart reaches the segment end, and Rest = (c). A
    /// second string "a" runs out while b is still expected, so it fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareUndefDirectiveSecondFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // DefineKeyword must hold a SegmentAtom, which the first-item binder stores; any other
        // value throws a plain Exception. end and istart come from that segment, so the loop walks
        // exactly the characters of the first string.
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null; Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound istart = null;Zenletia.Kablok.Runtime.parser.sexpressions.Sexp svar =cframe.getBinding(SymbolCatalog.DefineKeyword).firstValue();if (svar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom atom=(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) svar; end = atom.getEnd(); istart = atom.getStart();}else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment")
        ;for(; istart != end; istart = istart.cdr,exp = exp.cdr)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
            { 
                // Each step compares one pair of elements with equalp, with istart and exp
                // advancing together; a mismatch fails the whole pair.
                if (!exp.car.equalp(istart.car)) 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp now points just past the matched prefix; it is nil when both strings are equal,
            // which gives an empty Rest.
            return
            BindUndefDirectiveRest(exp,cframe,env,globals);
        }
    /// <summary>
    /// Binds Rest to the leftover characters of the second string.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUndefDirectiveRest
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The leftover list is passed as both position and start.
        return BindUndefDirectiveRestFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// Has no failure case; the segment runs from exp to nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUndefDirectiveRestFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Rest may be empty, so a second string equal to the first is accepted.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Only a StringAtom first item is accepted.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefDirectiveFirst
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The character list, not the atom, is what gets bound, so the later compare can walk it.
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) return
                BindUndefDirectiveFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds DefineKeyword to the full character list of the first string.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUndefDirectiveFirst
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list, so the segment covers every character.
        return BindUndefDirectiveFirstFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// The comparison walks this segment later, so this binding must be made before
    /// MatchUndefDirectiveSecond runs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUndefDirectiveFirstFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The segment end is nil, which is the stop condition the comparison loop uses.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DefineKeyword
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Define branch of MatchDirective, tried before the undef branch; its structure mirrors the
    /// undef path.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineDirectiveCall
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A non-FloorDivide element makes wfeFunctorCheckExpression return null and this branch
        // fail.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FloorDivide)) != null) return
                MatchDefineDirectiveCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Same one-argument rule as the undef path: (FloorDivide) and (FloorDivide c d) fail,
    /// (FloorDivide c) continues.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineDirectiveCallArgs
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Binding DirectiveComment before filtering lets IsDefineDirective find it through env.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                FilterDefineDirective(BindDefineDirectiveComment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals),env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Guard over the candidate frame using the define test; label 37 performs the per-result check
    /// when the test yields more than one value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterDefineDirective
 (
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // An empty candidate skips the test.
        if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; Zenletia.Kablok.Runtime.evaluator.streams.Flowable flM = null;
        // env is extended with the candidate frame so the test sees DirectiveComment.
        flM = TestDefineDirective(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
        // For a single result, any value that is not the Globals.FALSE object keeps the frame;
        // several results are checked one by one through label 37.
        if (flM == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) flM = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (flM.isSingletonStream()) {if (flM != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flM = matchresult;else flM = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else
        flM = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flM).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,37,new Object[]{matchresult}));
        // Returns the candidate frame, the empty stream, or the flow built by label 37.
        return flM;
        }
    /// <summary>
    /// Runs the define predicate with DirectiveComment available in env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestDefineDirective
 (
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Pure delegation.
        return IsDefineDirective(env,globals);
        }
    /// <summary>
    /// Binds DirectiveComment to the single FloorDivide argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineDirectiveComment
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Bound as a plain expression, not a segment.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DirectiveComment
                ,exp));
        // Returning the frame signals success to FilterDefineDirective.
        return cframe;
        }
    /// <summary>
    /// Same test as IsUndefDirective but the list starts with DefineDirectiveAtom, so one comment
    /// may pass the define test, the undef test, both or neither, and MatchDirective interleaves
    /// the results.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsDefineDirective
 (
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The EPair value from env is applied to (DefineDirectiveAtom, DirectiveComment) and only
        // its first result is examined.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp predicate = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.EPair))
        .apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ReservedAtoms.DefineDirectiveAtom)
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.DirectiveComment))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        ,null,globals).getHead();
        // Holds each attempt for the empty-stream comparison.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
        // The pair match uses a fresh empty frame, so its bindings never reach the rule frame.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Success requires an EPair form whose second string starts with the characters of the
        // first.
        if ((flow = MatchDefineDirectivePair(predicate,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
            // The only TRUE outcome.
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }else
        if ((flow = MatchAnyDefineDirective(predicate,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            // Every path other than a successful pair match gives FALSE.
            return
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
    /// <summary>
    /// Succeeds on any expression by returning the given frame unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyDefineDirective
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            expr,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // No check is made on expr.
        return cframe;
        }
    /// <summary>
    /// Requires an EPair functor form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineDirectivePair
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Passes the items (cdr) on when the functor check succeeds.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.EPair)) != null) return
                MatchDefineDirectivePairItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// First item must be a string; each resulting frame checks the rest through label 36.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineDirectivePairItems
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // An EPair form with no items fails.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchDefineDirectiveFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,36,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Exactly one further item is allowed; it must be a string.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineDirectiveSecond
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The cdr check limits the pair to two items in total.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchDefineDirectiveSecondString(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Converts the second string to characters for the prefix compare.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineDirectiveSecondString
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Anything other than a StringAtom fails.
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) return
                CompareDefineDirectiveSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Forwards to the comparison.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareDefineDirectiveSecond
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // DefineKeyword must already be bound in cframe.
        return CompareDefineDirectiveSecondFrom(exp,cframe,env,globals);
        }
    /// <summary>
    /// Prefix compare of the second string against the first. Example: first "x", second "y": the
    /// first step compares x with y, equalp fails and the empty stream is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareDefineDirectiveSecondFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A DefineKeyword value that is not a SegmentAtom throws; otherwise start and end delimit
        // the first string's characters.
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null; Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound istart = null;Zenletia.Kablok.Runtime.parser.sexpressions.Sexp svar =cframe.getBinding(SymbolCatalog.DefineKeyword).firstValue();if (svar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom atom=(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) svar; end = atom.getEnd(); istart = atom.getStart();}else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment")
        ;for(; istart != end; istart = istart.cdr,exp = exp.cdr)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
            { 
                // equalp compares the characters one by one; the first mismatch fails the match.
                if (!exp.car.equalp(istart.car)) 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp is past the matched prefix and may be nil.
            return
            BindDefineDirectiveRest(exp,cframe,env,globals);
        }
    /// <summary>
    /// Binds Rest to the characters after the prefix.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineDirectiveRest
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list.
        return BindDefineDirectiveRestFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// No failure case; Rest runs from exp to nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineDirectiveRestFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // An empty Rest is allowed.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Only a StringAtom first item passes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineDirectiveFirst
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Its character list is what gets bound.
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) return
                BindDefineDirectiveFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds DefineKeyword to the full character list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineDirectiveFirst
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Same list as position and start.
        return BindDefineDirectiveFirstFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// Must run before CompareDefineDirectiveSecondFrom, which reads this binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineDirectiveFirstFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Segment end nil is the stop condition for the comparison loop.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DefineKeyword
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Matches one element as an ImportsKeyword or NamespaceKeyword form and, for each frame, binds
    /// MustBeAfterDefine to the whole element (label 35).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImportStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Label 35 receives exp as it came in, so MustBeAfterDefine holds the original element,
        // not the form returned by wfeCheckExpression.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null; flow = MatchImportStatementShape(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flow).flatmap(
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,35,new Object[]{exp,env,globals}));
        }
    /// <summary>
    /// MustBeAfterDefine is later placed right after the rebuilt FloorDivide directive by
    /// BuildDirectiveRuleResult.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindImportStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The whole element is bound as one value.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MustBeAfterDefine
                ,exp));
        // The frame is returned as the success result.
        return cframe;
        }
    /// <summary>
    /// Checks that the element is a list form before looking at its head.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImportStatementShape
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // wfeCheckExpression returns null for elements it rejects; a non-null result is used as a
        // Compound list.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return
                MatchImportStatementItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                ,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// The head must be ImportsKeyword or NamespaceKeyword; the tail is then bound to Content
    /// (label 34). An empty list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImportStatementItems
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // exp.cdr is captured for the Content binding, which runs once per head match.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchImportHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,34,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds Content to the whole tail after the head.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindImportStatementContent
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list.
        return BindImportStatementContentFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// No failure case; the segment runs from exp to nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindImportStatementContentFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Content may be empty when the form has only its head.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Content
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Accepts an ImportsKeyword head, with NamespaceKeyword offered as the alternative through
    /// label 33.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImportHead
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // cframe1 is captured so the NamespaceKeyword check starts from the same frame.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; matchresult = MatchImportsHead(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult).interleave(
                new Zenletia.Kablok.Runtime.utils.GenericPromise(this,33,new Object[]{exp,cframe1,env,globals}));
        }
    /// <summary>
    /// Accepts NamespaceKeyword as the bare symbol or as a typed expression wrapping it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamespaceHead
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The first test accepts the symbol itself; only when it fails is the typed-expression
        // form tried, and failing both returns the empty stream.
        if ( !exp.equalp(SymbolCatalog.NamespaceKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.NamespaceKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // Success adds no binding and returns the frame unchanged.
        return cframe;
        }
    /// <summary>
    /// Accepts ImportsKeyword as the bare symbol or as a typed expression wrapping it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImportsHead
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Two-step check: direct equalp first, then the inner expression of a typed expression.
        if ( !exp.equalp(SymbolCatalog.ImportsKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ImportsKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The keyword itself is not bound.
        return cframe;
        }
    /// <summary>
    /// Builds the directive-rule output from a frame adjoined to env: Slot1, the rebuilt directive,
    /// MustBeAfterDefine, Slot2 and Slot3, passed to the UnitType value from env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDirectiveRuleResult
 (
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.UnitType))
        .apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot1))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.FloorDivide))
        .apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.DirectiveComment))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.MustBeAfterDefine))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot2))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot3))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
        ,null,globals);
        }
    /// <summary>
    /// Entry for the same-line rule: a Slot1 segment, a keyword-headed statement, a SameLine()
    /// marker with no arguments, and a Slot2 tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSameLineRule
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Starts from the empty frame so no earlier bindings carry over.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Slot1 starts as the empty segment at the head of the list.
        return ScanSameLineRulePrefix(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// Shortest-first Slot1 search; each position is tested as the keyword statement, and label 31
    /// resumes one element further for longer prefixes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSameLineRulePrefix
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // segatom0 grows in place after each failed position; cframe1 keeps the frame without
        // Slot1 for the resumed scan.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp); for (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1,segatom0)); (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segatom0).setEnd(exp)) if ((flow = MatchSameLineRuleStatement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flow).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,31,new Object[]{exp,iseg,cframe1,env,globals}));
            // exp is nil here, so this is the failure result.
            return
            MatchSameLineRuleStatement(exp,cframe,env,globals);
        }
    /// <summary>
    /// Matches the current element as a keyword statement and then, for each frame, expects the
    /// SameLine() marker next (label 30).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSameLineRuleStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A nil list fails because there is no element to test.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchKeywordStatement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Matches the current element as a SameLine() marker and then binds Slot2 to everything after
    /// it (label 29).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSameLineRuleMarker
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A statement at the very end of the list, with no marker after it, fails here.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchSameLineMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,29,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds Slot2 to the remainder after the marker.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSameLineRuleTail
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list.
        return BindSameLineRuleTailFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// No failure case; Slot2 may be empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSameLineRuleTailFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Segment from exp to nil, i.e. the full remainder.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Requires a SameLine functor form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSameLineMarker
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // wfeFunctorCheckExpression returns null for any other element, which fails the marker.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SameLine)) != null) return
                MatchSameLineMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Only SameLine with no arguments passes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSameLineMarkerArgs
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The marker is not bound, so it drops out of the result built from the frame.
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return cframe;
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Matches a list form with a keyword head and, for each frame, binds Stat to the whole element
    /// (label 28).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // exp is captured unchanged, so Stat holds the element as it appears in the input.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null; flow = MatchKeywordStatementShape(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flow).flatmap(
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,28,new Object[]{exp,env,globals}));
        }
    /// <summary>
    /// Binds Stat to the matched statement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Stat is one value, not a segment.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stat
                ,exp));
        // The frame is the success result.
        return cframe;
        }
    /// <summary>
    /// Requires a list form before testing its head.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordStatementShape
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A null from wfeCheckExpression fails the element.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return
                MatchKeywordStatementItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                ,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// The head must be one of the statement keywords; the tail is bound to Rest (label 27). An
    /// empty list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordStatementItems
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The tail is captured for the Rest binding.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchStatementKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds Rest to the statement's tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordStatementRest
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list.
        return BindKeywordStatementRestFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// No failure case.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordStatementRestFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Rest runs from exp to nil.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Tries the keywords in order ImportKeyword, then through labels 26 down to 20: ClassKeyword,
    /// MethodKeyword, SeqKeyword, IfKeyword, DoKeyword, ForKeyword and NullStatement, interleaving
    /// any matches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Each later keyword is produced through call() from the same element and frame captured
        // here.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; matchresult = MatchImportKeyword(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult).interleave(
                new Zenletia.Kablok.Runtime.utils.GenericPromise(this,26,new Object[]{exp,cframe1,env,globals}));
        }
    /// <summary>
    /// Last keyword alternative (label 20); it creates no further promise, ending the chain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNullStatementKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Symbol or typed expression wrapping NullStatement passes; anything else fails.
        if ( !exp.equalp(SymbolCatalog.NullStatement))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.NullStatement)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding is added on success.
        return cframe;
        }
    /// <summary>
    /// ForKeyword alternative (label 21 chains it before NullStatement).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Accepts the bare symbol or a typed expression around it.
        if ( !exp.equalp(SymbolCatalog.ForKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ForKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The frame passes through unchanged.
        return cframe;
        }
    /// <summary>
    /// DoKeyword alternative, reached through label 22.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Same two-step symbol check as the other keyword matchers.
        if ( !exp.equalp(SymbolCatalog.DoKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DoKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding on success.
        return cframe;
        }
    /// <summary>
    /// IfKeyword alternative, reached through label 23.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Direct equalp first, then the inner expression of a typed expression.
        if ( !exp.equalp(SymbolCatalog.IfKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.IfKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The frame is returned unchanged.
        return cframe;
        }
    /// <summary>
    /// SeqKeyword alternative, reached through label 24.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Both symbol forms are accepted.
        if ( !exp.equalp(SymbolCatalog.SeqKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SeqKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding on success.
        return cframe;
        }
    /// <summary>
    /// MethodKeyword alternative, reached through label 25.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Same check shape as the other keyword matchers.
        if ( !exp.equalp(SymbolCatalog.MethodKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.MethodKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // Frame passes through.
        return cframe;
        }
    /// <summary>
    /// ClassKeyword alternative, reached through label 26.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Bare symbol or typed-expression form.
        if ( !exp.equalp(SymbolCatalog.ClassKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ClassKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding on success.
        return cframe;
        }
    /// <summary>
    /// First keyword tried for a keyword statement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImportKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Failing both the direct and typed-expression checks returns the empty stream, which lets
        // the interleaved alternatives supply the answer.
        if ( !exp.equalp(SymbolCatalog.ImportKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ImportKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The frame is returned unchanged.
        return cframe;
        }
    /// <summary>
    /// Builds the same-line rule output: Slot1, then Stat, then Slot2, passed to the UnitType value
    /// from env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSameLineRuleResult
 (
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Example: (a S M b) with S = (ImportKeyword x) and M = SameLine() gives Slot1 = (a), Stat
        // = S, Slot2 = (b), so UnitType receives (a S b) and the marker is gone.
        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.UnitType))
        .apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot1))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Stat))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot2))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        ,null,globals);
        }
    /// <summary>
    /// Entry for the statement rule: a Slot1 segment, a SameLine() marker with no arguments, a
    /// keyword-headed statement, and a Slot2 tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementRule
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Empty starting frame.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Slot1 begins as the empty segment at the list head.
        return ScanStatementRulePrefix(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// Shortest-first Slot1 search; each position is tested as the SameLine() marker, and label 18
    /// resumes one element further.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanStatementRulePrefix
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The marker test runs first at each position, so positions without the marker fail
        // quickly before any statement matching.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp); for (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1,segatom0)); (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segatom0).setEnd(exp)) if ((flow = MatchStatementRuleMarker(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flow).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,18,new Object[]{exp,iseg,cframe1,env,globals}));
            // exp is nil after the loop, so this returns the empty stream.
            return
            MatchStatementRuleMarker(exp,cframe,env,globals);
        }
    /// <summary>
    /// Matches the marker at the current element and then, for each frame, the keyword statement
    /// right after it (label 17).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementRuleMarker
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A nil list has no marker to match.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchStatementRuleSameLine(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Matches the element after the marker as a keyword statement and binds Slot2 to what follows
    /// (label 16).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementRuleStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A marker at the very end of the list, with nothing after it, fails here.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchLeadingStatement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds Slot2 to the remainder after the statement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatementRuleTail
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list.
        return BindStatementRuleTailFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// No failure case; Slot2 may be empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatementRuleTailFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Segment from exp to nil.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Requires a list form with a keyword head and binds Stat to the whole element (label 15).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The original element is captured, so Stat keeps it as written.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null; flow = MatchLeadingStatementShape(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flow).flatmap(
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,new Object[]{exp,env,globals}));
        }
    /// <summary>
    /// Binds Stat to the matched statement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Bound as one value.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stat
                ,exp));
        // The frame is the success result.
        return cframe;
        }
    /// <summary>
    /// Requires a list form before testing the head.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingStatementShape
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A null from wfeCheckExpression fails the element.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return
                MatchLeadingStatementItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                ,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// The head must be a statement keyword; the tail is then bound to Rest (label 14).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingStatementItems
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // An empty list fails.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchLeadingKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds Rest to the statement's tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingStatementRest
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list.
        return BindLeadingStatementRestFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// No failure case.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingStatementRestFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Rest runs from exp to nil.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Tries ImportKeyword, then through labels 13 down to 7: ClassKeyword, MethodKeyword,
    /// SeqKeyword, IfKeyword, DoKeyword, ForKeyword and NullStatement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingKeyword
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The later alternatives are built through call() from the element and frame captured
        // here.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; matchresult = MatchLeadingImport(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult).interleave(
                new Zenletia.Kablok.Runtime.utils.GenericPromise(this,13,new Object[]{exp,cframe1,env,globals}));
        }
    /// <summary>
    /// Last alternative of the leading keyword chain (label 7), with no further promise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingNullStatement
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Accepts NullStatement as a symbol or typed expression.
        if ( !exp.equalp(SymbolCatalog.NullStatement))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.NullStatement)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding on success.
        return cframe;
        }
    /// <summary>
    /// ForKeyword alternative, reached through label 8.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingFor
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Bare symbol or typed-expression form.
        if ( !exp.equalp(SymbolCatalog.ForKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ForKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // Frame passes through unchanged.
        return cframe;
        }
    /// <summary>
    /// DoKeyword alternative, reached through label 9.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingDo
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Same two-step check.
        if ( !exp.equalp(SymbolCatalog.DoKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DoKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding on success.
        return cframe;
        }
    /// <summary>
    /// IfKeyword alternative, reached through label 10.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingIf
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Direct equalp first, then the typed expression's inner expression.
        if ( !exp.equalp(SymbolCatalog.IfKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.IfKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // Frame passes through unchanged.
        return cframe;
        }
    /// <summary>
    /// SeqKeyword alternative, reached through label 11.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSeq
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Both symbol forms are accepted.
        if ( !exp.equalp(SymbolCatalog.SeqKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SeqKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding on success.
        return cframe;
        }
    /// <summary>
    /// MethodKeyword alternative, reached through label 12.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingMethod
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Same check shape as the other keyword matchers.
        if ( !exp.equalp(SymbolCatalog.MethodKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.MethodKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // Frame passes through.
        return cframe;
        }
    /// <summary>
    /// ClassKeyword alternative, reached through label 13.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingClass
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Bare symbol or typed-expression form.
        if ( !exp.equalp(SymbolCatalog.ClassKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ClassKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding on success.
        return cframe;
        }
    /// <summary>
    /// First keyword tried for the statement after the marker.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingImport
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Failing both checks returns the empty stream so the interleaved alternatives can supply
        // a match.
        if ( !exp.equalp(SymbolCatalog.ImportKeyword))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ImportKeyword)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The frame is returned unchanged.
        return cframe;
        }
    /// <summary>
    /// Requires a SameLine functor form at the scan position.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementRuleSameLine
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Any other element makes wfeFunctorCheckExpression return null and the position fails.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SameLine)) != null) return
                MatchStatementRuleSameLineArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Only SameLine with no arguments passes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementRuleSameLineArgs
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The marker is not bound, which is how it disappears from the rebuilt list.
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return cframe;
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Builds the statement rule output: Slot1, Stat and Slot2, passed to the UnitType value from
    /// env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStatementRuleResult
 (
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Example: (a M S b) with M = SameLine() and S = (IfKeyword c) gives Slot1 = (a), Stat =
        // S, Slot2 = (b), so UnitType receives (a S b) and the marker before the statement is
        // dropped.
        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.UnitType))
        .apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot1))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Stat))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot2))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        ,null,globals);
        }
    /// <summary>
    /// Entry for the comment rule: a Slot1 segment, any element X, a SameLine() marker, a
    /// FloorDivide- or CommentOpen-headed form, and a Slot2 tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentRule
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Empty starting frame.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Slot1 begins empty at the list head.
        return ScanCommentRulePrefix(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// Shortest-first Slot1 search; each position is tried as the X element of the pattern, and
    /// label 5 resumes one element further.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanCommentRulePrefix
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The shared segment grows after each failure, so Slot1 always ends right before the
        // candidate X.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp); for (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1,segatom0)); (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segatom0).setEnd(exp)) if ((flow = MatchCommentRuleItems(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)flow).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,new Object[]{exp,iseg,cframe1,env,globals}));
            // exp is nil here, so MatchCommentRuleItems returns the empty stream.
            return
            MatchCommentRuleItems(exp,cframe,env,globals);
        }
    /// <summary>
    /// Binds X to the element at the scan position, then needs SameLine() next and, via label 4, a
    /// comment form after that.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentRuleItems
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // X needs at least one element.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // X takes the element with no shape check, and exp then moves past it to the
                // candidate marker.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X
                        ,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr));}
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // A list that ends right after X has no room for the marker, so it fails.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchCommentRuleSameLine(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Matches the comment form after the marker and binds Slot2 to what follows it (label 3).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentRuleComment
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A marker at the end of the list, with no comment after it, fails.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchCommentExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds Slot2 to the remainder after the comment form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommentRuleTail
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list.
        return BindCommentRuleTailFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// No failure case; Slot2 may be empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommentRuleTailFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Segment from exp to nil.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Requires a list form with a comment head and, for each frame, binds Comment to the whole
    /// element (label 2).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentExpression
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The original element is captured so Comment holds it unchanged.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; matchresult = MatchCommentExpressionShape(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult).flatmap(
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new Object[]{exp,env,globals}));
        }
    /// <summary>
    /// Binds Comment to the matched comment form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommentExpression
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Bound as one value.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Comment
                ,exp));
        // The frame is the success result.
        return cframe;
        }
    /// <summary>
    /// Requires a list form before testing the head.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentExpressionShape
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A null from wfeCheckExpression fails the element.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return
                MatchCommentExpressionItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                ,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// The head must be FloorDivide or CommentOpen; the tail is then bound to Content (label 1).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentExpressionItems
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // An empty list fails.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return
                MatchCommentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)
                ,cframe,env,globals)
                .flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new Object[]{exp.cdr,env,globals}));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Binds Content to the comment form's tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommentContent
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Position and start are the same list.
        return BindCommentContentFrom(exp,exp,cframe,env,globals);
        }
    /// <summary>
    /// No failure case.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommentContentFrom
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Content runs from exp to nil.
        return cframe =
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Content
                        ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    /// <summary>
    /// Accepts a FloorDivide head, with CommentOpen offered as the alternative through label 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentHead
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // cframe1 is captured so the CommentOpen check starts from the same frame.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; matchresult = MatchFloorDivideHead(exp,cframe,env,globals); return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult).interleave(
                new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new Object[]{exp,cframe1,env,globals}));
        }
    /// <summary>
    /// CommentOpen alternative for a comment head.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentOpen
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Symbol or typed-expression form of CommentOpen passes.
        if ( !exp.equalp(SymbolCatalog.CommentOpen))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.CommentOpen)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // No binding on success.
        return cframe;
        }
    /// <summary>
    /// FloorDivide head check for a comment form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFloorDivideHead
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Direct equalp first, then the typed expression's inner expression.
        if ( !exp.equalp(SymbolCatalog.FloorDivide))
            if ( !exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.FloorDivide)) return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // Frame passes through unchanged.
        return cframe;
        }
    /// <summary>
    /// Requires a SameLine functor form right after X.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentRuleSameLine
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Any other element fails the position.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SameLine)) != null) return
                MatchCommentRuleSameLineArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Only SameLine with no arguments passes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentRuleSameLineArgs
 (
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
            exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame 
            cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The marker is not bound, so it is absent from the rebuilt list.
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return cframe;
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Builds the comment rule output: Slot1, X, the SameLineComment value from env applied to
    /// (Comment), then Slot2, all passed to the SeqKeyword value from env rather than UnitType.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCommentRuleResult
 (
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Example: (a x M C b) with M = SameLine() and C = (FloorDivide t) gives Slot1 = (a), X =
        // x, Comment = C, Slot2 = (b), so SeqKeyword receives (a x K b) where K is SameLineComment
        // applied to (C).
        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.SeqKeyword))
        .apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot1))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.X))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.SameLineComment))
        .apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Comment))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Slot2))
        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)
        ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
        ,null,globals);
        }
    #region ClosureAtom implementation 
    /// <summary>
    /// Continuation dispatcher: each GenericPromise and GenericInternalFunction created here
    /// carries this object and a label, and call runs the step for that label. Promise labels read
    /// all inputs from state; flatmap labels receive the current frame or test value as arg and
    /// read the rest from state. The state layout must match the object array built where that
    /// label is created.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        // Stays null for any label without a case.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flM = null;
    // Labels 0 to 45 are the only ones handled.
    switch (label){
                                // Label 0: CommentOpen alternative for a comment head; state holds
                                // the element, frame, env and globals.
                                case 0:  flM = MatchCommentOpen((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
                                
                // Label 1 binds Content to the comment form's tail; the frame comes from arg.
                case 1:  flM = BindCommentContent((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 2 binds Comment to the whole comment form captured in state[0].
                case 2:  flM = BindCommentExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 3 binds Slot2 to the elements after the comment form.
                case 3:  flM = BindCommentRuleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 4 matches the comment form after the SameLine() marker.
                case 4:  flM = MatchCommentRuleComment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 5 resumes the Slot1 scan of the comment rule: state[0] is the position
                // that succeeded, so its cdr becomes the new segment end, with state[1] the
                // segment start and state[2] the frame before Slot1.
                case 5:  flM = ScanCommentRulePrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                                
                // Label 6 builds one comment-rule result per frame. addjoinresult is a static
                // field on InternalFunction used as a temporary, so it holds only the most
                // recently adjoined environment across all instances; env here is a member, not a
                // parameter.
                case 6:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); flM = BuildCommentRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                                
                // Label 7: NullStatement check, the end of the leading keyword chain.
                case 7:  flM = MatchLeadingNullStatement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
                                
                // Labels 8 to 13 each test one leading keyword and interleave the next label down,
                // so the chain runs Class, Method, Seq, If, Do, For and then NullStatement after
                // the ImportKeyword check.
                case 8:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchLeadingFor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 9: DoKeyword, then label 8.
                case 9:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchLeadingDo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 10: IfKeyword, then label 9.
                case 10:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchLeadingIf((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 11: SeqKeyword, then label 10.
                case 11:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchLeadingSeq((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 12: MethodKeyword, then label 11.
                case 12:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchLeadingMethod((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,11,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 13: ClassKeyword, then label 12.
                case 13:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchLeadingClass((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,12,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 14 binds Rest to the leading statement's tail.
                case 14:  flM = BindLeadingStatementRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 15 binds Stat to the leading statement.
                case 15:  flM = BindLeadingStatement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 16 binds Slot2 after the leading statement.
                case 16:  flM = BindStatementRuleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 17 matches the keyword statement after the marker.
                case 17:  flM = MatchStatementRuleStatement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 18 resumes the statement rule's Slot1 scan one element further.
                case 18:  flM = ScanStatementRulePrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                                
                // Label 19 builds one statement-rule result per frame, through the same static
                // temporary as label 6.
                case 19:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); flM = BuildStatementRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                                
                // Label 20: NullStatement, the end of the keyword statement chain.
                case 20:  flM = MatchNullStatementKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
                                
                // Labels 21 to 26 each test one keyword and interleave the next label down,
                // mirroring labels 8 to 13 for the same-line rule.
                case 21:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchForKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,20,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 22: DoKeyword, then label 21.
                case 22:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchDoKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,21,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 23: IfKeyword, then label 22.
                case 23:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchIfKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,22,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 24: SeqKeyword, then label 23.
                case 24:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchSeqKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,23,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 25: MethodKeyword, then label 24.
                case 25:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchMethodKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,24,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 26: ClassKeyword, then label 25.
                case 26:  flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchClassKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this,25,new Object[]{state[0],state[1],state[2],state[3]})); break;
                    
                // Label 27 binds Rest to the keyword statement's tail.
                case 27:  flM = BindKeywordStatementRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 28 binds Stat to the keyword statement.
                case 28:  flM = BindKeywordStatement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 29 binds Slot2 after the marker.
                case 29:  flM = BindSameLineRuleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 30 matches the SameLine() marker after the statement.
                case 30:  flM = MatchSameLineRuleMarker((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 31 resumes the same-line rule's Slot1 scan one element further.
                case 31:  flM = ScanSameLineRulePrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                                
                // Label 32 builds one same-line result per frame, through the shared static
                // temporary.
                case 32:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); flM = BuildSameLineRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                                
                // Label 33: NamespaceKeyword alternative for the imports form head.
                case 33:  flM = MatchNamespaceHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
                                
                // Label 34 binds Content to the imports form's tail.
                case 34:  flM = BindImportStatementContent((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 35 binds MustBeAfterDefine to the imports form.
                case 35:  flM = BindImportStatement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 36 checks the second item of the define pair.
                case 36:  flM = MatchDefineDirectiveSecond((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 37 is the per-result check for the define filter: state[0] is the
                // candidate frame, kept when arg is not the Globals.FALSE object; otherwise the
                // empty stream is returned at once.
                case 37:  if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return
                                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
                                
                // Label 38 checks the second item of the undef pair.
                case 38:  flM = MatchUndefDirectiveSecond((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 39 is the per-result check for the undef filter, with the same rule as
                // label 37.
                case 39:  if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) flM = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return
                                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
                                
                // Label 40: undef alternative for a FloorDivide element.
                case 40:  flM = MatchUndefDirectiveAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
                                
                // Label 41 binds Slot3 after the accepted directive.
                case 41:  flM = BindDirectiveRuleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 42 resumes the Slot2 scan one element further.
                case 42:  flM = ScanDirectiveRuleMiddleFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                                
                // Label 43 starts the Slot2 scan after the imports form.
                case 43:  flM = ScanDirectiveRuleMiddle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                                
                // Label 44 resumes the Slot1 scan of the directive rule one element further.
                case 44:  flM = ScanDirectiveRulePrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                                
                // Label 45 builds one directive-rule result per frame, through the shared static
                // temporary.
                case 45:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); flM = BuildDirectiveRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                                            // Any other label returns null.
                                            default: return flM;
                            }return flM;}
    #endregion 
    /// <summary>
    /// Selects the rule in apply; set once by the constructor and 0 by default.
    /// </summary>
    int closureid = 0;
    /// <summary>
    /// Constructor for atom <code> VectorStream </code>
    /// </summary>
    public VectorStream
 (
  
 int cid
,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals
) : base(env) {closureid = cid;}
    // 
    // Applies the transition of the closure (inference or denotation
    // semanitics) over a flow 'exp'
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {    
            // res remains null unless a branch below assigns it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // tuple holds the match stream; the check after the switch compares it with the empty
            // stream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tuple= null;
 // Each case runs one rule against args and builds results only on a match.
 switch(closureid) {
              // closureid 3: directive rule. When exp is not CallXOperator only the first frame is
              // turned into a result; when it is, every frame is built through flatmap with label
              // 45.
              case 3:                tuple = MatchDirectiveRule(args,env,globals);
                // A failed match skips building here and falls through to the handling after the
                // switch.
                if (tuple != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp != SymbolCatalog.CallXOperator) res = 
                    BuildDirectiveRuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)tuple.getHead()), globals);                     
                else
                res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tuple).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,45,new Object[]{globals}));
                // Leaves the switch with res set only if the match succeeded.
                break;

 // closureid 2: same-line rule, with label 32 building each result for CallXOperator.
 case 2:                tuple = MatchSameLineRule(args,env,globals);
                // Same first-frame or all-frames choice as the directive case.
                if (tuple != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp != SymbolCatalog.CallXOperator) res = 
                    BuildSameLineRuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)tuple.getHead()), globals);                     
                else
                res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tuple).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,32,new Object[]{globals}));
                // Ends the same-line case.
                break;

 // closureid 1: statement rule, with label 19 for the all-frames build.
 case 1:                tuple = MatchStatementRule(args,env,globals);
                // A non-empty match builds either the head result or one result per frame.
                if (tuple != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp != SymbolCatalog.CallXOperator) res = 
                    BuildStatementRuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)tuple.getHead()), globals);                     
                else
                res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tuple).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,new Object[]{globals}));
                // Ends the statement case.
                break;

 // closureid 0: comment rule, with label 6 for the all-frames build.
 case 0:                tuple = MatchCommentRule(args,env,globals);
                // Same result choice as the other cases.
                if (tuple != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp != SymbolCatalog.CallXOperator) res = 
                    BuildCommentRuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)tuple.getHead()), globals);                     
                else
                res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tuple).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new Object[]{globals}));
                // Ends the comment case.
                break;

 }
// No match: a CallXOperator call yields the empty stream, a symbol argument is returned unchanged,
// and anything else throws UnknownErrorException, with the text "Out of the language" when exp is
// null and exp.ToString() otherwise.
if (tuple == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)           
                res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)res = exp; else
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
            exp == null       ?"Out of the language" : exp.ToString());
            // Returns the built result, the empty stream or the unchanged symbol.
            return res;
        }
}
}
