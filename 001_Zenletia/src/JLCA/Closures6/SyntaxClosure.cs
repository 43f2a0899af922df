/*
 * Rewrites a one-argument form into a declaration form built by functions looked up in the
 * environment. A SyntaxClosure holds an id from 0 to 3, and apply uses it to pick one of four
 * parallel pipelines. Each pipeline first requires exactly one argument and binds it to
 * ExpressionSymbol. It then requires that argument to pass the OldParamsSymbol functor check with
 * exactly one operand, and binds that operand to PSymbol. Finally it calls the functions bound to
 * NewDeclSymbol and related symbols, which see these bindings through adjoined frames. The
 * pipelines differ only in the name, second parameter type and return type they insert.
 */
namespace Zenletia.JLCA.Closures6 {
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

    /// <summary>
    /// The id chosen at construction decides which pipeline runs. The environment given to the
    /// constructor becomes the base env that every call to apply extends.
    /// </summary>
    public class SyntaxClosure : ClosureAtom {
        /// <summary>
        /// Pipeline for id 3, step one. For an argument list (x) it returns a fresh frame binding
        /// ExpressionSymbol to x. For () or (x y) it returns KStream.theEmptyStream, which apply
        /// treats as a wrong argument count.
        /// </summary>
        public Flowable CaptureLoneOperand(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Nil is tested by reference identity, so a list that is not nil and whose tail is nil
            // has exactly one element.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                // The frame itself is returned as the Flowable, and apply adjoins the frame it
                // gets back from its getHead.
                frame = frame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return frame;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Only forwards to EvaluateOuterFrame, which reads the argument back from the environment
        /// that apply has just extended.
        /// </summary>
        public Flowable EvaluateOuter(Environment env, Globals globals) => EvaluateOuterFrame(env, globals);
        /// <summary>
        /// The three possible results are the NewDecl call's value, Compound.nil when the OldParams
        /// pattern fails but the fallback frame is not the empty stream, and Globals.FALSE
        /// otherwise.
        /// </summary>
        public Flowable EvaluateOuterFrame(Environment env, Globals globals) {
            // ExpressionSymbol has to be bound already, so this must run after the capture frame
            // has been adjoined. getHead takes the bound value.
            Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // The matcher starts from an empty PairFrame. A match returns a frame with PSymbol
            // bound to the lone operand.
            if ((object)(match = MatchOuterExpression(expression, frame, env, globals)) != (object)KStream.theEmptyStream) {
                // The match frame is adjoined on top of the capture frame, so the later lookup of
                // PSymbol finds the operand while ExpressionSymbol stays visible.
                env = env.adjoin((Frame)(object)match.getHead());
                // Each cross with Compound.consFunc puts a head in front of the rest, so NewDecl
                // receives the list (FALSE modifiers name params type). Modifiers is NewModifiers
                // applied to (Public()), name is ItemStateChangedName, and type is Id applied to
                // (SystemVoidLower). Params is NewParams applied to two Variable results. The
                // first is (ByVal() Var(EventSenderName) Id(SystemObjectType)). The second holds
                // ByVal(), Var of MUtils.theexecuting on (NameSymbol) with the PSymbol value, and
                // Id(EventArgsType).
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)EventNameMappings.ItemStateChangedName).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
            } else if ((object)(match = ReturnOuterFrame(expression, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
                // Reached when the OldParams pattern fails. ReturnOuterFrame hands back the empty
                // PairFrame it is given, and unless that is the empty stream the result is
                // Compound.nil rather than FALSE.
                env = env.adjoin((Frame)(object)match.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression and adds no bindings, so its result is exactly the frame passed
        /// in.
        /// </summary>
        public Flowable ReturnOuterFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        /// <summary>
        /// Either returns the frame with PSymbol bound, or KStream.theEmptyStream when the check or
        /// the operand count fails.
        /// </summary>
        public Flowable MatchOuterExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result from wfeFunctorCheckExpression means no match. Otherwise the result is
            // treated as a Compound, and only its cdr (the part after the head) goes on to the
            // operand check.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol)) != null) return CaptureOuterRest(((Compound)(object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies the same one-element rule as the capture methods, but binds PSymbol into the
        /// caller's frame cframe. The operand list (q) binds PSymbol to q, while () or (q r) give
        /// the empty stream.
        /// </summary>
        public Flowable CaptureOuterRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                // addBinding's result is reassigned to cframe, and that value is what the method
                // returns.
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Pipeline for id 2, step one. It accepts the same argument shape and makes the same
        /// ExpressionSymbol binding as CaptureLoneOperand.
        /// </summary>
        public Flowable CaptureSecondOperand(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return frame;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry for id 2. It forwards to EvaluateSecondFrame.
        /// </summary>
        public Flowable EvaluateSecond(Environment env, Globals globals) => EvaluateSecondFrame(env, globals);
        /// <summary>
        /// Follows the same steps and has the same three outcomes as EvaluateOuterFrame, using the
        /// Second matcher.
        /// </summary>
        public Flowable EvaluateSecondFrame(Environment env, Globals globals) {
            // Relies on the frame from CaptureSecondOperand having been adjoined by apply.
            Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // Same OldParamsSymbol check and single-operand rule as the id 3 pipeline.
            if ((object)(match = MatchSecondExpression(expression, frame, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)match.getHead());
                // Same list shape as the id 3 build (FALSE modifiers name params type). Here the
                // name is FocusLostName, and the return type is Id applied to (SystemVoidPascal)
                // instead of SystemVoidLower. The second parameter is still typed with
                // EventArgsType.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)EventNameMappings.FocusLostName).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
            } else if ((object)(match = ReturnSecondFrame(expression, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
                // Fallback as in the id 3 pipeline: a non-empty frame from ReturnSecondFrame gives
                // Compound.nil.
                env = env.adjoin((Frame)(object)match.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Returns its input frame unchanged for any expression.
        /// </summary>
        public Flowable ReturnSecondFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        /// <summary>
        /// Returns KStream.theEmptyStream unless the functor check passes and exactly one operand
        /// follows the head.
        /// </summary>
        public Flowable MatchSecondExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol)) != null) return CaptureSecondRest(((Compound)(object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds PSymbol to the single operand in cframe. An empty or longer operand list fails
        /// with the empty stream.
        /// </summary>
        public Flowable CaptureSecondRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Pipeline for id 1, step one. It binds ExpressionSymbol to the sole argument, or returns
        /// the empty stream when the argument count is not one.
        /// </summary>
        public Flowable CaptureLoneArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return frame;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry for id 1. It forwards to EvaluateThirdFrame.
        /// </summary>
        public Flowable EvaluateThird(Environment env, Globals globals) => EvaluateThirdFrame(env, globals);
        /// <summary>
        /// Same steps and outcomes as the other Evaluate frames, using the Third matcher.
        /// </summary>
        public Flowable EvaluateThirdFrame(Environment env, Globals globals) {
            Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // A successful match leaves PSymbol bound for the MUtils.theexecuting call in the
            // build below.
            if ((object)(match = MatchThirdExpression(expression, frame, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)match.getHead());
                // Identical to the id 2 build except that the name is FocusGainedName. The return
                // type uses SystemVoidPascal and the second parameter uses EventArgsType.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)EventNameMappings.FocusGainedName).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
            } else if ((object)(match = ReturnThirdFrame(expression, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
                // Fallback: a non-empty frame from ReturnThirdFrame gives Compound.nil.
                env = env.adjoin((Frame)(object)match.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the frame passed in, unchanged, whatever the expression is.
        /// </summary>
        public Flowable ReturnThirdFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        /// <summary>
        /// The functor check is against OldParamsSymbol, as in the other three matchers.
        /// </summary>
        public Flowable MatchThirdExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol)) != null) return CaptureThirdRest(((Compound)(object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly one operand and binds it to PSymbol in cframe. Anything else returns the
        /// empty stream.
        /// </summary>
        public Flowable CaptureThirdRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Pipeline for id 0, step one. It uses the same one-argument rule and ExpressionSymbol
        /// binding as the other capture methods.
        /// </summary>
        public Flowable CaptureFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
                return frame;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry for id 0. It forwards to EvaluateFirstFrame.
        /// </summary>
        public Flowable EvaluateFirst(Environment env, Globals globals) => EvaluateFirstFrame(env, globals);
        /// <summary>
        /// Same steps and outcomes as the other Evaluate frames, using the First matcher.
        /// </summary>
        public Flowable EvaluateFirstFrame(Environment env, Globals globals) {
            Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((object)(match = MatchFirstExpression(expression, frame, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)match.getHead());
                // Same list shape as the other builds. The name is ComponentRemovedName and the
                // return type uses SystemVoidPascal. This is the only pipeline whose second
                // parameter is typed with ControlEventArgsType instead of EventArgsType.
                return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)EventNameMappings.ComponentRemovedName).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp)WellKnownSymbols.NameSymbol, (Compound)Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.ControlEventArgsType).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
            } else if ((object)(match = ReturnFirstFrame(expression, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
                // Fallback: a non-empty frame from ReturnFirstFrame gives Compound.nil.
                env = env.adjoin((Frame)(object)match.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Returns its input frame with no bindings added.
        /// </summary>
        public Flowable ReturnFirstFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        /// <summary>
        /// Returns the PSymbol frame on a match, or KStream.theEmptyStream when the check fails.
        /// </summary>
        public Flowable MatchFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol)) != null) return CaptureFirstRest(((Compound)(object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds PSymbol to the lone operand in cframe. An empty or longer operand list returns the
        /// empty stream.
        /// </summary>
        public Flowable CaptureFirstRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Selects the pipeline in apply: 3 runs Outer, 2 runs Second, 1 runs Third and 0 runs
        /// First. The constructor always overwrites the initial 0.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// The environment is passed to the ClosureAtom base and becomes the env that apply
        /// extends. The globals argument is not stored.
        /// </summary>
        public SyntaxClosure(int cid, Environment env, Globals globals) : base(env) => closureid = cid;
        /// <summary>
        /// Here args is the argument list, and exp is consulted only when the selected capture
        /// fails. For example, for id 2 with the argument list (e), ExpressionSymbol is bound to e
        /// and EvaluateSecond's value is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;
            // An id outside 0 to 3 matches no case, so bindings and result stay null and apply
            // returns null without reaching the check below.
            switch (closureid) {
            case 3:
                // Each case adjoins the capture frame to the closure's own env, not to any caller
                // environment, before evaluating.
                bindings = CaptureLoneOperand(args, env, globals);
                // Evaluation is skipped when the capture returned the empty stream, which leaves
                // result null until the check below.
                if ((object)bindings != (object)KStream.theEmptyStream) result = EvaluateOuter(env.adjoin((Frame)(object)bindings.getHead()), globals);
                break;
            case 2:
                bindings = CaptureSecondOperand(args, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream) result = EvaluateSecond(env.adjoin((Frame)(object)bindings.getHead()), globals);
                break;
            case 1:
                bindings = CaptureLoneArgument(args, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream) result = EvaluateThird(env.adjoin((Frame)(object)bindings.getHead()), globals);
                break;
            case 0:
                bindings = CaptureFirstArgument(args, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream) result = EvaluateFirst(env.adjoin((Frame)(object)bindings.getHead()), globals);
                break;
            }
            // Runs only when the argument count was not one. If exp is CallXOperatorSymbol the
            // result is the empty stream, and any other SymbolAtom is returned as is. Anything
            // else throws UnknownErrorException carrying exp's text, or "Out of the language" when
            // exp is null.
            if ((object)bindings == (object)KStream.theEmptyStream) if ((object)exp == (object)WellKnownSymbols.CallXOperatorSymbol) result = KStream.theEmptyStream; else if ((object)exp is SymbolAtom) result = exp; else throw new UnknownErrorException((object)exp == null ? "Out of the language" : ((object)exp).ToString());
            // After a successful capture this is the Evaluate method's value, including its
            // Compound.nil or Globals.FALSE fallbacks.
            return result;
        }
    }
}
