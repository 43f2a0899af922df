/*
 * Two closure types run rule bodies on an s-expression evaluator. Each instance keeps the id it
 * was built with, and apply uses that id to pick a pair of helpers. The first helper matches the
 * argument list into a frame of bindings, or returns KStream.theEmptyStream when the arguments do
 * not fit. The second helper runs the body in env extended by that frame, reading and writing
 * variables named in SymbolCatalog. When matching fails, apply returns the empty stream for
 * CallXOperator, returns exp itself when it is a symbol atom, and throws UnknownErrorException
 * otherwise. IfClosure also answers ifmethod callbacks, using the integer labels it hands to
 * ifinternalfunction.
 */
namespace Zenletia.JLCA.LogicRules
{
    /// <summary>
    /// Closure with four bodies, chosen by closureid in apply: id 3 runs RunExecuting, id 2 binds
    /// one argument into Classification, id 1 runs ApplyWithCons and id 0 runs ExecuteBody.
    /// </summary>
    public class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Body for id 3. It wraps CalcHandle as the one-element list (CalcHandle), passes it
        /// through MUtils.theexecuting together with the value of LeftSide, and applies the result
        /// with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecuting(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.CalcHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        /// <summary>
        /// Matcher for id 2. It accepts exactly one argument: for args (x) it returns a fresh frame
        /// binding Classification to x. For () or (x y) it returns theEmptyStream, and apply then
        /// falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The nil check must come first, because exp.cdr is read only after exp is known to be
            // a non-empty list.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Classification, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 2. It copies the Classification binding made by BindSingleArgument into
        /// ContextClassification and returns what setVariable returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.ContextClassification, env.lookupVariable(SymbolCatalog.Classification));
        }
        /// <summary>
        /// Body for id 1. It applies DollarDot to a two-element list. The first element is the
        /// Clone call sent through MUtils.theexecuting on LeftSide, and the second is the value of
        /// Name. The nested cross calls with consFunc build a list, so a and b give (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.DollarDot).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.Clone, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Body for id 0; all of its work is done in TryEvaluateBranches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                return TryEvaluateBranches(env, globals);
            }
        }
        /// <summary>
        /// Looks at the head of Name and tries two forms in order. A DollarThis form calls
        /// AppendNames on LeftSide. A DollarSuper form calls AppendNames on the GetParent result of
        /// LeftSide. If neither form matches, the result is Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryEvaluateBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first element of the Name stream is inspected; any further solutions are
            // not looked at.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Name).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // DollarThis is tested before DollarSuper, so an expression that would pass both
            // checks takes this branch.
            if ((result = MatchSecondForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The frame from the match is adjoined before the call. Both forms accept no
                // arguments, so this frame adds no bindings.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // The zero-argument AppendNames call is sent through MUtils.theexecuting with the
                // LeftSide value as its target.
                return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AppendNames, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else if ((result = MatchFirstForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // The GetParent call on LeftSide is applied first, and its result becomes the
                // target of the AppendNames call.
                return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AppendNames, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetParent, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Accepts exp when wfeFunctorCheckExpression succeeds against DollarSuper. The cdr of the
        /// matched compound, its argument list, must then be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarSuper);
                // A null result from the functor check means no match. Otherwise the result is
                // cast to Compound so that its argument tail can be checked.
                if (expr2 != null) return CollectEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr2).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Returns cframe unchanged when the argument tail is empty. Any remaining argument makes
        /// the match fail with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as MatchFirstForm, but for DollarThis, and the tail is handed to
        /// CollectRestFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarThis);
                if (expr2 != null) return CollectRestFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr2).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Same test as CollectEmptyTail: only an empty tail keeps the frame, and anything else
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Selects the body in apply. It is set only by the constructor; ids other than 0 to 3
        /// match no case.
        /// </summary>
        private int closureid = 0;

        public ExpressionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }


        /// <summary>
        /// Dispatches on closureid. preliminar records the result of matching the arguments, and
        /// value records the body's result. For an id outside 0 to 3, preliminar stays null, so the
        /// fallback is skipped and apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable preliminar = null;

            switch (this.closureid)
            {
                case 3:
                    // Ids 3, 1 and 0 take no arguments. A non-empty args list skips the body and
                    // sends control to the fallback below.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The nil frame is stored in preliminar before its head is adjoined, so
                        // the fallback test sees the match result and not the body's result.
                        value = RunExecuting(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(preliminar = cframe2).getHead()), globals);
                    }
                    else
                        preliminar = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 2:
                    preliminar = BindSingleArgument(args, env, globals);
                    // The body runs only when BindSingleArgument produced a frame. Its head is the
                    // binding of Classification.
                    if (preliminar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) value = StoreBoundValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)preliminar.getHead()), globals);
                    break;
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        value = ApplyWithCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(preliminar = cframe2).getHead()), globals);
                    }
                    else
                        preliminar = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        value = ExecuteBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(preliminar = cframe2).getHead()), globals);
                    }
                    else
                        preliminar = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;


            }

            // Fallback for failed argument matching. With CallXOperator as exp the call yields no
            // solutions. A symbol atom is passed back as the value. Any other exp, including null,
            // raises UnknownErrorException; for null the message is the fixed text.
            if (preliminar == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    value = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return value;
        }
    }

    /// <summary>
    /// Closure with four bodies chosen by closureid (3 InvokeWithArgs, 2 DefineResult, 1
    /// StoreFirstArgument, 0 ReturnNilList). ifmethod holds the branch code that its
    /// ifinternalfunction calls refer to by label.
    /// </summary>
    public class IfClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs one numbered branch. Each ifinternalfunction created below gets two labels, and
        /// both are cases of this switch. 1664/1663, 1666/1665, 1662/1661, 1660/1659 and 1668/1667
        /// each pair a computed branch with one that returns a constant or a stored value. Unknown
        /// labels return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            switch (label)
            {

                case 1667:
                    // Returns the stored VisualComponentPredicate without computing it again.
                    return env.lookupVariable(SymbolCatalog.VisualComponentPredicate);
                case 1668:
                    // Computes VisualComponentPredicate and stores it. InsideFunction goes through
                    // the 1664/1663 pair, which maps it to FALSE or TRUE. That value goes through
                    // the 1666/1665 pair, which either reads TempInsideVisualClass or gives FALSE.
                    return env.setVariable(SymbolCatalog.VisualComponentPredicate, env.lookupVariable(SymbolCatalog.InsideFunction).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1664, 1663, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1666, 1665, this, env, globals)));
                case 1665:
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                case 1666:
                    // Reads TempInsideVisualClass, which DefineResult sets, and hands it on to the
                    // 1662/1661 pair.
                    return env.lookupVariable(SymbolCatalog.TempInsideVisualClass).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1662, 1661, this, env, globals));
                case 1663:
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                case 1664:
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                case 1661:
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                case 1662:
                    // Applies StInherits to the two-element list of the GetHandle() result and the
                    // ComMsWfcCoreComponentHandle value.
                    return env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ComMsWfcCoreComponentHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                case 1659:
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                case 1660:
                    // Sends the zero-argument InsideVisualClass call through MUtils.theexecuting
                    // with the CurrentClassSymbol value as target. Unlike most such calls in this
                    // file, it is returned without being applied.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.InsideVisualClass, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol));

                default:
                    return null;
            }
        }
        /// <summary>
        /// Matcher for id 3. For args (x) it binds Name to x; any other length gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 3. It applies GeneralNameCorrection to the one-element list holding the
        /// value of Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.GeneralNameCorrection).apply(env.lookupVariable(SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Body for id 2. It first defines TempInsideVisualClass, then compares
        /// VisualComponentPredicate with InteropConstants.MinusOne. It picks label 1668, which
        /// computes and stores, or label 1667, which reads the stored value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // EvaluateCondition's result goes through the 1660/1659 pair, and forceAllSolutions
            // evaluates the whole stream at this point. The definition must exist before the next
            // statement, because label 1666 reads TempInsideVisualClass.
            env.defineVariable(SymbolCatalog.TempInsideVisualClass, EvaluateCondition(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1660, 1659, this, env, globals))).forceAllSolutions();
            // EqualPredicate is applied to the list (VisualComponentPredicate, MinusOne), and its
            // result goes through the 1668/1667 pair.
            return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VisualComponentPredicate).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, InteropConstants.MinusOne.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1668, 1667, this, env, globals));
        }
        /// <summary>
        /// Returns TRUE when the head of CurrentClassSymbol matches a DollarClassDecl form and
        /// FALSE in every other case. Only the first solution of that variable is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.CurrentClassSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Tried first; a match needs only the functor check, since AddSegmentBinding accepts
            // any argument list.
            if ((result = MatchCondForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else if ((result = PassThroughFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Matches anything: it returns the frame it is given, unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return cframe;
        }
        /// <summary>
        /// Accepts exp when wfeFunctorCheckExpression succeeds against DollarClassDecl, then binds
        /// its argument tail through BuildSegmentFrame. A null result gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarClassDecl);
                if (expr2 != null) return BuildSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr2).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Passes the argument tail as both the list and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Binds S1Symbol to a SegmentAtom running from exp to nil, so the whole tail is
            // captured. For (a b) the binding covers a and b, and an empty tail also matches.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matcher for id 1. For args (x) it binds Params to x; any other length gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 1. It copies Params into ParametersList with setVariable and returns that
        /// call's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.ParametersList, env.lookupVariable(SymbolCatalog.Params));
        }
        /// <summary>
        /// Matcher for id 0. For args (x) it binds Value to x; any other length gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOnlyArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 0. It returns the empty list and does not read the Value binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNilList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Selects the body in apply. It is set only by the constructor, and ids other than 0 to 3
        /// match no case.
        /// </summary>
        private int closureid = 0;

        public IfClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }


        /// <summary>
        /// Same dispatch and fallback as ExpressionClosure.apply. Ids 3, 1 and 0 need exactly one
        /// argument, id 2 needs none, and an unknown id returns null with no fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable preliminar = null;

            switch (this.closureid)
            {
                case 3:
                    preliminar = BindPredicate(args, env, globals);
                    // InvokeWithArgs runs in env extended by the Name frame from BindPredicate.
                    if (preliminar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) value = InvokeWithArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)preliminar.getHead()), globals);
                    break;
                case 2:
                    // Id 2 accepts only an empty argument list, and its frame adds no bindings.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        value = DefineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(preliminar = cframe2).getHead()), globals);
                    }
                    else
                        preliminar = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    preliminar = BindFirstArgument(args, env, globals);
                    // The frame's head binds Params, which StoreFirstArgument then reads.
                    if (preliminar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) value = StoreFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)preliminar.getHead()), globals);
                    break;
                case 0:
                    preliminar = BindOnlyArgument(args, env, globals);
                    // The one argument is matched and bound, but the body still returns the empty
                    // list.
                    if (preliminar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) value = ReturnNilList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)preliminar.getHead()), globals);
                    break;


            }

            // Reached when matching failed. CallXOperator yields the empty stream, a symbol atom
            // is returned as is, and any other exp, null included, throws UnknownErrorException.
            if (preliminar == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    value = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return value;
        }
    }
}
