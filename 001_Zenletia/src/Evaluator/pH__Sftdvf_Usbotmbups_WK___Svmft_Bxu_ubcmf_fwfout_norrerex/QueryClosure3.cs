/*
 * Runs one of four event-hookup queries, chosen by the closure id. Each query checks the first
 * argument against the InheritsPredicate using a fixed component or container handle, and checks
 * that the only remaining argument equals a fixed event name. It then applies the Threesome value
 * to a fixed listener, event and handler-type triple. apply calls an Evaluate method, which binds
 * ClassType in a fresh frame, filters the frame through a Process method and then a Match…End
 * check, and yields a stream of frames. Deferred stream steps re-enter call through
 * GenericInternalFunction objects, so each label and its state array must match the flatmap site
 * that created it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex {
    
    
    /// <summary>
    /// The closure's behaviour depends on closureid: 3 takes the Conjunction path, 2 Disjunction, 1
    /// Negation and 0 Assertion. For any other id apply leaves both temp and result null and
    /// returns null.
    /// </summary>
    public class QueryClosure3 : ClosureAtom {

        /// <summary>
        /// Chooses the query path in apply. Only the constructor sets it.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The globals argument is not stored here; apply and call each receive globals separately.
        /// </summary>
        public QueryClosure3(int cid, Environment env, Globals globals)
            : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Resume point for the GenericInternalFunction objects this class creates. label says
        /// which step to continue, and state holds the values captured when the object was built.
        /// Each path uses three labels: a filter step that keeps the captured frame in state[0]
        /// unless arg is FALSE, an end check whose state is the rest of the argument list, the
        /// environment and globals, and a build step whose state is globals alone. An unknown label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                // Created by ProcessAssertionMatch for a predicate result with several elements. A
                // FALSE element drops the frame and any other element keeps it, so each accepting
                // element yields the same frame again.
                case 0:
                    if ((arg != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // Created by EvaluateAssertion. arg is one frame that passed the predicate,
                    // and state[0] is the argument list without its first element.
                    result = this.MatchAssertionEnd(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    // Runs once per frame when all solutions are requested. The frame taken from
                    // arg's head is adjoined to the closure environment and stored in the static
                    // InternalFunction.addjoinresult, which is read back on the next line to build
                    // the call.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildAssertionCall(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                // Labels 3 to 5 repeat labels 0 to 2 for the Negation path, 6 to 8 for
                // Disjunction, and 9 to 11 for Conjunction.
                case 3:
                    if ((arg != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 4:
                    result = this.MatchNegationEnd(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildNegationCall(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 6:
                    if ((arg != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 7:
                    result = this.MatchDisjunctionEnd(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildDisjunctionCall(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 9:
                    if ((arg != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 10:
                    result = this.MatchConjunctionEnd(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 11:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildConjunctionCall(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Runs the query selected by closureid on args. When exp is CallXOperator every surviving
        /// frame produces a call and the results come back as one stream. Any other exp builds the
        /// call from the first surviving frame only, and that same exp becomes the fallback result
        /// when no frame survives.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable temp = null;
            switch (this.closureid) {
                case 3:
                    // Example: for args (C FocusGainedEvent), ClassType is bound to C. If the
                    // predicate accepts C's handle together with JavaAwtComponentHandle, the frame
                    // survives and Threesome is applied to (FocusGainedListener EnterEvent
                    // EventHandlerType).
                    temp = this.EvaluateConjunction(args, this.env, globals);
                    if ((temp != KStream.theEmptyStream)) {
                        if ((exp != KnownSymbols.CallXOperator)) {
                            // Only temp's head frame is adjoined here, so later frames in temp are
                            // not used on this branch.
                            result = this.BuildConjunctionCall(this.env.adjoin(((Frame)(temp.getHead()))), globals);
                        }
                        else {
                            // Through label 11, flatmap calls back into call, which adjoins each
                            // frame and builds the call for it.
                            result = temp.flatmap((new GenericInternalFunction(this, 11, new object[] {
                                            globals})));
                        }
                    }
                    break;
                case 2:
                    temp = this.EvaluateDisjunction(args, this.env, globals);
                    if ((temp != KStream.theEmptyStream)) {
                        if ((exp != KnownSymbols.CallXOperator)) {
                            result = this.BuildDisjunctionCall(this.env.adjoin(((Frame)(temp.getHead()))), globals);
                        }
                        else {
                            result = temp.flatmap((new GenericInternalFunction(this, 8, new object[] {
                                            globals})));
                        }
                    }
                    break;
                case 1:
                    temp = this.EvaluateNegation(args, this.env, globals);
                    if ((temp != KStream.theEmptyStream)) {
                        if ((exp != KnownSymbols.CallXOperator)) {
                            result = this.BuildNegationCall(this.env.adjoin(((Frame)(temp.getHead()))), globals);
                        }
                        else {
                            result = temp.flatmap((new GenericInternalFunction(this, 5, new object[] {
                                            globals})));
                        }
                    }
                    break;
                case 0:
                    temp = this.EvaluateAssertion(args, this.env, globals);
                    if ((temp != KStream.theEmptyStream)) {
                        if ((exp != KnownSymbols.CallXOperator)) {
                            result = this.BuildAssertionCall(this.env.adjoin(((Frame)(temp.getHead()))), globals);
                        }
                        else {
                            result = temp.flatmap((new GenericInternalFunction(this, 2, new object[] {
                                            globals})));
                        }
                    }
                    break;
            }
            // Reached when the Evaluate method returned theEmptyStream. That happens for an empty
            // args list, for a failed predicate, and for trailing arguments other than the single
            // expected event name.
            if ((temp == KStream.theEmptyStream)) {
                if ((exp == KnownSymbols.CallXOperator)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    // A symbol exp is returned unchanged as the result when nothing matched.
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // Any other exp, including null, raises UnknownErrorException. The message
                        // is exp's text, or "Out of the language" when exp is null.
                        throw new UnknownErrorException(((exp == null) ? "Out of the language" : exp.ToString()));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Produces the frames that bind ClassType to the first element of exp. A frame is kept
        /// only if the predicate accepts it and the rest of exp is exactly the FocusGainedEvent
        /// name. The binding starts from the empty PairFrame.nil, so the frame holds just this one
        /// binding and env is joined to it later.
        /// </summary>
        public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals) {
            Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil)) {
                // The predicate filter runs first and the end check second, so the label 10 step
                // receives only frames the predicate kept, one per call as arg.
                Flowable frame = this.ProcessConjunctionMatch(this.AddConjunctionBinding(exp.car, emptyframe, env, globals), env, globals);
                return frame.flatmap((new GenericInternalFunction(this, 10, new object[] {
                                exp.cdr,
                                env,
                                globals})));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when exp is a one-element list whose element is equalp to
        /// FocusGainedEvent, and then returns cframe unchanged. For example, (FocusGainedEvent)
        /// returns cframe, while an empty list or (FocusGainedEvent X) returns theEmptyStream.
        /// </summary>
        public Flowable MatchConjunctionEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && (exp.car.equalp(EventNames.FocusGainedEvent) == true)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Turns the predicate's answer into frames. An empty answer stays empty. A single value
        /// other than FALSE keeps matchresult and a single FALSE drops it. A longer stream goes
        /// through label 9, where each non-FALSE element yields matchresult. For example, an answer
        /// stream of (T FALSE T) gives matchresult twice.
        /// </summary>
        public Flowable ProcessConjunctionMatch(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable kcond = null;
            // matchresult is cast to Frame and adjoined onto env so that the rule can look up the
            // ClassType value.
            kcond = this.ResolveConjunctionRule(env.adjoin(((Frame)(matchresult))), globals);
            if ((kcond == KStream.theEmptyStream)) {
                kcond = KStream.theEmptyStream;
            }
            else {
                // For a singleton, the stream itself is compared with Globals.FALSE, so a FALSE
                // atom counts as rejection.
                if (kcond.isSingletonStream()) {
                    if ((kcond != Globals.FALSE)) {
                        kcond = matchresult;
                    }
                    else {
                        kcond = KStream.theEmptyStream;
                    }
                }
                else {
                    kcond = kcond.flatmap((new GenericInternalFunction(this, 9, new object[] {
                                    matchresult})));
                }
            }
            return kcond;
        }

        public Flowable ResolveConjunctionRule(Environment env, Globals globals) {
            // Applies the InheritsPredicate value to a two-element list. The first element is the
            // result of MUtils.theexecuting, built from a GetHandle form and the ClassType value
            // and applied with no arguments. The second is the value of JavaAwtComponentHandle.
            // ClassType must already be bound in env, or this lookup has nothing to find.
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds ClassType to exp in cframe and returns what addBinding yields. exp must be a
        /// Flowable, or the cast throws InvalidCastException.
        /// </summary>
        public Flowable AddConjunctionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, ((Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Applies Threesome, looked up in env, to the fixed list (FocusGainedListener EnterEvent
        /// EventHandlerType), built by consing each element onto the rest.
        /// </summary>
        public Flowable BuildConjunctionCall(Environment env, Globals globals) {
            return env.lookupVariable(KnownSymbols.Threesome).apply(((Sexp)(EventNames.FocusGainedListener)).cross(Compound.consFunc, ((Sexp)(EventNames.EnterEvent)).cross(Compound.consFunc, ((Sexp)(EventNames.EventHandlerType)).cross(Compound.consFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same steps as EvaluateConjunction, but the end check goes through label 7 and the
        /// predicate is paired with the container handle.
        /// </summary>
        public Flowable EvaluateDisjunction(Compound exp, Environment env, Globals globals) {
            Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil)) {
                Flowable frame = this.ProcessDisjunctionMatch(this.AddDisjunctionBinding(exp.car, emptyframe, env, globals), env, globals);
                return frame.flatmap((new GenericInternalFunction(this, 7, new object[] {
                                exp.cdr,
                                env,
                                globals})));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes only a one-element list equalp to ComponentRemovedEvent, returning cframe. Any
        /// other list gives theEmptyStream.
        /// </summary>
        public Flowable MatchDisjunctionEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && (exp.car.equalp(EventNames.ComponentRemovedEvent) == true)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as ProcessConjunctionMatch, using label 6 for predicate streams with
        /// several elements.
        /// </summary>
        public Flowable ProcessDisjunctionMatch(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable kcond = null;
            kcond = this.ResolveDisjunctionRule(env.adjoin(((Frame)(matchresult))), globals);
            if ((kcond == KStream.theEmptyStream)) {
                kcond = KStream.theEmptyStream;
            }
            else {
                if (kcond.isSingletonStream()) {
                    if ((kcond != Globals.FALSE)) {
                        kcond = matchresult;
                    }
                    else {
                        kcond = KStream.theEmptyStream;
                    }
                }
                else {
                    kcond = kcond.flatmap((new GenericInternalFunction(this, 6, new object[] {
                                    matchresult})));
                }
            }
            return kcond;
        }

        public Flowable ResolveDisjunctionRule(Environment env, Globals globals) {
            // Same as ResolveConjunctionRule except that the second list element is the value of
            // JavaAwtContainerHandle.
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtContainerHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Identical to AddConjunctionBinding: ClassType is bound to exp, which must be a Flowable.
        /// </summary>
        public Flowable AddDisjunctionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, ((Flowable)(exp))));
            return cframe;
        }

        public Flowable BuildDisjunctionCall(Environment env, Globals globals) {
            // Applies Threesome to (ComponentRemovedListener ControlRemovedEvent
            // ControlEventHandlerType).
            return env.lookupVariable(KnownSymbols.Threesome).apply(((Sexp)(EventNames.ComponentRemovedListener)).cross(Compound.consFunc, ((Sexp)(EventNames.ControlRemovedEvent)).cross(Compound.consFunc, ((Sexp)(EventNames.ControlEventHandlerType)).cross(Compound.consFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same steps as EvaluateConjunction, using the container-handle rule and label 4 for the
        /// end check.
        /// </summary>
        public Flowable EvaluateNegation(Compound exp, Environment env, Globals globals) {
            Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil)) {
                Flowable frame = this.ProcessNegationMatch(this.AddNegationBinding(exp.car, emptyframe, env, globals), env, globals);
                return frame.flatmap((new GenericInternalFunction(this, 4, new object[] {
                                exp.cdr,
                                env,
                                globals})));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes only a one-element list equalp to ComponentAddedEvent. Otherwise it returns
        /// theEmptyStream.
        /// </summary>
        public Flowable MatchNegationEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && (exp.car.equalp(EventNames.ComponentAddedEvent) == true)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as the other Process methods, using label 3 for predicate streams with
        /// several elements.
        /// </summary>
        public Flowable ProcessNegationMatch(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable kcond = null;
            kcond = this.ResolveNegationRule(env.adjoin(((Frame)(matchresult))), globals);
            if ((kcond == KStream.theEmptyStream)) {
                kcond = KStream.theEmptyStream;
            }
            else {
                if (kcond.isSingletonStream()) {
                    if ((kcond != Globals.FALSE)) {
                        kcond = matchresult;
                    }
                    else {
                        kcond = KStream.theEmptyStream;
                    }
                }
                else {
                    kcond = kcond.flatmap((new GenericInternalFunction(this, 3, new object[] {
                                    matchresult})));
                }
            }
            return kcond;
        }

        public Flowable ResolveNegationRule(Environment env, Globals globals) {
            // Same list as ResolveDisjunctionRule: the handle from GetHandle paired with
            // JavaAwtContainerHandle.
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtContainerHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Same single ClassType binding as the other Add methods.
        /// </summary>
        public Flowable AddNegationBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, ((Flowable)(exp))));
            return cframe;
        }

        public Flowable BuildNegationCall(Environment env, Globals globals) {
            // Applies Threesome to (ComponentAddedListener ControlAddedEvent
            // ControlEventHandlerType).
            return env.lookupVariable(KnownSymbols.Threesome).apply(((Sexp)(EventNames.ComponentAddedListener)).cross(Compound.consFunc, ((Sexp)(EventNames.ControlAddedEvent)).cross(Compound.consFunc, ((Sexp)(EventNames.ControlEventHandlerType)).cross(Compound.consFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same steps as EvaluateConjunction, using the component-handle rule and label 1 for the
        /// end check.
        /// </summary>
        public Flowable EvaluateAssertion(Compound exp, Environment env, Globals globals) {
            Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil)) {
                Flowable frame = this.ProcessAssertionMatch(this.AddAssertionBinding(exp.car, emptyframe, env, globals), env, globals);
                return frame.flatmap((new GenericInternalFunction(this, 1, new object[] {
                                exp.cdr,
                                env,
                                globals})));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes only a one-element list equalp to ComponentResizedEvent. Otherwise it returns
        /// theEmptyStream.
        /// </summary>
        public Flowable MatchAssertionEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && (exp.car.equalp(EventNames.ComponentResizedEvent) == true)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as the other Process methods, using label 0 for predicate streams with
        /// several elements.
        /// </summary>
        public Flowable ProcessAssertionMatch(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable kcond = null;
            kcond = this.ResolveAssertionRule(env.adjoin(((Frame)(matchresult))), globals);
            if ((kcond == KStream.theEmptyStream)) {
                kcond = KStream.theEmptyStream;
            }
            else {
                if (kcond.isSingletonStream()) {
                    if ((kcond != Globals.FALSE)) {
                        kcond = matchresult;
                    }
                    else {
                        kcond = KStream.theEmptyStream;
                    }
                }
                else {
                    kcond = kcond.flatmap((new GenericInternalFunction(this, 0, new object[] {
                                    matchresult})));
                }
            }
            return kcond;
        }

        public Flowable ResolveAssertionRule(Environment env, Globals globals) {
            // Same list as ResolveConjunctionRule: the handle from GetHandle paired with
            // JavaAwtComponentHandle.
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Same single ClassType binding as the other Add methods.
        /// </summary>
        public Flowable AddAssertionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, ((Flowable)(exp))));
            return cframe;
        }

        public Flowable BuildAssertionCall(Environment env, Globals globals) {
            // Applies Threesome to (ComponentResizedListener ResizeEvent EventHandlerType).
            return env.lookupVariable(KnownSymbols.Threesome).apply(((Sexp)(EventNames.ComponentResizedListener)).cross(Compound.consFunc, ((Sexp)(EventNames.ResizeEvent)).cross(Compound.consFunc, ((Sexp)(EventNames.EventHandlerType)).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
    }
}
