/*
 * Implements a compiled closure whose instances run one of four bodies, chosen by the id given at
 * construction. apply dispatches on that id and either requires an empty argument list or
 * pattern-matches the arguments into a Frame of bindings. It then extends the captured environment
 * with that frame and runs a body that looks up, defines and sets variables named by
 * TranslationSymbols and applies the procedures they hold. Matchers signal failure by returning
 * KStream.theEmptyStream, which apply turns into a fallback result. Conditional steps are flatmaps
 * over ifinternalfunction objects whose numeric labels ifmethod maps to actions, and call handles
 * the continuation used by body 3.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    public class ProgramClosureAtom: ClosureAtom {
        /// <summary>
        /// Selects the body apply runs; only 0 to 3 are handled, and any other id makes apply
        /// return null.
        /// </summary>
        int closureid = 0;
        /// <summary>
        /// Only env is kept, through the base constructor; globals is not stored, so each body gets
        /// it again from apply.
        /// </summary>
        public ProgramClosureAtom(int cid, Environment env, Globals globals): base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Maps each label passed to an ifinternalfunction in this class to its action; any label
        /// not listed yields null. 2418 replaces TypeKeyword with the result of calling CalcType
        /// with no arguments, while 2417 returns its current value unchanged.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable result_Renamed_Field = null;
            switch (label) {
            case 2423:
                result_Renamed_Field = Globals.TRUE;
                break;
            case 2424:
                result_Renamed_Field = InitializeState(env, globals);
                break;
            case 2421:
                result_Renamed_Field = Globals.TRUE;
                break;
            case 2422:
                result_Renamed_Field = Globals.FALSE;
                break;
            case 2417:
                result_Renamed_Field = env.lookupVariable(TranslationSymbols.TypeKeywordSymbol);
                break;
            case 2418:
                result_Renamed_Field = env.setVariable(TranslationSymbols.TypeKeywordSymbol, env.lookupVariable(TranslationSymbols.CalcTypeSymbol).apply(Compound.nil, null, globals));
                break;
            }
            return result_Renamed_Field;
        }
        /// <summary>
        /// Matches an argument list of exactly two elements: the first is bound to LeftSide, and
        /// the second must pass the DollarId functor check. A list that is empty, has one element
        /// or has three or more fails with the empty stream.
        /// </summary>
        public  Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.LeftSideSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return CheckFunctorBinding(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The checker returns null on a mismatch; otherwise its result is treated as a Compound
        /// whose cdr holds the functor's arguments.
        /// </summary>
        public  Flowable CheckFunctorBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarIdSymbol)) != null) {
                return BindTailArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when exactly one argument follows the functor, adding a Name binding to
        /// the frame built so far; zero or two or more arguments fail.
        /// </summary>
        public  Flowable BindTailArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.NameSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls the procedure held in Dot with a two-element list (LeftSide value, Name value),
        /// built by crossing each value with Compound.consFunc onto nil.
        /// </summary>
        public  Flowable ApplyToConsedList(Environment env, Globals globals) {
            return env.lookupVariable(TranslationSymbols.DotSymbol).apply(env.lookupVariable(TranslationSymbols.LeftSideSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Each step is forced with forceAllSolutions before the next one runs, so its definitions
        /// and side effects exist in time for it. BaseType must be defined first, because
        /// ResolveHeadFrame's fallback branch reads it.
        /// </summary>
        public  Flowable RunDefinitionSequence(Environment env, Globals globals) {
            // BaseType becomes AddLeftSideReference applied to two values: GetType of OuterThing,
            // and the result of invoking Clone on the MethodRef value with no arguments.
            env.defineVariable(TranslationSymbols.BaseTypeSymbol, env.lookupVariable(TranslationSymbols.AddLeftSideReferenceSymbol).apply(env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.OuterThingSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.CloneSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.BaseTypeSymbol)).apply(env.lookupVariable(TranslationSymbols.TypeNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The head-frame result is classified with TypeName just as BaseType was, and then
            // returned.
            env.defineVariable(TranslationSymbols.ResultSymbol, ResolveHeadFrame(env, globals)).forceAllSolutions();
            MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.ResultSymbol)).apply(env.lookupVariable(TranslationSymbols.TypeNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(TranslationSymbols.ResultSymbol);
        }
        /// <summary>
        /// Tries the head of BlockOpt against the segment pattern first. On a match it runs
        /// ExecuteTail in an environment extended with the matched InternalName and Body bindings.
        /// Otherwise it tries PassThroughFrame and returns BaseType, and FALSE is returned only
        /// when both fail.
        /// </summary>
        public  Flowable ResolveHeadFrame(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(TranslationSymbols.BlockOptSymbol).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = BindSegmentAtom(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                return ExecuteTail(env.adjoin((Frame)result.getHead()), globals);
            }
            else if ((result = PassThroughFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(TranslationSymbols.BaseTypeSymbol);
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Ignores expr and returns the frame it was given, unchanged.
        /// </summary>
        public  Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Initialises the anonymous class for InternalName first and forces it, then applies
        /// DollarId to AnonymousClassName, which InitializeState may have replaced.
        /// </summary>
        public  Flowable ExecuteTail(Environment env, Globals globals) {
            env.lookupVariable(TranslationSymbols.InitAnonymousClassSymbol).apply(env.lookupVariable(TranslationSymbols.InternalNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(TranslationSymbols.DollarIdSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        /// <summary>
        /// Only a SegmentAtom can match; any other expression yields the empty stream.
        /// </summary>
        public  Flowable BindSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return BindSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The segment must hold exactly one expression, which then has to pass the
        /// DollarAnonymousClass functor check.
        /// </summary>
        public  Flowable BindSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return BindFunctorExpression(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public  Flowable BindFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarAnonymousClassSymbol)) != null) {
                return BindTwoParameters(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments, binding the first to InternalName and the second to
        /// Body; for example, (n b) gives InternalName=n and Body=b.
        /// </summary>
        public  Flowable BindTwoParameters(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.InternalNameSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TranslationSymbols.BodySymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Flatmaps the InitAnonymousClassDone value twice. The first step resolves to TRUE or
        /// FALSE, and the second resolves either to TRUE or to InitializeState, depending on which
        /// label ifinternalfunction picks.
        /// </summary>
        public  Flowable ChainFlatmapSolutions(Environment env, Globals globals) {
            return env.lookupVariable(TranslationSymbols.InitAnonymousClassDoneSymbol).flatmap(new ifinternalfunction(2422, 2421, this, env, globals)).flatmap(new ifinternalfunction(2424, 2423, this, env, globals));
        }
        /// <summary>
        /// Body 1 accepts exactly one argument and binds it to InternalName.
        /// </summary>
        public  Flowable BindOneParameter(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.InternalNameSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Renames AnonymousClassName through NewClassName and defines MethodType as GetType of
        /// MethodRef. It then calls StInitAnonymousClass with InternalName, the new name and the
        /// complete name of TheType. Finally it sets InitAnonymousClassDone to TRUE and returns
        /// that result.
        /// </summary>
        public  Flowable InitializeState(Environment env, Globals globals) {
            env.setVariable(TranslationSymbols.AnonymousClassNameSymbol, env.lookupVariable(TranslationSymbols.NewClassNameSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.MethodTypeSymbol, env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.MethodRefSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            env.lookupVariable(TranslationSymbols.StInitAnonymousClassSymbol).apply(env.lookupVariable(TranslationSymbols.InternalNameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.AnonymousClassNameSymbol).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteNameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.TheTypeSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
            return env.setVariable(TranslationSymbols.InitAnonymousClassDoneSymbol, Globals.TRUE);
        }
        /// <summary>
        /// Applies NullCheck to TypeKeyword, then flatmaps with labels 2418 and 2417, which
        /// ifmethod maps to recomputing TypeKeyword or returning it as is.
        /// </summary>
        public  Flowable RunFirstSequence(Environment env, Globals globals) {
            return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.TypeKeywordSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2418, 2417, this, env, globals));
        }
        /// <summary>
        /// Continuation for body 3: label 0 expects the Globals in state[0]. It stores the adjoined
        /// environment in the shared static InternalFunction.addjoinresult before calling
        /// ApplyToConsedList with it.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result__1 = null;
            switch (label) {
            case 0:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result__1 = ApplyToConsedList(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
            }
            return result__1;
        }
        /// <summary>
        /// An unmatched argument list leaves cframes__1 as the empty stream, which the fallback
        /// after the switch handles.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result__1 = null;
            Flowable cframes__1 = null;
            switch (closureid) {
            case 0:
                {
                    if (args == Compound.nil) {
                        cframes__1 = PairFrame.nil;
                        result__1 = RunFirstSequence(env.adjoin((Frame)cframes__1.getHead()), globals);
                    }
                    else {
                        cframes__1 = KStream.theEmptyStream;
                    }
                    break;
                }
            case 1:
                {
                    cframes__1 = BindOneParameter(args, env, globals);
                    // On a failed match result__1 stays null and the fallback decides the outcome.
                    if (cframes__1 != KStream.theEmptyStream) result__1 = ChainFlatmapSolutions(env.adjoin((Frame)cframes__1.getHead()), globals);
                    break;
                }
            case 2:
                {
                    if (args == Compound.nil) {
                        cframes__1 = PairFrame.nil;
                        result__1 = RunDefinitionSequence(env.adjoin((Frame)cframes__1.getHead()), globals);
                    }
                    else {
                        cframes__1 = KStream.theEmptyStream;
                    }
                    break;
                }
            case 3:
                {
                    cframes__1 = BindSingleArgument(args, env, globals);
                    // The else below binds to the inner if. With the CallX operator, the matched
                    // frames are flatmapped through a GenericInternalFunction built with label 0
                    // and a state array holding globals, which matches what call's case 0 reads.
                    // With any other exp, the body runs at once.
                    if (cframes__1 != KStream.theEmptyStream) if (exp != TranslationSymbols.CallXOperatorSymbol) result__1 = ApplyToConsedList(env.adjoin((Frame)cframes__1.getHead()), globals);
                    else result__1 = cframes__1.flatmap(new GenericInternalFunction(this, 0, new System.Object[] {globals}));
                    break;
                }
            }
            // On a failed match, the CallX operator gets the empty stream, a SymbolAtom exp is
            // returned itself, and anything else throws. A null exp throws with the message "Out
            // of the language".
            if (cframes__1 == KStream.theEmptyStream) {
                if (exp == TranslationSymbols.CallXOperatorSymbol) result__1 = KStream.theEmptyStream;
                else if (exp is SymbolAtom) result__1 = exp;
                else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            return result__1;
        }
    }
}
