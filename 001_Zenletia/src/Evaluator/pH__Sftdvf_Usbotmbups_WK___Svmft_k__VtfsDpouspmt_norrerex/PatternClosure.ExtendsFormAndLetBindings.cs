/*
 * Matches nested s-expression forms against fixed functor shapes and turns each successful match
 * into a stream of binding frames, with the empty stream standing for failure. Matching descends
 * form by form: an extends form with one argument, then a dot form whose items are matched in
 * turn, then an event marker form whose list is split by trying each split point and interleaving
 * the first non-empty result with a delayed retry. Each candidate event name is bound into a frame
 * and kept only when a predicate looked up in the environment accepts it. DefineBindingsAndRun
 * logs around the analysis of one event, records the current event name and defines a result built
 * from the first match on the class info value.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    
    public partial class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is a form headed by the extends symbol; the functor check returns
        /// null on a mismatch, and otherwise its argument list is handed on.
        /// </summary>
        public Flowable MatchOneArgForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ExtendsSymbol)) != null)
                return EvaluateOneArgument(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument, so (extends x) reaches MatchAltOneArgForm with x, while
        /// (extends) or (extends x y) yields the empty stream.
        /// </summary>
        public Flowable EvaluateOneArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchAltOneArgForm(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The single argument must itself be a form headed by the dot symbol; its arguments become
        /// the sequence to match.
        /// </summary>
        public Flowable MatchAltOneArgForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return EvaluateArgumentSequence(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first item as a keyword form and flat-maps every resulting frame into a step
        /// that carries the remaining items, the environment and the globals. An empty sequence
        /// fails rather than succeeding trivially.
        /// </summary>
        public Flowable EvaluateArgumentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable sanitem = MatchKeywordForm(exp.car, cframe, env, globals);
                PatternClosure thisObject = this;
                InternalFunction iff = new GenericInternalFunction(thisObject, 112, new Object[] { exp.cdr, env, globals });
                return sanitem.flatmap(iff);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a one-element list whose element is equalp to the class info name and returns
        /// the incoming frame unchanged, adding no bindings.
        /// </summary>
        public Flowable MatchSymbolLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.ClassInfoName))
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Expects a form headed by the id declaration symbol and checks its arguments with
        /// MatchKeywordSingle2.
        /// </summary>
        public Flowable MatchKeywordForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchKeywordSingle2(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-element test as MatchSymbolLiteral, but compared against the user control name;
        /// the frame passes through untouched on success.
        /// </summary>
        public Flowable MatchKeywordSingle2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.UserControlName))
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts from an empty frame, so bindings from earlier matches are not carried in. The
        /// first element is bound to the class info symbol, and exactly one more element must
        /// follow.
        /// </summary>
        public Flowable BindLeadingPair(Compound exp, Environment env, Globals globals)
        {
            Frame fenv = PairFrame.nil;
            if (exp != Compound.nil)
            {
                fenv = fenv.addBinding(new Binding(SymbolAtoms.ClassInfoSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchTailForm(exp.car, fenv, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The last element must be a form headed by the event marker symbol; its arguments are
        /// then split into segments.
        /// </summary>
        public Flowable MatchTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EventMarkerSymbol)) != null)
                return ExpandSegmentRest(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Begins segment matching with the segment start and the current position both at the head
        /// of the list, so the first attempt uses an empty segment.
        /// </summary>
        public Flowable ExpandSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) => InterleaveSegmentSolutions(exp, exp, cframe, env, globals);

        /// <summary>
        /// Binds the event modifiers symbol to a segment running from iseg up to the current
        /// position, then tries each suffix in turn. For (a b c) it tries (a b c) with an empty
        /// segment, then (b c) with the segment covering a, and so on.
        /// </summary>
        public Flowable InterleaveSegmentSolutions(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame as it was before the segment binding, so a resumed search can add
            // its own segment binding.
            Frame fenv = cframe;
            Flowable sanitem = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.EventModsSymbol, (Flowable)seg));
            // The segment end is moved forward together with exp, so the segment always covers
            // exactly the elements skipped so far.
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((sanitem = ChainSubexpressionSolutions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable aforzable = sanitem;
                    PatternClosure thisObject = this;
                    // The first non-empty result is returned at once, interleaved with a delayed
                    // promise that holds the current position, the segment start and the frame
                    // without the segment binding; later split points are explored only when the
                    // stream is forced.
                    Forzable forz = new GenericPromise(thisObject, 110, new Object[] { exp, iseg, fenv, env, globals });
                    return aforzable.interleave(forz);
                }
            // Reached only after the loop has walked to nil. ChainSubexpressionSolutions rejects
            // nil, so this returns the empty stream.
            return ChainSubexpressionSolutions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the first element as the event name, keeps that frame only if the predicate
        /// accepts it, then flat-maps the surviving frames into a step that carries the rest of the
        /// list.
        /// </summary>
        public Flowable ChainSubexpressionSolutions(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable sanitem = ExtendEnvironmentWithResult(BindExpressionToFrame(exp.car, cframe, env, globals), env, globals);
                PatternClosure thisObject = this;
                InternalFunction iff = new GenericInternalFunction(thisObject, 109, new Object[] { exp.cdr, env, globals });
                return sanitem.flatmap(iff);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first two elements to the event type and event args symbols in that order;
        /// fewer than two elements fail. The remainder is then segment-matched.
        /// </summary>
        public Flowable BindTwoFrameAtoms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EventTypeSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EventArgsSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return InterleaveTwoFrameSolutions(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Works like InterleaveSegmentSolutions but binds the event imps symbol and requires each
        /// suffix to match BindPairOfLengthTwo, so in practice only the suffix of exactly two
        /// elements succeeds.
        /// </summary>
        public Flowable InterleaveTwoFrameSolutions(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame fenv = cframe;
            Flowable sanitem = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.EventImpsSymbol, (Flowable)seg));
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((sanitem = BindPairOfLengthTwo(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable aforzable = sanitem;
                    PatternClosure thisObject = this;
                    Forzable forz = new GenericPromise(thisObject, 108, new Object[] { exp, iseg, fenv, env, globals });
                    return aforzable.interleave(forz);
                }
            return BindPairOfLengthTwo(exp, cframe, env, globals);
        }
        /// <summary>
        /// A suffix of length two binds its first element to the add symbol and its second to the
        /// remove symbol; any other length fails.
        /// </summary>
        public Flowable BindPairOfLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EventAddSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EventRemoveSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Acts as a guard on a match frame: the frame is adjoined to the environment and the
        /// predicate is evaluated there.
        /// </summary>
        public Flowable ExtendEnvironmentWithResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable results = null;
                results = CrossProductOfVariables(env.adjoin((Frame)matchresult), globals);
                // An empty result rejects the frame. A single result keeps the original frame
                // unless it is the FALSE value. Several results are each flat-mapped with the
                // original frame captured.
                if (results == KStream.theEmptyStream)
                    results = KStream.theEmptyStream;
                else if (results.isSingletonStream())
                    if (results != Globals.FALSE)
                        results = matchresult;
                    else
                        results = KStream.theEmptyStream;
                else
                {
                    Flowable sanitem = results;
                    PatternClosure thisObject = this;
                    InternalFunction iff = new GenericInternalFunction(thisObject, 107, new Object[] { matchresult });
                    results = sanitem.flatmap(iff);
                }
                return results;
            }
        }
        /// <summary>
        /// Looks up the predicate and applies it to a one-element list holding the current event
        /// name's value, built by consing that value onto nil.
        /// </summary>
        public Flowable CrossProductOfVariables(Environment env, Globals globals) => env.lookupVariable(SymbolAtoms.StringPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.EventNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);

        /// <summary>
        /// Returns the given frame extended with the event name bound to exp; it never fails.
        /// </summary>
        public Flowable BindExpressionToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.EventNameSymbol, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// forceAllSolutions on each step drives the lazy streams so their side effects happen in
        /// this order.
        /// </summary>
        public Flowable DefineBindingsAndRun(Environment env, Globals globals)
        {
            // Emits a start message built by appending the analyzing prefix, the event name and
            // the event suffix.
            env.lookupVariable(SymbolAtoms.WarningDataSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.AnalyzingClassInfoPrefix.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.EventNameSymbol).cross(Compound.consFunc, AnalysisConstants.EventSuffix.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.AttributesSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
            // The current event name is set before the result is computed, so ResolveLetBindings
            // and whatever it evaluates see this event.
            env.setVariable(SymbolAtoms.CurrentEventNameSymbol, env.lookupVariable(SymbolAtoms.EventNameSymbol)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.ResultSymbol, ResolveLetBindings(env, globals))).forceAllSolutions();
            // Emits the matching end message once the result has been defined.
            env.lookupVariable(SymbolAtoms.WarningDataSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.EndAnalyzingClassInfoPrefix.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.EventNameSymbol).cross(Compound.consFunc, AnalysisConstants.EventSuffix.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.ResultSymbol);
        }
        /// <summary>
        /// Takes the head of the class info value and tries MatchTriple on it with an empty frame;
        /// only the first frame of a successful match is used.
        /// </summary>
        public Flowable ResolveLetBindings(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolAtoms.ClassInfoSymbol).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = MatchTriple(head, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Adjoins that first frame and evaluates in the extended environment.
                return Evaluate2(env, globals);
            }
            else if ((matchresult = IdentityFrame(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // IdentityFrame accepts any head by returning the empty frame it is given. This
                // branch builds a segment holding an attribute marker applied to the browsable
                // name and an id marker around the false keyword.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.BrowsableName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.FalseKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Returns cframe without inspecting expr.
        /// </summary>
        public Flowable IdentityFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    }
}
