/*
 * Implements a pattern-matching closure whose closureid selects one of four clauses, each matching
 * an argument list of exactly two elements. In each clause, the first element is bound to
 * KnownSymbols.ClassType in a fresh frame, a guard tests that binding, and the second element must
 * equal a fixed EventNames symbol. apply runs the selected Match*Clause, which chains Bind*,
 * Check*Guard and Match*ClauseRest through Flowable streams, then evaluates the clause body in the
 * closure's env extended with the matched frame. Steps are linked by GenericInternalFunction
 * continuations that carry this closure, an integer label and a small state array. call dispatches
 * each label back to its step, so every label and state layout must agree on both sides. Failure
 * at any step is KStream.theEmptyStream, and apply turns it into an empty stream, a returned
 * symbol or an exception, depending on exp.
 */
namespace Zenletia.Evaluator
{
	using KnownSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex.KnownSymbols;
	using EventNames = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex.EventNames;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public partial class PatternClosure:ClosureAtom
    {
        /// <summary>
        /// Picks the clause that apply tries: 3 is the first clause, 2 the second, 1 the third and
        /// 0 the fourth, so the numbering runs opposite to the clause order.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// Keeps cid for dispatch in apply and passes env to the base class; every body and
        /// continuation in this class adjoins frames onto that env.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
    
        /// <summary>
        /// Matches args against the first clause and yields the bound frame, or the empty stream
        /// when args is nil, the guard fails or the tail does not fit. The guard runs on the head
        /// before the tail is examined, so it is evaluated even for args whose event tag will not
        /// match.
        /// </summary>
        public Flowable MatchFirstClause(Compound exp, Environment env, Globals globals)
        {
            // Each match starts from an empty frame, so bindings from earlier calls cannot leak
            // into this one.
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // State layout that label 10 in call reads back: the tail of args, then env, then
                // globals, in that order.
                object[] labelState_closure = new object[3];
                labelState_closure[0] = exp.cdr;
                labelState_closure[1] = env;
                labelState_closure[2] = globals;
                // Bind, then guard, then flatmap each surviving frame into MatchFirstClauseRest
                // through label 10. Example: args (c KeyReleasedEvent) binds ClassType to c; if
                // the guard holds, the tail (KeyReleasedEvent) passes and the frame comes out as
                // the match.
                return this.CheckFirstClauseGuard(this.BindFirstClauseTarget(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 10, labelState_closure));
            }
            else
            {
                // An empty argument list has no head to bind, so the clause fails at once.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts the tail only if it holds exactly one element that is equalp to
        /// EventNames.KeyReleasedEvent, and returns the frame unchanged. A nil tail, or a tail of
        /// two or more elements, gives the empty stream.
        /// </summary>
        public Flowable MatchFirstClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Checking cdr against nil before the car comparison is what limits the whole argument
            // list to exactly two elements.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) EventNames.KeyReleasedEvent))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters the bound frame by the guard. The guard runs in env extended with that frame, so
        /// it sees ClassType bound to the first argument.
        /// </summary>
        public Flowable CheckFirstClauseGuard(Flowable matchresult, Environment env, Globals globals)
        {
            // A failed bind short-circuits here, before the guard expression is evaluated.
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result;
            result = null;
            // matchresult is the frame returned by BindFirstClauseTarget typed as a Flowable, so
            // it is cast back to a Frame to be adjoined.
            result = this.FirstClauseGuard(env.adjoin((Frame) (object) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                // A single guard value is tested directly, without building a continuation: any
                // value other than Globals.FALSE keeps the frame.
                if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    // Several guard values go through label 9, which emits the frame once for
                    // every value that is not FALSE. A guard yielding two true values therefore
                    // passes the frame twice.
                    object[] labelState_closure = new object[1];
                    labelState_closure[0] = matchresult;
                    result = result.flatmap(new GenericInternalFunction(this, 9, labelState_closure));
                }
            }
            return result;
        }
        /// <summary>
        /// Calls the InheritsPredicate binding with two arguments: the result of invoking GetHandle
        /// with no arguments on the ClassType value, and the value of JavaAwtComponentHandle. All
        /// four clause guards use this same expression.
        /// </summary>
        public Flowable FirstClauseGuard(Environment env, Globals globals)
        {
            // The argument list is built right to left with cross and Compound.consFunc and ends
            // in nil.
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound((Sexp) KnownSymbols.GetHandle, (Compound) Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil))), (Flowable) null, globals) ;
        }
    
        /// <summary>
        /// Adds the ClassType binding for the first argument to cframe and returns the extended
        /// frame as a Flowable, ready for the guard check.
        /// </summary>
        public Flowable BindFirstClauseTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, exp));
            return cframe ;
        }
    
        /// <summary>
        /// Body of the first clause: applies the Threesome binding to the list (KeyReleasedListener
        /// KeyUpEvent KeyEventHandlerType). Its result is whatever that function returns.
        /// </summary>
        public Flowable FirstClauseBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.Threesome).apply(((Sexp) EventNames.KeyReleasedListener).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNames.KeyUpEvent).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNames.KeyEventHandlerType).cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil)))), (Flowable) null, globals);
        }
    
        /// <summary>
        /// Same shape as MatchFirstClause, but the continuation uses label 7 and leads to
        /// MatchSecondClauseRest.
        /// </summary>
        public Flowable MatchSecondClause(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                object[] labelState_closure = new object[3];
                labelState_closure[0] = exp.cdr;
                labelState_closure[1] = env;
                labelState_closure[2] = globals;
                // State layout for label 7 matches the one used for label 10: tail, env, globals.
                return this.CheckSecondClauseGuard(this.BindSecondClauseTarget(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, labelState_closure));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the tail is exactly the one-element list (KeyTypedEvent).
        /// </summary>
        public Flowable MatchSecondClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) EventNames.KeyTypedEvent))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filtering as CheckFirstClauseGuard; multi-valued guard results use label 6.
        /// </summary>
        public Flowable CheckSecondClauseGuard(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result;
            result = null;
            result = this.SecondClauseGuard(env.adjoin((Frame) (object) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    object[] labelState_closure = new object[1];
                    labelState_closure[0] = matchresult;
                    result = result.flatmap(new GenericInternalFunction(this, 6, labelState_closure));
                }
            }
            return result;
        }
        /// <summary>
        /// Same expression as FirstClauseGuard: tests the ClassType value's handle with
        /// InheritsPredicate against JavaAwtComponentHandle.
        /// </summary>
        public Flowable SecondClauseGuard(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound((Sexp) KnownSymbols.GetHandle, (Compound) Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil))), (Flowable) null, globals) ;
        }
    
        public Flowable BindSecondClauseTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, exp));
            return cframe ;
        }
    
        /// <summary>
        /// Applies Threesome to (KeyTypedListener KeyPressEvent KeyPressEventHandlerType).
        /// </summary>
        public Flowable SecondClauseBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.Threesome).apply(((Sexp) EventNames.KeyTypedListener).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNames.KeyPressEvent).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNames.KeyPressEventHandlerType).cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil)))), (Flowable) null, globals);
        }
    
        /// <summary>
        /// Third clause matcher; label 4 continues into MatchThirdClauseRest with tail, env and
        /// globals in state.
        /// </summary>
        public Flowable MatchThirdClause(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                object[] labelState_closure = new object[3];
                labelState_closure[0] = exp.cdr;
                labelState_closure[1] = env;
                labelState_closure[2] = globals;
                return this.CheckThirdClauseGuard(this.BindThirdClauseTarget(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, labelState_closure));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the tail is exactly (KeyPressedEvent).
        /// </summary>
        public Flowable MatchThirdClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) EventNames.KeyPressedEvent))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filtering as CheckFirstClauseGuard; multi-valued guard results use label 3.
        /// </summary>
        public Flowable CheckThirdClauseGuard(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result;
            result = null;
            result = this.ThirdClauseGuard(env.adjoin((Frame) (object) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    object[] labelState_closure = new object[1];
                    labelState_closure[0] = matchresult;
                    result = result.flatmap(new GenericInternalFunction(this, 3, labelState_closure));
                }
            }
            return result;
        }
        /// <summary>
        /// Same guard expression as the other three clauses.
        /// </summary>
        public Flowable ThirdClauseGuard(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound((Sexp) KnownSymbols.GetHandle, (Compound) Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil))), (Flowable) null, globals) ;
        }
    
        public Flowable BindThirdClauseTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, exp));
            return cframe ;
        }
    
        /// <summary>
        /// Applies Threesome to (KeyPressedListener KeyDownEvent KeyEventHandlerType).
        /// </summary>
        public Flowable ThirdClauseBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.Threesome).apply(((Sexp) EventNames.KeyPressedListener).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNames.KeyDownEvent).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNames.KeyEventHandlerType).cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil)))), (Flowable) null, globals);
        }
    
        /// <summary>
        /// Fourth clause matcher; label 1 continues into MatchFourthClauseRest.
        /// </summary>
        public Flowable MatchFourthClause(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                object[] labelState_closure = new object[3];
                labelState_closure[0] = exp.cdr;
                labelState_closure[1] = env;
                labelState_closure[2] = globals;
                return this.CheckFourthClauseGuard(this.BindFourthClauseTarget(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, labelState_closure));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the tail is exactly (FocusLostEvent).
        /// </summary>
        public Flowable MatchFourthClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) EventNames.FocusLostEvent))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filtering as CheckFirstClauseGuard; multi-valued guard results use label 0.
        /// </summary>
        public Flowable CheckFourthClauseGuard(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result;
            result = null;
            result = this.FourthClauseGuard(env.adjoin((Frame) (object) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    object[] labelState_closure = new object[1];
                    labelState_closure[0] = matchresult;
                    result = result.flatmap(new GenericInternalFunction(this, 0, labelState_closure));
                }
            }
            return result;
        }
        /// <summary>
        /// Same guard expression as the other three clauses.
        /// </summary>
        public Flowable FourthClauseGuard(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound((Sexp) KnownSymbols.GetHandle, (Compound) Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil))), (Flowable) null, globals) ;
        }
    
        public Flowable BindFourthClauseTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, exp));
            return cframe ;
        }
    
        /// <summary>
        /// Applies Threesome to (FocusLostListener LeaveEvent EventHandlerType).
        /// </summary>
        public Flowable FourthClauseBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.Threesome).apply(((Sexp) EventNames.FocusLostListener).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNames.LeaveEvent).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNames.EventHandlerType).cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil)))), (Flowable) null, globals);
        }
    
        /// <summary>
        /// Resumes a continuation created in this class, using its label and the state its creator
        /// stored. Labels come in groups per clause, with the fourth clause lowest: guard-value
        /// filters are 0, 3, 6 and 9, tail matches are 1, 4, 7 and 10, and per-frame bodies are 2,
        /// 5, 8 and 11.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Guard-value filter for the fourth clause: a FALSE value drops the frame, and any
                // other value returns the frame held in state[0].
                case 0:
                    if (arg != Globals.FALSE)
                    {
                        result = ((Flowable) state[0]);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Tail check that runs after the guard: arg is the surviving frame, and state
                // holds the tail, env and globals.
                case 1:
                    result = MatchFourthClauseRest(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                // Per-frame body: the head of arg is the frame. The extended environment passes
                // through the static InternalFunction.addjoinresult before the body uses it, and
                // state[0] is globals.
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(((Frame) (object) arg.getHead()));
                    result = FourthClauseBody(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                // Same filter as label 0, applied to third-clause guard values.
                case 3:
                    if (arg != Globals.FALSE)
                    {
                        result = ((Flowable) state[0]);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Third-clause tail check, with the same state layout as label 1.
                case 4:
                    result = MatchThirdClauseRest(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                // Third-clause body for each frame, the same steps as label 2.
                case 5:
                    InternalFunction.addjoinresult = env.adjoin(((Frame) (object) arg.getHead()));
                    result = ThirdClauseBody(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                // Second-clause guard-value filter.
                case 6:
                    if (arg != Globals.FALSE)
                    {
                        result = ((Flowable) state[0]);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Second-clause tail check.
                case 7:
                    result = MatchSecondClauseRest(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                // Second-clause body for each frame.
                case 8:
                    InternalFunction.addjoinresult = env.adjoin(((Frame) (object) arg.getHead()));
                    result = SecondClauseBody(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                // First-clause guard-value filter.
                case 9:
                    if (arg != Globals.FALSE)
                    {
                        result = ((Flowable) state[0]);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // First-clause tail check.
                case 10:
                    result = MatchFirstClauseRest(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                // First-clause body for each frame.
                case 11:
                    InternalFunction.addjoinresult = env.adjoin(((Frame) (object) arg.getHead()));
                    result = FirstClauseBody(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
    
            }
            return result;

        }
    
        /// <summary>
        /// Runs the clause picked by closureid against args, then evaluates its body. exp selects
        /// the mode: with CallXOperator the body runs once for each matching frame and the results
        /// form a stream; with any other exp only the first frame is used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable searchresult = null;
            // A closureid outside 0 to 3 matches no case, so searchresult and result both stay
            // null and apply returns null.
            switch (this.closureid)
            {
                case 3:
                    searchresult = this.MatchFirstClause(args, env, globals);
                    if (searchresult != KStream.theEmptyStream)
                    {
                        // Outside CallXOperator mode only the head frame is used, so any further
                        // matching frames are never evaluated.
                        if (exp != KnownSymbols.CallXOperator)
                        {
                            result = this.FirstClauseBody(env.adjoin(((Frame) (object) searchresult.getHead())), globals);
                        }
                        else
                        {
                            // Label 11 in call rebuilds the environment from each frame itself, so
                            // globals is the only state it needs.
                            object[] labelState_closure = new object[1];
                            labelState_closure[0] = globals;
                            result = searchresult.flatmap(new GenericInternalFunction(this, 11, labelState_closure));
                        }
                    }
                    break;
                // Second clause: same flow as above, with label 8 for the per-frame body.
                case 2:
                    searchresult = this.MatchSecondClause(args, env, globals);
                    if (searchresult != KStream.theEmptyStream)
                    {
                        if (exp != KnownSymbols.CallXOperator)
                        {
                            result = this.SecondClauseBody(env.adjoin(((Frame) (object) searchresult.getHead())), globals);
                        }
                        else
                        {
                            object[] labelState_closure = new object[1];
                            labelState_closure[0] = globals;
                            result = searchresult.flatmap(new GenericInternalFunction(this, 8, labelState_closure));
                        }
                    }
                    break;
                // Third clause, with label 5 for the per-frame body.
                case 1:
                    searchresult = this.MatchThirdClause(args, env, globals);
                    if (searchresult != KStream.theEmptyStream)
                    {
                        if (exp != KnownSymbols.CallXOperator)
                        {
                            result = this.ThirdClauseBody(env.adjoin(((Frame) (object) searchresult.getHead())), globals);
                        }
                        else
                        {
                            object[] labelState_closure = new object[1];
                            labelState_closure[0] = globals;
                            result = searchresult.flatmap(new GenericInternalFunction(this, 5, labelState_closure));
                        }
                    }
                    break;
                // Fourth clause, with label 2 for the per-frame body.
                case 0:
                    searchresult = this.MatchFourthClause(args, env, globals);
                    if (searchresult != KStream.theEmptyStream)
                    {
                        if (exp != KnownSymbols.CallXOperator)
                        {
                            result = this.FourthClauseBody(env.adjoin(((Frame) (object) searchresult.getHead())), globals);
                        }
                        else
                        {
                            object[] labelState_closure = new object[1];
                            labelState_closure[0] = globals;
                            result = searchresult.flatmap(new GenericInternalFunction(this, 2, labelState_closure));
                        }
                    }
                    break;

            }
            // When no clause matches: CallXOperator mode yields an empty stream, a symbol exp is
            // returned as the value, and any other exp raises an error.
            if (searchresult == KStream.theEmptyStream)
            {
                if (exp == KnownSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // A null exp reports "Out of the language"; otherwise the message is exp's
                        // own text.
                        throw new UnknownErrorException(((exp == null) ? "Out of the language" : ( exp.ToString())));
                    }
                }
            }
            // On a successful match this is the body's result, either a single evaluation or the
            // flatmapped stream.
            return result;

        }
    }
}
