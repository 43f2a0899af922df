/*
 * Matches and rewrites event-handler method declarations held as symbolic terms, using three
 * closures chosen by the closure id given to the constructor. Id 0 checks a method name and its
 * parameter list against a fixed set of event-handler signatures. Id 1 returns the stored
 * event-argument term. Id 2 builds mouse-down and key-down handler declarations from a pair of
 * flags. The signature check is a chain of small matchers that pass a frame of bindings forward
 * through flatmap continuations and try alternatives through interleaved promises; both kinds
 * re-enter this object through call with a numeric label. A successful check copies the captured
 * sender, parameter name and argument type into AWT environment variables, a failed one sets them
 * to nil, and optional profiler start and finish calls around the check pick their branches
 * through ifmethod labels.
 */
namespace Zenletia.JLCA.AwtEventHandling
{
    using @object = System.Object;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

    /// <summary>
    /// A Frame returned as a Flowable counts as one successful match in this class. Every matcher
    /// here signals failure only by returning the shared KStream.theEmptyStream instance, which
    /// callers compare by reference. Matchers take the current frame, extend it with addBinding
    /// when they capture something, and hand it to the next step, so bindings build up left to
    /// right through a pattern. The env and globals values are threaded through every call so that
    /// continuations rebuilt in call can resume with the same values.
    /// </summary>
    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Holds the branch bodies for the conditionals created with ifinternalfunction, each of
        /// which names two labels. Going by the bodies, the first label is the branch taken for a
        /// TRUE value and the second the branch for anything else. The pairs are 3708/3707 and
        /// 3712/3711 (AWT profiling flag or FALSE), 3710/3709 and 3714/3713 (profiler start or
        /// finish call, or TRUE), and 3716/3715 and 3718/3717 (handler declaration or empty block).
        /// A label that is not listed leaves rvalue null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            switch (label)
            {
            // Empty temporary block, used for the key entry when the key flag is not TRUE.
            // BuildModifierHandlers still gets an entry either way, so its segment always has two
            // items, mouse first and key second.
            case 3717:
                rvalue = env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(Compound.nil, null, globals);
                break;
            case 3718:
                // Builds TempBlock(MethodToken(KeyDownMethod, Void(),
                // Args(Variable(Var(EventSenderKey), Id(SystemObjectName)),
                // Variable(Var(EventLetterString), Id(KeyEventArgsTypeName))), EmbeddedComments(),
                // EmbeddedComments(), Seq(Assign(Id(v), Paren(BitOr(Cast(Integer(),
                // Id(MouseButtonsPropertyName)), Cast(Integer(),
                // Id(ModifierKeysPropertyName)))))), Public(), Virtual())), where v is the current
                // value of AwtGlobalGetModifierVarSymbol. Each node comes from looking up its
                // symbol in env and applying the result to a list chained with cross and consFunc.
                rvalue = env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(env.lookupVariable(AwtSymbols.MethodTokenSymbol).apply(((Sexp)EventNameTable.KeyDownMethod).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.VoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ArgsSymbol).apply(env.lookupVariable(AwtSymbols.VariableSymbol).apply(env.lookupVariable(AwtSymbols.VarSymbol).apply(((Sexp)EventNameTable.EventSenderKey).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.IdSymbol).apply(((Sexp)EventNameTable.SystemObjectName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.VariableSymbol).apply(env.lookupVariable(AwtSymbols.VarSymbol).apply(((Sexp)EventNameTable.EventLetterString).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.IdSymbol).apply(((Sexp)EventNameTable.KeyEventArgsTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.EmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.EmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.SeqSymbol).apply(env.lookupVariable(AwtSymbols.AssignSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply(env.lookupVariable(AwtSymbols.AwtGlobalGetModifierVarSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ParenSymbol).apply(env.lookupVariable(AwtSymbols.BitOrSymbol).apply(env.lookupVariable(AwtSymbols.CastSymbol).apply(env.lookupVariable(AwtSymbols.IntegerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.IdSymbol).apply(((Sexp)EventNameTable.MouseButtonsPropertyName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.CastSymbol).apply(env.lookupVariable(AwtSymbols.IntegerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.IdSymbol).apply(((Sexp)EventNameTable.ModifierKeysPropertyName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.VirtualSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
            case 3715:
                // Same empty block as label 3717, used for the mouse entry when the mouse flag is
                // not TRUE.
                rvalue = env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(Compound.nil, null, globals);
                break;
            case 3716:
                // Mouse counterpart of label 3718. The method name is MouseDownMethod and the
                // second parameter's type is MouseEventArgsTypeName. The first cast operand is
                // Dot(Id(EventLetterString), ButtonName), a member read on the event-argument
                // parameter, in place of Id(MouseButtonsPropertyName). The assignment target, the
                // second cast, the comment slots and the Public and Virtual modifiers are the same
                // as in the key version.
                rvalue = env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(env.lookupVariable(AwtSymbols.MethodTokenSymbol).apply(((Sexp)EventNameTable.MouseDownMethod).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.VoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ArgsSymbol).apply(env.lookupVariable(AwtSymbols.VariableSymbol).apply(env.lookupVariable(AwtSymbols.VarSymbol).apply(((Sexp)EventNameTable.EventSenderKey).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.IdSymbol).apply(((Sexp)EventNameTable.SystemObjectName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.VariableSymbol).apply(env.lookupVariable(AwtSymbols.VarSymbol).apply(((Sexp)EventNameTable.EventLetterString).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.IdSymbol).apply(((Sexp)EventNameTable.MouseEventArgsTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.EmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.EmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.SeqSymbol).apply(env.lookupVariable(AwtSymbols.AssignSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply(env.lookupVariable(AwtSymbols.AwtGlobalGetModifierVarSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ParenSymbol).apply(env.lookupVariable(AwtSymbols.BitOrSymbol).apply(env.lookupVariable(AwtSymbols.CastSymbol).apply(env.lookupVariable(AwtSymbols.IntegerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply(((Sexp)EventNameTable.EventLetterString).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)EventNameTable.ButtonName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.CastSymbol).apply(env.lookupVariable(AwtSymbols.IntegerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.IdSymbol).apply(((Sexp)EventNameTable.ModifierKeysPropertyName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.VirtualSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
            case 3713:
                // The combined profiling test on the finish side was not TRUE, so no finish call
                // is made and this branch only yields TRUE.
                rvalue = Globals.TRUE;
                break;
            case 3714:
                // Applies the callable that MUtils.theexecuting returns for the one-element form
                // (FinishBlockSymbol) and the profiler value to an empty argument list. Unlike the
                // start call in label 3710, no label argument is passed.
                rvalue = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(((Sexp)AwtSymbols.FinishBlockSymbol), Compound.nil), env.lookupVariable(AwtSymbols.ProfilerSymbol)).apply(Compound.nil, null, globals);
                break;
            case 3711:
                // General profiling is off, so the finish-side test is FALSE and the AWT-specific
                // flag is never read.
                rvalue = Globals.FALSE;
                break;
            case 3712:
                // General profiling is on, so the finish-side test takes the value of
                // IsProfilingAwtSymbol as it stands after the signature match.
                rvalue = env.lookupVariable(AwtSymbols.IsProfilingAwtSymbol);
                break;
            case 3709:
                // AWT profiling is off, so no profiler block is started and this branch yields
                // TRUE.
                rvalue = Globals.TRUE;
                break;
            case 3710:
                // Starts a profiler block with one argument, the label from BuildProfilerLabel.
                // The label is only built on this branch, so no formatting is done unless both
                // profiling flags are TRUE.
                rvalue = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(((Sexp)AwtSymbols.StartBlockSymbol), Compound.nil), env.lookupVariable(AwtSymbols.ProfilerSymbol)).apply(BuildProfilerLabel(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
            case 3707:
                // Start-side counterpart of label 3711: FALSE when general profiling is off,
                // without reading the AWT flag.
                rvalue = Globals.FALSE;
                break;
            case 3708:
                // Start-side counterpart of label 3712: the AWT profiling flag as it stands before
                // the match runs.
                rvalue = env.lookupVariable(AwtSymbols.IsProfilingAwtSymbol);
                break;
            }
            return rvalue;
        }

        /// <summary>
        /// Body of closure id 2. It defines ResultSymbol as Segment applied to two entries: the
        /// mouse test fed through labels 3716/3715, then the key test fed through labels 3718/3717.
        /// Each entry is a full handler declaration when its flag is TRUE and an empty block
        /// otherwise. Worked case: with epair(TRUE, FALSE) as the pair, the key test reads the
        /// first argument (TRUE) and the mouse test reads the second (FALSE). The result is then a
        /// segment of an empty block followed by the key-down declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildModifierHandlers(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(AwtSymbols.ResultSymbol, env.lookupVariable(AwtSymbols.SegmentSymbol).apply(IsMouseModifierIncluded(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3716, 3715, this, env, globals)).cross(Compound.consFunc, IsKeyModifierIncluded(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3718, 3717, this, env, globals)).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
            // The value is read back from the environment after forceAllSolutions has run the
            // definition, instead of being taken from defineVariable.
            return env.lookupVariable(AwtSymbols.ResultSymbol);
        }
        /// <summary>
        /// Key flag test on the first value of AwtIncludeGetModifierSymbol. The value must be an
        /// EpairSymbol term with exactly two arguments, the first equal to TRUE. The result is TRUE
        /// on a match and FALSE for anything else. The frame adjoined on either path binds nothing
        /// the result depends on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsKeyModifierIncluded(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // getHead takes only the first value of the variable's stream; any later values are
            // never tested.
            Sexp head = env.lookupVariable(AwtSymbols.AwtIncludeGetModifierSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Identity comparison with the shared empty stream is the success test. Any frame,
            // including one with no bindings, counts as a match.
            if (((object)(rvalue = MatchKeyModifierPair(head, cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(@object)rvalue.getHead()));
                return Globals.TRUE;
            }
            // Catch-all that returns the frame it is given. A head that is not a matching pair,
            // such as epair(FALSE, TRUE) or a non-pair term, ends here with FALSE.
            if (((object)(rvalue = MatchAnyForKeyModifier(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(@object)rvalue.getHead()));
                return Globals.FALSE;
            }
            // Reached only if the catch-all also reports the empty stream; the answer is the same
            // FALSE.
            return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any expression by returning the incoming frame unchanged, so it can serve as the
        /// last alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyForKeyModifier(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression must accept exp with EpairSymbol as the functor. The cdr of
        /// the result, meaning the arguments after the functor, then goes to the argument check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyModifierPair(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.EpairSymbol))) != null)
                return MatchKeyModifierPairArgs(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyModifierPairArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Exactly two arguments are required. epair(TRUE) or epair(TRUE, TRUE, TRUE) fail on
            // length before any value is compared.
            if (exp.Length() == 2)
            {
                // The key flag is the first argument. equalp compares it by value with
                // Globals.TRUE, so FALSE or any other term fails.
                if (!(exp.car.equalp(Globals.TRUE)))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Mouse counterpart of IsKeyModifierIncluded. It reads the same variable and the same
        /// EpairSymbol term but tests the second argument of the pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMouseModifierIncluded(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(AwtSymbols.AwtIncludeGetModifierSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Succeeds only when the second pair argument equals TRUE; the first argument is not
            // looked at on this path.
            if (((object)(rvalue = MatchMouseModifierPair(head, cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(@object)rvalue.getHead()));
                return Globals.TRUE;
            }
            // Any other head, such as epair(TRUE, FALSE) or a term without the EpairSymbol
            // functor, reaches the catch-all and gives FALSE.
            if (((object)(rvalue = MatchAnyForMouseModifier(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(@object)rvalue.getHead()));
                return Globals.FALSE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all for the mouse test; it behaves the same as MatchAnyForKeyModifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyForMouseModifier(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Same EpairSymbol check as MatchKeyModifierPair. The two differ only in which argument
        /// their Args step compares.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseModifierPair(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.EpairSymbol))) != null)
                return MatchMouseModifierPairArgs(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseModifierPairArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The length check comes first. epair(FALSE, TRUE) passes it and then the
            // second-argument test, while epair(TRUE) fails here.
            if (exp.Length() == 2)
            {
                // Steps past the key flag so that the comparison below sees the mouse flag.
                exp = exp.cdr;
                if (!(exp.car.equalp(Globals.TRUE)))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure id 1. It returns the current value of AwtEventArgVarSymbol. The
        /// signature predicate sets this to the matched Id type term on success and to nil through
        /// ClearEventVariables on failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEventArgVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(AwtSymbols.AwtEventArgVarSymbol);
        }

        /// <summary>
        /// Splits the argument list of closure id 0. The first argument is bound to
        /// MethodNameSymbol and all remaining ones, possibly none, are bound as one segment to
        /// ParamsSymbol. Worked case: (m p1 p2) gives MethodName = m and Params = segment(p1 p2).
        /// An empty list fails with the empty stream, and apply then turns that into a symbol
        /// passthrough, an empty result or an exception, depending on exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMethodArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AwtSymbols.MethodNameSymbol, exp.car)));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Passing the remaining list as both exp and iseg covers the rest of the arguments
            // from the current position.
            return BindParams(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ParamsSymbol to a SegmentAtom running from exp to the end of the list and returns
        /// the extended frame as the single match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AwtSymbols.ParamsSymbol, new SegmentAtom(exp, Compound.nil))));
            return cframe;
        }

        /// <summary>
        /// Predicate run by closure id 0 once the arguments are bound, in a fixed order: optional
        /// profiler start, signature match stored in ProfilerResultSymbol, optional profiler
        /// finish, then the stored result. Each profiler step is two chained conditionals.
        /// IsProfilingSymbol selects label 3708 or 3707, and that boolean selects 3710 or 3709 for
        /// the start or 3714 or 3713 for the finish. Storing the match result first means the value
        /// of the finish call is never what gets returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // forceAllSolutions runs the start call right away, before MatchMethodSignature is
            // evaluated on the next line.
            env.lookupVariable(AwtSymbols.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3708, 3707, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3710, 3709, this, env, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(AwtSymbols.ProfilerResultSymbol, MatchMethodSignature(env, globals))).forceAllSolutions();
            // Both flags are looked up again for the finish step; nothing from the start-side test
            // is kept.
            env.lookupVariable(AwtSymbols.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3712, 3711, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3714, 3713, this, env, globals)).forceAllSolutions();
            // Returns the TRUE or FALSE that MatchMethodSignature produced, read back from
            // ProfilerResultSymbol.
            return env.lookupVariable(AwtSymbols.ProfilerResultSymbol);
        }

        /// <summary>
        /// Rebuilds the call as a term by applying the MethodNameSymbol value to the Params value
        /// combined with appendFunc, then matches the first value. The term must be a two-item
        /// list: an accepted event method name, then a segment holding exactly a sender variable
        /// and an event-argument variable. On success the first frame is adjoined and
        /// SetEventVariables copies the Name, Sender and Arg bindings into the AWT variables and
        /// returns TRUE. Otherwise ClearEventVariables sets those variables to nil and returns
        /// FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodSignature(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // getHead keeps the first value of the rebuilt term; only that value is matched.
            Sexp head = env.lookupVariable(AwtSymbols.MethodNameSymbol).apply(env.lookupVariable(AwtSymbols.ParamsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first solution frame is used. Where several frames could match, the
            // earliest in interleave order supplies Name, Sender and Arg.
            if (((object)(rvalue = MatchSignatureExpression(head, cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return SetEventVariables(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(@object)rvalue.getHead())), globals);
            // The catch-all returns the frame it is given, so a signature that does not match
            // resets the three AWT variables. Without this branch they would keep whatever values
            // they already held.
            if (((object)(rvalue = MatchAnySignature(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return ClearEventVariables(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(@object)rvalue.getHead())), globals);
            // Reached only if the catch-all itself fails; the AWT variables are then left
            // untouched.
            return Globals.FALSE;
        }

        /// <summary>
        /// Sets the event-name, sender and event-argument variables to nil, forcing each assignment
        /// at once. It returns FALSE so that the caller can pass it straight on as the predicate
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ClearEventVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            env.setVariable(AwtSymbols.AwtVarEventNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)).forceAllSolutions();
            env.setVariable(AwtSymbols.AwtMethodSenderSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)).forceAllSolutions();
            env.setVariable(AwtSymbols.AwtEventArgVarSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)).forceAllSolutions();
            return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any signature by returning the frame it is given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnySignature(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Copies three match bindings into the AWT variables: NameSymbol (the event-argument
        /// parameter name) into AwtVarEventNameSymbol, SenderSymbol into AwtMethodSenderSymbol, and
        /// ArgSymbol (the whole Id type term) into AwtEventArgVarSymbol. These names are bound only
        /// in the match frame, so env must be the environment adjoined with that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetEventVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            env.setVariable(AwtSymbols.AwtVarEventNameSymbol, env.lookupVariable(AwtSymbols.NameSymbol)).forceAllSolutions();
            env.setVariable(AwtSymbols.AwtMethodSenderSymbol, env.lookupVariable(AwtSymbols.SenderSymbol)).forceAllSolutions();
            env.setVariable(AwtSymbols.AwtEventArgVarSymbol, env.lookupVariable(AwtSymbols.ArgSymbol)).forceAllSolutions();
            return Globals.TRUE;
        }

        /// <summary>
        /// wfeCheckExpression must accept exp. The resulting compound, including its first element,
        /// is then matched item by item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSignatureExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchSignatureItems(((Compound)exp), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The first item must be one of the 29 accepted event method names. Label 45 receives each
        /// frame from that match and checks the remaining items. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSignatureItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchEventMethodName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, new @object[] {exp.cdr, env, globals}));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one item must remain after the name. For example, (name seg) goes on to the
        /// segment check, while (name) or (name seg extra) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSignatureRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchParameterSegment(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The remaining item must be a SegmentAtom. Its segmentValue, the parameters as a plain
        /// list, is matched next; any other kind of item fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParameterSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchParameterList(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The first parameter must be the sender variable. Label 44 receives each resulting frame
        /// and checks that exactly one more parameter follows, so a matching method has exactly two
        /// parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParameterList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchSenderVariable(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, new @object[] {exp.cdr, env, globals}));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The single remaining parameter must be the event-argument variable. (p2) passes on,
        /// while () or (p2 p3) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParameterListRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchEventArgVariable(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The event-argument parameter must be a VariableSymbol term. Its arguments after the
        /// functor are checked as items in the order ByVal marker, Var name, type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgVariable(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.VariableSymbol))) != null)
                return MatchEventArgVariableItems(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the ByVal marker first. Label 43 then continues with the items after it and the
        /// frame that check produced. Worked case: for Variable(ByVal(), Var(e), Id(T)), the first
        /// step accepts ByVal() and leaves (Var(e) Id(T)) for label 43.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgVariableItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchEventArgByVal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new @object[] {exp.cdr, env, globals}));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches and binds the parameter name. Label 42 then checks that only the type item is
        /// left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgVariableRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchEventArgName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new @object[] {exp.cdr, env, globals}));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one item, the type, must remain. For example, (Id(T)) passes on and (Id(T), x)
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgTypeItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchAndBindEventArgType(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Every frame that accepts the type is extended through label 41. That step binds
        /// ArgSymbol to exp, the whole Id term rather than just the type name inside it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBindEventArgType(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            rvalue = MatchEventArgType(exp, cframe, env, globals);
            return rvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new @object[] {exp, env, globals}));
        }

        /// <summary>
        /// Binds ArgSymbol to the type term and returns the extended frame as the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventArgType(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AwtSymbols.ArgSymbol, exp)));
            return cframe;
        }
        /// <summary>
        /// Tries SystemEventArgsTypeName first. Through label 40 and the chain below it, it then
        /// tries the KeyPress, Key, Scroll, Mouse, Control and Cancel event-args names, seven
        /// accepted types in all. interleave joins the first result with a GenericPromise for the
        /// rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgType(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframea = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            rvalue = MatchSystemEventArgsId(exp, cframe, env, globals);
            // The promise carries cframea, the frame as it came in, so the deferred alternatives
            // start from the same bindings as the first one.
            return rvalue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, new @object[] {exp, cframea, env, globals}));
        }

        /// <summary>
        /// Label 35, the last type alternative: the Cancel check adds no further promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelEventArgsAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchCancelEventArgsId(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 36: the Control check, followed by Cancel through label 35.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlEventArgsAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchControlEventArgsId(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 37: the Mouse check, followed by Control through label 36.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseEventArgsAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchMouseEventArgsId(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 38: the Scroll check, followed by Mouse through label 37.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollEventArgsAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchScrollEventArgsId(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 39: the Key check, followed by Scroll through label 38.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyEventArgsAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchKeyEventArgsId(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 40, the first deferred type alternative after SystemEventArgs: the KeyPress check,
        /// followed by Key through label 39.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyPressEventArgsAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchKeyPressEventArgsId(exp, cframe, env, globals);
        }

        /// <summary>
        /// The seven Id matchers share one shape. wfeFunctorCheckExpression must accept exp with
        /// IdSymbol as the functor, and the arguments after it go to the matching Name check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelEventArgsId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.IdSymbol))) != null)
                return MatchCancelEventArgsName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly one argument, equal by value to CancelEventArgsTypeName. Id() and
        /// Id(CancelEventArgsTypeName, x) both fail. Nothing is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelEventArgsName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)EventNameTable.CancelEventArgsTypeName)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlEventArgsId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.IdSymbol))) != null)
                return MatchControlEventArgsName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly one argument equal to ControlEventArgsTypeName; nothing is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlEventArgsName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)EventNameTable.ControlEventArgsTypeName)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseEventArgsId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.IdSymbol))) != null)
                return MatchMouseEventArgsName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly one argument equal to MouseEventArgsTypeName, the same name the mouse
        /// handler declaration uses for its second parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseEventArgsName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)EventNameTable.MouseEventArgsTypeName)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollEventArgsId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.IdSymbol))) != null)
                return MatchScrollEventArgsName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollEventArgsName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)EventNameTable.ScrollEventArgsTypeName)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyEventArgsId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.IdSymbol))) != null)
                return MatchKeyEventArgsName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly one argument equal to KeyEventArgsTypeName, the same name the key handler
        /// declaration uses for its second parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyEventArgsName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)EventNameTable.KeyEventArgsTypeName)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyPressEventArgsId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.IdSymbol))) != null)
                return MatchKeyPressEventArgsName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyPressEventArgsName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)EventNameTable.KeyPressEventArgsTypeName)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Id check for the first type alternative, evaluated before any promise is created.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemEventArgsId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.IdSymbol))) != null)
                return MatchSystemEventArgsName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only Id(SystemEventArgsTypeName) with nothing after the name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemEventArgsName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)EventNameTable.SystemEventArgsTypeName)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Name step of the event-argument variable; the term must be a VarSymbol term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgName(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.VarSymbol))) != null)
                return BindEventArgName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly one argument and binds NameSymbol to it. SetEventVariables later copies
        /// that binding into AwtVarEventNameSymbol. Var() and Var(a, b) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventArgName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AwtSymbols.NameSymbol, exp.car)));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// ByVal marker of the event-argument variable; wfeFunctorCheckExpression must accept it
        /// with ByValSymbol as the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgByVal(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.ByValSymbol))) != null)
                return MatchEventArgByValArgs(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The marker must have no arguments. ByVal() passes with the frame unchanged, and ByVal(x)
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgByValArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Sender parameter: the term must be a VariableSymbol term. Its items follow the same
        /// order as the event-argument variable: ByVal marker, Var name, type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderVariable(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.VariableSymbol))) != null)
                return MatchSenderVariableItems(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 34 continues with the items after the ByVal marker and the frame that check
        /// produced. An empty item list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderVariableItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchSenderByVal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new @object[] {exp.cdr, env, globals}));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the sender's Var name. Label 33 then checks what remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderVariableRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchSenderName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new @object[] {exp.cdr, env, globals}));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one item, the sender type, must be left. (Id(T)) goes on to the Id check, while
        /// () or (Id(T), x) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderTypeItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSenderTypeId(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The sender type must be an IdSymbol term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderTypeId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.IdSymbol))) != null)
                return MatchSenderTypeName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The sender type is fixed to SystemObjectName. Unlike the event-argument type it is only
        /// compared and never bound, so any other type name fails the whole signature.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderTypeName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)EventNameTable.SystemObjectName)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The sender name must be a VarSymbol term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderName(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.VarSymbol))) != null)
                return BindSenderName(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds SenderSymbol to the single argument of Var. SetEventVariables later copies it into
        /// AwtMethodSenderSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSenderName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AwtSymbols.SenderSymbol, exp.car)));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// ByVal marker of the sender; it has the same check as the event-argument marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderByVal(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)AwtSymbols.ByValSymbol))) != null)
                return MatchSenderByValArgs(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only ByVal() with no arguments; any argument fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSenderByValArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Tries ActionPerformedMethod directly, then through label 32 a chain that goes down one
        /// label per name until label 5 (WindowOpenedMethod), where it ends. Worked case: for a
        /// name equal to FocusLostMethod, labels 32 down to 25 give empty streams, label 24 gives
        /// the frame, and labels 23 down to 5 add nothing. The result is one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventMethodName(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframea = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            rvalue = MatchActionPerformed(exp, cframe, env, globals);
            // cframea is the incoming frame that the deferred alternatives start from.
            return rvalue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 32, new @object[] {exp, cframea, env, globals}));
        }

        /// <summary>
        /// Label 5, the end of the name chain; call adds no promise after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWindowOpened(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.WindowOpenedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Label 6. Like every name matcher below, it compares exp by equalp and returns the frame
        /// unchanged. The method name is therefore never captured here; it stays bound as
        /// MethodNameSymbol from BindMethodArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWindowIconified(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.WindowIconifiedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWindowDeiconified(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.WindowDeiconifiedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWindowDeactivated(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.WindowDeactivatedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWindowClosing(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.WindowClosingMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWindowClosed(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.WindowClosedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWindowActivated(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.WindowActivatedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Label 12, the only text-event name in the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTextValueChanged(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.TextValueChangedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Labels 13 to 19 cover the seven mouse method names, this one first in label order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseMoved(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.MouseMovedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseDragged(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.MouseDraggedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseReleased(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.MouseReleasedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMousePressed(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.MousePressedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseExited(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.MouseExitedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseEntered(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.MouseEnteredMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseClicked(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.MouseClickedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Labels 20 to 22 cover the three key method names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyTyped(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.KeyTypedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyReleased(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.KeyReleasedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyPressed(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.KeyPressedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Label 23, the only item-event name in the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemStateChanged(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.ItemStateChangedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusLost(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.FocusLostMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusGained(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.FocusGainedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Labels 26 to 31 cover the six component method names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentRemoved(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.ComponentRemovedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentAdded(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.ComponentAddedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentShown(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.ComponentShownMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentResized(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.ComponentResizedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentMoved(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.ComponentMovedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentHidden(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.ComponentHiddenMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Label 32, the first name tried through a promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdjustmentValueChanged(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.AdjustmentValueChangedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Tried directly by MatchEventMethodName before any promise exists, so it is the first
        /// candidate for every name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchActionPerformed(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.ActionPerformedMethod))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Builds the profiler label from the formatted predicate text. If the first formatted
        /// value is a string of the shape QuoteChar, opening char, functor chars, SpaceChar,
        /// parameter chars, closing char at the very end, the label is a string of the functor
        /// chars. Otherwise the label is the formatted value itself. Worked case: for chars Q O f o
        /// o S a S b C, with Q the QuoteChar, O an opening char, S the SpaceChar and C a closing
        /// char, the functor stops at the first S and the label is the string of f o o.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildProfilerLabel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Format is given three items: nil, FormatArgumentMarker, and the quoted term
            // (AwtMethodPredicateSymbol MethodNameSymbol AtSymbol ParamsSymbol) built from the
            // symbols themselves. Only the first value of the result is examined.
            Sexp head = env.lookupVariable(AwtSymbols.FormatSymbol).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)EventNameTable.FormatArgumentMarker).cross(Compound.consFunc, ((Sexp)new QuotedAtom((Sexp)new Compound(((Sexp)AwtSymbols.AwtMethodPredicateSymbol), new Compound(((Sexp)AwtSymbols.MethodNameSymbol), new Compound(((Sexp)AwtSymbols.AtSymbol), new Compound(((Sexp)AwtSymbols.ParamsSymbol), Compound.nil)))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First alternative: the text has the quoted-call shape, and its first solution frame
            // binds FunctorCharsSymbol.
            if (((object)(rvalue = MatchQuotedString(head, cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(@object)rvalue.getHead()));
                // String is applied to the functor chars combined with appendFunc; the result is
                // the label.
                return env.lookupVariable(AwtSymbols.StringSymbol).apply(env.lookupVariable(AwtSymbols.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
            }
            // Any other value, including one that is not a string, is bound whole to XSymbol and
            // returned as the label.
            if (((object)(rvalue = BindFormattedText(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(@object)rvalue.getHead()));
                return env.lookupVariable(AwtSymbols.XSymbol);
            }
            // Reached only if BindFormattedText fails as well.
            return Globals.FALSE;
        }

        /// <summary>
        /// Binds XSymbol to the whole formatted value and returns the frame; this step always
        /// succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormattedText(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AwtSymbols.XSymbol, expr)));
            return cframe;
        }

        /// <summary>
        /// Only a StringAtom can have the quoted-call shape. Its characters are matched as a list,
        /// and any other atom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedString(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp is StringAtom))
                return MatchQuotedChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedChars(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The first char must equal QuoteChar; an empty char list fails here.
            if (exp != Compound.nil && exp.car.equalp(((Sexp)EventNameTable.QuoteChar)))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // After the quote char, the next char must be an opening char. Label 4 receives each
            // frame from that check and matches the rest as functor chars. A string holding only
            // the quote char fails.
            if (exp != Compound.nil)
                return MatchOpeningChar(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new @object[] {exp.cdr, env, globals}));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the functor segment at the first char after the opening char, using the same list
        /// as both start and current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorChars(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchFunctorSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for the end of the functor. The segment grows one char per step, and at each
        /// position the rest must be SpaceChar, any parameter chars, then a single final closing
        /// char. The first position that works gives the first solution. The interleaved promise
        /// (label 3) resumes one char further on, so a later space can give more solutions, but
        /// BuildProfilerLabel only takes the first. The functor may be empty when a space directly
        /// follows the opening char.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframea = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            // The segment starts empty: its start and end are both iseg.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // Bound once, before the loop. The binding holds the same segment object whose end
            // setEnd moves each step, so when the rest matches, FunctorCharsSymbol covers exactly
            // the chars before the current position.
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AwtSymbols.FunctorCharsSymbol, segment)));
            // Each step tries the rest at the current position before moving the end, so a shorter
            // functor is always tried first.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if (((object)(rvalue = MatchSpaceAndParams(exp, cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return rvalue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new @object[] {exp, iseg, cframea, env, globals}));
            // The loop reached the end of the list; this call gets nil and fails, since
            // MatchSpaceAndParams needs at least one char.
            return MatchSpaceAndParams(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs a SpaceChar at the current position; anything else, or an empty rest, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpaceAndParams(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(((Sexp)EventNameTable.SpaceChar)))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The parameter part starts right after the space and may be empty.
            return MatchParamsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same growing-segment search as MatchFunctorSegment, this time binding
        /// FunctionParamsCharsSymbol. It succeeds at the position where exactly one closing char
        /// remains, and label 2 resumes one char further on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamsSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframea = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // As with the functor, the binding holds the segment object that setEnd extends during
            // the loop.
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AwtSymbols.FunctionParamsCharsSymbol, segment)));
            // Only the position just before the last char can succeed, because MatchLastChar needs
            // exactly one char left.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if (((object)(rvalue = MatchLastChar(exp, cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return rvalue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new @object[] {exp, iseg, cframea, env, globals}));
            // Called with nil after the loop, so it fails.
            return MatchLastChar(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastChar(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Exactly one char must remain and it must be a closing char. For example, rest (x C)
            // fails here and the loop moves on, while rest (C) goes to MatchClosingChar.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchClosingChar(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Close paren first, then close bracket through label 1. The opening and closing chars are
        /// checked independently, so they need not be of the same kind.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosingChar(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframea = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            rvalue = MatchCloseParen(exp, cframe, env, globals);
            return rvalue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new @object[] {exp, cframea, env, globals}));
        }

        /// <summary>
        /// Label 1; this is the last closing alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCloseBracket(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.CloseBracketChar))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCloseParen(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.CloseParenChar))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Open paren first, then open bracket through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpeningChar(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframea = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            rvalue = MatchOpenParen(exp, cframe, env, globals);
            return rvalue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new @object[] {exp, cframea, env, globals}));
        }

        /// <summary>
        /// Label 0; this is the last opening alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpenBracket(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.OpenBracketChar))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpenParen(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)EventNameTable.OpenParenChar))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Re-entry point for the promises and continuations created above, chosen by label. Labels
        /// 0, 1, 5 to 32 and 35 to 40 are deferred alternatives whose state is exp, frame, env,
        /// globals. Each of them except 0, 1, 5 and 35 interleaves the next lower label, which
        /// forms the name and type chains. Labels 2 and 3 resume segment searches. Labels 4, 33, 34
        /// and 41 to 45 are continuations that take the frame from arg, with the rest of their
        /// inputs in state. Label 46 runs the predicate for closure id 0. Any other label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, @object[] state, Sexp arg)
        {
            Flowable rvalue = null;
            switch (label)
            {
            case 0:
                // Label 0, deferred from MatchOpeningChar.
                rvalue = MatchOpenBracket((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 1:
                // Label 1, deferred from MatchClosingChar.
                rvalue = MatchCloseBracket((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 2:
                // Label 2 resumes the parameter search one char past state[0] with the same start
                // iseg. It uses the frame saved before the FunctionParamsCharsSymbol binding, so
                // the next solution binds a segment one char longer.
                rvalue = MatchParamsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 3:
                // Label 3 resumes the functor search in the same way, so a later space gives a
                // longer functor.
                rvalue = MatchFunctorSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 4:
                // Label 4: arg is the frame accepted by the opening-char check, and state[0] holds
                // the chars after the opening char.
                rvalue = MatchFunctorChars((Compound)state[0], (Frame)(@object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                // Label 5 ends the name chain, so there is no interleave.
                rvalue = MatchWindowOpened((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 6:
                // From label 6 to 32 each name check interleaves the next lower label, all with
                // the same four state values.
                rvalue = MatchWindowIconified((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 7:
                rvalue = MatchWindowDeiconified((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 8:
                rvalue = MatchWindowDeactivated((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 9:
                rvalue = MatchWindowClosing((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 10:
                rvalue = MatchWindowClosed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 11:
                rvalue = MatchWindowActivated((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 12:
                rvalue = MatchTextValueChanged((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 13:
                rvalue = MatchMouseMoved((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 12, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 14:
                rvalue = MatchMouseDragged((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 13, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 15:
                rvalue = MatchMouseReleased((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 14, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 16:
                rvalue = MatchMousePressed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 15, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 17:
                rvalue = MatchMouseExited((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 16, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 18:
                rvalue = MatchMouseEntered((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 17, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 19:
                rvalue = MatchMouseClicked((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 18, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 20:
                rvalue = MatchKeyTyped((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 19, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 21:
                rvalue = MatchKeyReleased((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 20, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 22:
                rvalue = MatchKeyPressed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 21, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 23:
                rvalue = MatchItemStateChanged((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 22, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 24:
                rvalue = MatchFocusLost((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 23, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 25:
                rvalue = MatchFocusGained((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 24, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 26:
                rvalue = MatchComponentRemoved((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 25, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 27:
                rvalue = MatchComponentAdded((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 26, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 28:
                rvalue = MatchComponentShown((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 27, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 29:
                rvalue = MatchComponentResized((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 28, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 30:
                rvalue = MatchComponentMoved((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 29, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 31:
                rvalue = MatchComponentHidden((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 30, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 32:
                rvalue = MatchAdjustmentValueChanged((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 31, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 33:
                // Label 33: after the sender's Var name, the remaining items must be exactly the
                // sender type.
                rvalue = MatchSenderTypeItem((Compound)state[0], (Frame)(@object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 34:
                // Label 34: after the sender's ByVal marker, the name and type items come next.
                rvalue = MatchSenderVariableRest((Compound)state[0], (Frame)(@object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 35:
                // Label 35 ends the type chain, so there is no interleave.
                rvalue = MatchCancelEventArgsAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 36:
                // From label 36 to 40 each type check interleaves the next lower label.
                rvalue = MatchControlEventArgsAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 35, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 37:
                rvalue = MatchMouseEventArgsAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 36, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 38:
                rvalue = MatchScrollEventArgsAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 37, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 39:
                rvalue = MatchKeyEventArgsAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 38, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 40:
                rvalue = MatchKeyPressEventArgsAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 39, new @object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 41:
                // Label 41: state[0] is the type term and arg is the frame that accepted it;
                // ArgSymbol is bound to that term.
                rvalue = BindEventArgType((Sexp)state[0], (Frame)(@object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 42:
                // Label 42: after the event-argument name, only the type item may remain.
                rvalue = MatchEventArgTypeItem((Compound)state[0], (Frame)(@object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 43:
                // Label 43: after the event-argument ByVal marker, the name and type items come
                // next.
                rvalue = MatchEventArgVariableRest((Compound)state[0], (Frame)(@object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 44:
                // Label 44: after the sender variable, exactly the event-argument variable must
                // follow.
                rvalue = MatchParameterListRest((Compound)state[0], (Frame)(@object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 45:
                // Label 45: after the method name, exactly one parameter segment must follow.
                rvalue = MatchSignatureRest((Compound)state[0], (Frame)(@object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 46:
                // Label 46 adjoins the head of the bindings frame to the closure's own env. The
                // result is stored in the static InternalFunction.addjoinresult, shared by all
                // instances, and then used as the predicate's environment.
                InternalFunction.addjoinresult = env.adjoin((Frame)(@object)arg.getHead());
                // state[0] holds globals, the only value the deferred predicate needs besides the
                // frame.
                rvalue = EvaluatePredicate(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return rvalue;
        }

        /// <summary>
        /// Selects which closure body apply runs: 0 signature predicate, 1 event-argument lookup, 2
        /// handler builder.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The env argument goes to the base ClosureAtom, and apply and label 46 later extend that
        /// env. The globals argument is not kept.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the closure body chosen by closureid. A body runs only when its argument check
        /// passes: ids 1 and 2 take no arguments, and id 0 needs at least one. When the check
        /// fails, the result depends on exp. CallXOperatorSymbol gives the empty stream, any other
        /// SymbolAtom is returned as it is, and anything else, including null, raises
        /// UnknownErrorException. For any other closure id, bindings and rvalue stay null and null
        /// is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable rvalue = null;
            Flowable bindings = null;
            switch (closureid)
            {
            // Id 2 accepts only an empty argument list.
            case 2:
                if (args == Compound.nil)
                {
                    bindings = PairFrame.nil;
                    // Adjoins the head of PairFrame.nil, so the body runs in the closure
                    // environment without new names.
                    rvalue = BuildModifierHandlers(env.adjoin((Frame)(@object)bindings.getHead()), globals);
                }
                else
                    bindings = KStream.theEmptyStream;
                break;
            // Id 1 also accepts only an empty argument list.
            case 1:
                if (args == Compound.nil)
                {
                    bindings = PairFrame.nil;
                    rvalue = GetEventArgVariable(env.adjoin((Frame)(@object)bindings.getHead()), globals);
                }
                else
                    bindings = KStream.theEmptyStream;
                break;
            // Id 0: BindMethodArguments binds MethodNameSymbol and ParamsSymbol, or fails on an
            // empty argument list.
            case 0:
                bindings = BindMethodArguments(args, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream)
                {
                    // When exp is the CallXOperatorSymbol object, the predicate is wrapped in a
                    // flatmap over the bindings through label 46, which adjoins each bindings
                    // frame before running it. For any other exp it runs at once on the first
                    // frame.
                    if ((object)exp != (object)AwtSymbols.CallXOperatorSymbol)
                        rvalue = EvaluatePredicate(env.adjoin((Frame)(@object)bindings.getHead()), globals);
                    else
                        rvalue = bindings.flatmap(new GenericInternalFunction(this, 46, new @object[] {globals}));
                }
                break;
            }
            // Shared failure path for all three ids when the argument check fails. Worked case: id
            // 1 called with (x) and a SymbolAtom s as exp returns s unchanged, while a null exp
            // throws with the message "Out of the language".
            if ((object)bindings == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)AwtSymbols.CallXOperatorSymbol)
                    rvalue = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    rvalue = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            // Either the body's result or the outcome of the failure path above.
            return rvalue;
        }
    }
}
