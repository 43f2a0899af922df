/*
 * Implements four rule bodies as one closure, and the constructor's id picks which one apply runs.
 * Each rule first matches the argument list into a frame of bindings: a single name, a
 * code-and-function pair, an empty list, or a name followed by a rest segment. It may then filter
 * those frames through a condition evaluated with the frame adjoined. Finally it runs a body that
 * writes shared variables such as InitQuery, Found, FoundVarName and SearchedVarRefFound. Rule 3's
 * condition calls the stored IsUsed function only while InitQuery is true; rule 2 sets InitQuery
 * true, and rules 3 and 1 set it false. Stream continuations come back through call and the
 * condition's branches through ifmethod, each keyed by an integer label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Efdmbsbujpo_Dpogmjdut_norrerex
{
    /// <summary>
    /// The closure is its own Ifable and DelayedCallInterface target, so any data a later step
    /// needs travels in object arrays passed with the label.
    /// </summary>
    public class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Branch labels handed to ifinternalfunction in NameIsUsedCondition and resolved by
        /// ifmethod. They are kept separate from the call labels below.
        /// </summary>
        private const int ConditionFalseLabel = 3499;
        private const int ConditionTrueLabel = 3500;

        /// <summary>
        /// Continuation labels resolved by call. Each GenericInternalFunction created here carries
        /// one of them, together with a state array laid out the way that case of call expects.
        /// </summary>
        private const int SearchedNameFilterLabel = 0;
        private const int SearchedVarRefBodyLabel = 1;
        private const int UsedNameFilterLabel = 2;
        private const int RestBindingLabel = 3;
        private const int FoundNameBodyLabel = 4;

        /// <summary>
        /// Chooses the rule in apply: 0, 1, 2 or 3.
        /// </summary>
        private int closureid = 0;

        public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case ConditionFalseLabel:
                    // A cleared InitQuery makes the name check fail without calling IsUsed.
                    result = Globals.FALSE;
                    break;
                case ConditionTrueLabel:
                    // Calls the stored IsUsed function on the list (Name Code), built by consing
                    // Code onto nil and then Name onto that result. A null exp is passed to apply.
                    result = env.lookupVariable(SpecialFormSymbols.IsUsedSymbol).apply(
                        env.lookupVariable(SpecialFormSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,
                            env.lookupVariable(SpecialFormSymbols.CodeSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                        (Flowable)null, globals);
                    break;
            }
            return result;
        }

        public Flowable MatchNameAndRest(Compound exp, Environment env, Globals globals)
        {
            // Empty args give no match. Otherwise the first element is bound to Name and filtered
            // by the used-name condition. Each surviving frame then gets Rest through the
            // RestBindingLabel continuation. For (a b c), Name is a and Rest is the segment (b c).
            Frame frame = PairFrame.nil;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable nameMatches = FilterUsedName(BindName(exp.car, frame, env, globals), env, globals);
            // Order matters here: call reads state as tail, env, globals.
            object[] state = new object[] { exp.cdr, env, globals };
            return nameMatches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, RestBindingLabel, state));
        }

        public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment runs from exp to nil, so Rest covers every element after the name, and
            // is empty when the tail is empty.
            return cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable FilterUsedName(Flowable matchresult, Environment env, Globals globals)
        {
            // Keeps the candidate frame only where the condition is not FALSE. An empty match or
            // an empty condition stream both drop it.
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            // The condition is evaluated with Name visible, by adjoining the candidate frame to
            // env.
            Flowable condition = NameIsUsedCondition(env.adjoin((Frame)(object)matchresult), globals);
            if ((object)condition == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            // A single result is compared to Globals.FALSE by reference. A longer stream is mapped
            // through UsedNameFilterLabel, which yields the frame once per non-FALSE value, for
            // example twice for two true values.
            if (condition.isSingletonStream())
            {
                return (object)condition != (object)Globals.FALSE ? matchresult : KStream.theEmptyStream;
            }
            object[] state = new object[] { matchresult };
            return condition.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, UsedNameFilterLabel, state));
        }

        public Flowable NameIsUsedCondition(Environment env, Globals globals)
        {
            // For each value of InitQuery, ifinternalfunction picks a branch in ifmethod. The
            // result is FALSE when the query is inactive and whatever IsUsed returns otherwise.
            return env.lookupVariable(SpecialFormSymbols.InitQuerySymbol).flatmap(
                (InternalFunction)new ifinternalfunction(ConditionTrueLabel, ConditionFalseLabel, (Ifable)this, env, globals));
        }

        public Flowable BindName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.NameSymbol, (Flowable)exp));
            return cframe;
        }

        public Flowable RecordFoundName(Environment env, Globals globals)
        {
            // Clearing InitQuery first makes later rule-3 conditions take the FALSE branch, so no
            // further name matches until InitializeQuery runs again. Earlier assignments are
            // forced, and only the last result is returned.
            env.setVariable(SpecialFormSymbols.InitQuerySymbol, (Flowable)Globals.FALSE).forceAllSolutions();
            env.setVariable(SpecialFormSymbols.FoundVarNameSymbol, env.lookupVariable(SpecialFormSymbols.NameSymbol)).forceAllSolutions();
            return env.setVariable(SpecialFormSymbols.FoundSymbol, (Flowable)Globals.TRUE);
        }

        public Flowable MatchCodeAndUsedFunction(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Exactly two arguments are required: (code fn) binds NewCode to code and
            // IsUsedFunction to fn. One or three arguments give no match.
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SpecialFormSymbols.NewCodeSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SpecialFormSymbols.IsUsedFunctionSymbol, (Flowable)exp.car));
            return frame;
        }

        public Flowable InitializeQuery(Environment env, Globals globals)
        {
            // Copies the matched values into the shared Code and IsUsed variables and resets
            // FoundVarName and Found before enabling InitQuery, so rule 3 starts from a fresh
            // state.
            env.setVariable(SpecialFormSymbols.CodeSymbol, env.lookupVariable(SpecialFormSymbols.NewCodeSymbol)).forceAllSolutions();
            env.setVariable(SpecialFormSymbols.IsUsedSymbol, env.lookupVariable(SpecialFormSymbols.IsUsedFunctionSymbol)).forceAllSolutions();
            env.setVariable(SpecialFormSymbols.FoundVarNameSymbol, (Flowable)StringConstants.EmptyString).forceAllSolutions();
            env.setVariable(SpecialFormSymbols.FoundSymbol, (Flowable)Globals.FALSE).forceAllSolutions();
            return env.setVariable(SpecialFormSymbols.InitQuerySymbol, (Flowable)Globals.TRUE);
        }

        public Flowable ResetQuery(Environment env, Globals globals)
        {
            // Disables the rule-3 condition and clears Found, leaving FoundVarName, Code and
            // IsUsed unchanged.
            env.setVariable(SpecialFormSymbols.InitQuerySymbol, (Flowable)Globals.FALSE).forceAllSolutions();
            return env.setVariable(SpecialFormSymbols.FoundSymbol, (Flowable)Globals.FALSE);
        }

        public Flowable MatchSingleName(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Matches only a one-element list: (x) binds AName to x, while () and (x y) give the
            // empty stream.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return FilterSearchedName(BindAName(exp.car, frame, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable FilterSearchedName(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            // Same filtering as FilterUsedName, but the condition compares AName with
            // SearchedName.
            Flowable condition = NameEqualsSearched(env.adjoin((Frame)(object)matchresult), globals);
            if ((object)condition == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            if (condition.isSingletonStream())
            {
                return (object)condition != (object)Globals.FALSE ? matchresult : KStream.theEmptyStream;
            }
            object[] state = new object[] { matchresult };
            return condition.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, SearchedNameFilterLabel, state));
        }

        public Flowable NameEqualsSearched(Environment env, Globals globals)
        {
            // StringEquals receives the list (AName SearchedName), consed in the same way as in
            // ifmethod.
            return env.lookupVariable(SpecialFormSymbols.StringEqualsSymbol).apply(
                env.lookupVariable(SpecialFormSymbols.ANameSymbol).cross((InternalFunction)Compound.consFunc,
                    env.lookupVariable(SpecialFormSymbols.SearchedNameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        public Flowable BindAName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.ANameSymbol, (Flowable)exp));
            return cframe;
        }

        public Flowable MarkSearchedVarRefFound(Environment env, Globals globals)
        {
            // Nothing in this closure sets this flag back to false.
            return env.setVariable(SpecialFormSymbols.SearchedVarRefFoundSymbol, (Flowable)Globals.TRUE);
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // For filter continuations, state[0] holds the candidate frame. It is returned for
                // each non-FALSE condition value and dropped for FALSE.
                case SearchedNameFilterLabel:
                case UsedNameFilterLabel:
                    if ((object)arg == (object)Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    result = (Flowable)state[0];
                    break;
                case SearchedVarRefBodyLabel:
                    // Adjoins the matched frame to the closure's captured env and stores that
                    // environment in the shared InternalFunction.addjoinresult before the body
                    // runs.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = MarkSearchedVarRefFound(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case RestBindingLabel:
                    // arg is one frame that passed the name filter; state was filled by
                    // MatchNameAndRest.
                    result = BindRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case FoundNameBodyLabel:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = RecordFoundName(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matches = null;
            // When exp is CallXOperatorSymbol, the body runs once per match via flatmap; otherwise
            // only the first match's frame is used.
            switch (closureid)
            {
                case 3:
                    matches = MatchNameAndRest(args, env, globals);
                    if ((object)matches != (object)KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)SpecialFormSymbols.CallXOperatorSymbol)
                        {
                            result = RecordFoundName(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            object[] state = new object[] { globals };
                            result = matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, FoundNameBodyLabel, state));
                        }
                    }
                    break;
                case 2:
                    matches = MatchCodeAndUsedFunction(args, env, globals);
                    if ((object)matches != (object)KStream.theEmptyStream)
                    {
                        result = InitializeQuery(env.adjoin((Frame)(object)matches.getHead()), globals);
                    }
                    break;
                case 1:
                    // Rule 1 takes no arguments: an empty list resets the query in env adjoined
                    // with an empty frame, and any argument makes it a non-match.
                    if ((object)args == (object)Compound.nil)
                    {
                        matches = PairFrame.nil;
                        result = ResetQuery(env.adjoin((Frame)(object)matches.getHead()), globals);
                    }
                    else
                    {
                        matches = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    matches = MatchSingleName(args, env, globals);
                    if ((object)matches != (object)KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)SpecialFormSymbols.CallXOperatorSymbol)
                        {
                            result = MarkSearchedVarRefFound(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            object[] state = new object[] { globals };
                            result = matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, SearchedVarRefBodyLabel, state));
                        }
                    }
                    break;
            }
            // On no match, a CallXOperatorSymbol caller gets the empty stream and a symbol exp is
            // returned unchanged. Any other exp raises UnknownErrorException with its text, or
            // with a fixed message when exp is null.
            if ((object)matches == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)SpecialFormSymbols.CallXOperatorSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new UnknownErrorException((object)exp == null ? "Out of the language" : exp.ToString());
                }
            }
            return result;
        }
    }
}
