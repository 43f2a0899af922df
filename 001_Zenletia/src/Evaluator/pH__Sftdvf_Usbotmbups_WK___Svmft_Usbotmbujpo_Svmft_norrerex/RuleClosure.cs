/*
 * Implements four rewrite rules, chosen by the closure id given to the constructor. Each rule
 * matches an argument list against a fixed shape, records the matched pieces as bindings in a
 * Frame, and builds a replacement form from those bindings. apply runs the matcher for its id;
 * each matching step returns either the frame so far or KStream.theEmptyStream. Multi-step matches
 * are chained with flatmap and interleave, using integer labels that call dispatches back into
 * this class, and ifmethod plays the same part for the ifinternalfunction branches. When exp is
 * SymbolCatalog.CallXOperator, every solution of a match is rewritten; otherwise only the first is
 * used, and a failed match returns a symbol exp unchanged or throws.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
    /// <summary>
    /// Each instance serves the one rule selected by closureid. The methods below are the matching
    /// steps and result builders for all four rules, and the two label switches, ifmethod and call,
    /// are how deferred steps re-enter them.
    /// </summary>
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Dispatches the branch labels this class passes to ifinternalfunction: 3531 and 3532 from
        /// ExpandAllSolutions, and 3529 and 3530 from SolveRecursive. Each case reads its inputs
        /// from env, which must be the environment already adjoined with the rule's bound frame, so
        /// that TypeKeyword, Expression and CastFunctionName resolve. A label not listed leaves
        /// result at its default of null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (label)
            {
                // This branch derives a cast function name from the bound type and builds the cast
                // through SolveRecursive.
                case 3531:
                    result = SolveRecursive(env, globals);
                    break;
                // This branch skips the cast-function lookup and applies CastOperator directly to
                // the list (TypeKeyword Expression).
                case 3532:
                    result = env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
                    break;
                // Yields nil. SolveRecursive joins this result with appendFunc, so this branch
                // adds no extra argument to the CastOperator call.
                case 3529:
                    result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    break;
                // Yields the bound TypeKeyword value, which SolveRecursive appends after the
                // expression as an extra argument.
                case 3530:
                    result = env.lookupVariable(SymbolCatalog.TypeKeyword);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Matcher for rule 3. It accepts exactly two arguments: the first is bound to TypeKeyword,
        /// and the second must be an OutParamOperator form, which BindUnaryBody checks. It returns
        /// the finished frame or theEmptyStream. For args (T (OutParamOperator E)) the frame is
        /// {TypeKeyword: T, Expression: E}; an empty list, a single argument or three arguments all
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Bindings start from the empty PairFrame and grow with each matched piece. Nothing
            // reaches an environment until apply or call adjoins the frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame alocals = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                alocals = alocals.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeKeyword, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The remainder after the first argument must hold exactly one element; this test
            // rejects both (T) and (T A B).
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return BindUnaryBody(exp.car, alocals, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the second argument is a form headed by OutParamOperator;
        /// wfeFunctorCheckExpression returns null otherwise, which fails the match. Only the form's
        /// operands, without the head symbol, go on to BindSingleVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnaryBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OutParamOperator)) != null)
                return BindSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the OutParamOperator form to carry exactly one operand and binds that operand
        /// to Expression. The frame is returned as a one-solution result. (OutParamOperator) and
        /// (OutParamOperator E F) both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result builder for rule 3. It applies OutParamOperator to a single argument, which is
        /// MapCast applied to (TypeKeyword Expression). With T and E bound, the output is
        /// OutParamOperator(MapCast(T, E)). The lookups need env to already hold the frame from
        /// BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolCatalog.OutParamOperator).apply(env.lookupVariable(SymbolCatalog.MapCast).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);

        /// <summary>
        /// Matcher for rule 2. The argument list must have length exactly 2; the first argument is
        /// bound to TypeKeyword and the second to Expression. Unlike BindSingleArgument, the second
        /// argument is taken as is, with no shape check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() measures the whole list, so both shorter and longer argument lists fail
            // before any binding is added.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeKeyword, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result builder for rule 2. It compares TargetLanguage with CSharpTarget through IsEqual
        /// and, via ifinternalfunction, continues with either label 3531 (SolveRecursive) or label
        /// 3532 (a direct CastOperator form), both of which are dispatched in ifmethod.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Creates CastFunctionName as nil in this environment before either branch runs, so
            // the setVariable in SolveRecursive has a binding here to change. forceAllSolutions
            // drives the definition's stream to completion at this point.
            env.defineVariable(SymbolCatalog.CastFunctionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            // flatmap runs the chosen branch for each result of the IsEqual test, with the same
            // env and globals captured in the ifinternalfunction.
            return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.CSharpTarget).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3532, 3531, this, env, globals));
        }

        /// <summary>
        /// First sets CastFunctionName to TargetTypeToCastFunction applied to the bound type. It
        /// then builds CastOperator applied to (CastFunctionName Expression), followed by whatever
        /// an inner IsEqual branch yields. That branch compares the computed name with
        /// VisualBasicAtoms.CTypeFunction and continues with label 3530 or 3529 in ifmethod.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRecursive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment is forced to completion before the return expression is built,
            // because that expression reads CastFunctionName twice.
            env.setVariable(SymbolCatalog.CastFunctionName, env.lookupVariable(SymbolCatalog.TargetTypeToCastFunction).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals)).forceAllSolutions();
            // The branch result is joined with appendFunc rather than consFunc. The nil from label
            // 3529 therefore leaves the list as (CastFunctionName Expression), while label 3530
            // adds the TypeKeyword value after the expression.
            return env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.CastFunctionName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.CastFunctionName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, VisualBasicAtoms.CTypeFunction.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3530, 3529, this, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
        }

        /// <summary>
        /// First step of rule 1. The first argument must be an SbyteType form with no operands. The
        /// steps are chained with flatmap, and label 10 in call hands the rest of the list to
        /// ProcessListTail together with the frame produced here. The whole shape accepted is
        /// ((SbyteType) (SbyteType) (CastOperator (IdOperator ByteTypeName) rest...)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return ProcessFirstItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of rule 1. The second argument must also be an SbyteType form with no
        /// operands, and label 9 then passes whatever remains to ProcessSingleExpression. An empty
        /// remainder fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return ProcessCallHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Third step of rule 1. Exactly one argument may remain, and it must be a CastOperator
        /// form; a fourth argument makes the match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return ProcessExpressionOrFail(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks for the CastOperator head and passes the form's operands, without the head, to
        /// ProcessFormTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExpressionOrFail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CastOperator)) != null)
                return ProcessFormTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The CastOperator form needs at least one operand. CheckLiteralHead tests the first
        /// operand, and label 8 binds all operands after it as the Rest segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFormTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return CheckLiteralHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Final step of rule 1. The list is passed twice, and AddSegmentBinding builds the Rest
        /// binding from its first copy.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => AddSegmentBinding(exp, exp, cframe, env, globals);

        /// <summary>
        /// Binds Rest to a SegmentAtom over the remaining operands, which may be empty. For
        /// (CastOperator (IdOperator ByteTypeName) A B), Rest covers A B; for (CastOperator
        /// (IdOperator ByteTypeName)), it covers nil. The iseg parameter is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// The first CastOperator operand must be a form headed by IdOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null)
                return MatchEmptyAfterKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The IdOperator form must have exactly one operand, and that operand must be equal, by
        /// equalp, to VisualBasicAtoms.ByteTypeName. This step adds no bindings and returns the
        /// incoming frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyAfterKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VisualBasicAtoms.ByteTypeName))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same head check as ProcessFirstItem, applied to the second argument of rule 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SbyteType)) != null)
                return MatchEmptyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on an empty list, meaning the SbyteType form had no operands; the frame
        /// passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the first argument of rule 1 for an SbyteType head, then MatchEndOfList requires
        /// that it have no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SbyteType)) != null)
                return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same empty-tail test as MatchEmptyList, applied to the first SbyteType form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result builder for rule 1. It applies CastOperator to a list whose first element is
        /// SbyteType called with no arguments, followed by the Rest elements spliced in with
        /// appendFunc. With Rest covering A B, the arguments are (SbyteType() A B); with an empty
        /// Rest, they are only (SbyteType()).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.SbyteType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Rest).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);

        /// <summary>
        /// Matcher for rule 0. It needs exactly three arguments: the first is bound to NewType, the
        /// second to OldType, and the third must be a compound form handled by ProcessSingleForm.
        /// Two or four arguments fail with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFormArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A list shorter than three fails at the first missing element, before any later
            // binding is tried.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldType, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The third argument must also be the last one.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return ProcessSingleForm(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// wfeCheckExpression accepts a compound form with any head; anything else fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return ProcessFormList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The form's head goes through ProcessWithFrame, which can yield frames from several
        /// alternative matchers. Label 6 passes each of those frames, together with the form's
        /// operands, to BindKeywordPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFormList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return ProcessWithFrame(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The operator form must have exactly two operands, bound to X and Y. For (h a b), this
        /// gives X = a and Y = b, while (h a) and (h a b c) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the head against the six operator symbols, then label 5 adds a Functor binding
        /// to each frame that matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var cb = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            cb = InterleaveSolutions(exp, cframe, env, globals);
            // The label-5 state holds exp rather than the frame; the frame arrives as the flatmap
            // argument in call.
            return cb.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds Functor to the head exactly as written. A typed expression wrapping the operator
        /// symbol is therefore stored with its wrapper and is what BuildJoinQuery later applies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, exp));
            return cframe;
        }

        /// <summary>
        /// Tries MatchOrKeyword first and interleaves its result with a GenericPromise for label 4.
        /// In call, label 4 tries MatchNotKeyword and chains on through labels 3, 2, 1 and 0. The
        /// heads tested are, in order, BitAndOperator, BitOrOperator, BitXorOperator,
        /// BitAndAssignOperator, BitOrAssignOperator and BitXorAssignOperator, and each later test
        /// is held in a promise rather than run here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame is captured before matching so the deferred alternatives are tested
            // against the same frame as the first one.
            var aframe = cframe;
            var cb = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            cb = MatchOrKeyword(exp, cframe, env, globals);
            return cb.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, aframe, env, globals }));
        }

        /// <summary>
        /// Last alternative in the chain (label 0). It succeeds with the frame unchanged when exp
        /// is BitXorAssignOperator itself, or a typed expression whose inner expression is that
        /// symbol. Any other head gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.BitXorAssignOperator))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitXorAssignOperator))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Alternative reached through label 1; it makes the same two-way test as
        /// MatchAssertKeyword, against BitOrAssignOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRetractKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.BitOrAssignOperator))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitOrAssignOperator))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Alternative reached through label 2; same test against BitAndAssignOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertAllKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.BitAndAssignOperator))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitAndAssignOperator))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Alternative reached through label 3; same test against BitXorOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.BitXorOperator))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitXorOperator))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Alternative reached through label 4; same test against BitOrOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.BitOrOperator))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitOrOperator))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// First alternative, called directly by InterleaveSolutions; same test against
        /// BitAndOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.BitAndOperator))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.BitAndOperator))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Result builder for rule 0. It applies the operator bound to Functor to two arguments,
        /// GeneratedCastCs(NewType, DummyType(), X) and GeneratedCastCs(NewType, DummyType(), Y),
        /// calling DummyType with no arguments for each. With NewType N, X = a and Y = b, the call
        /// is Functor(GeneratedCastCs(N, DummyType(), a), GeneratedCastCs(N, DummyType(), b)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolCatalog.Functor).apply(env.lookupVariable(SymbolCatalog.GeneratedCastCs).apply(env.lookupVariable(SymbolCatalog.NewType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.DummyType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.X).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.GeneratedCastCs).apply(env.lookupVariable(SymbolCatalog.NewType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.DummyType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Y).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);

        /// <summary>
        /// Re-entry point for the numbered continuations made with GenericInternalFunction and
        /// GenericPromise in this class. state holds the values captured when each continuation was
        /// created, and arg is the value flowing through the stream. For labels 5, 6, 8, 9 and 10,
        /// arg is the frame from the previous step; promise labels 0 to 4 ignore arg and take the
        /// frame from state[1].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            var result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (label)
            {
                // Labels 0 to 4 form the chain of alternatives started in InterleaveSolutions.
                // Each label tries one operator symbol and interleaves it with the next lower
                // label, ending at label 0, which has no further alternative.
                case 0:
                    result = MatchAssertKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    result = MatchRetractKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
                    break;
                case 2:
                    result = MatchAssertAllKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
                    break;
                case 3:
                    result = MatchQueryKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
                    break;
                case 4:
                    result = MatchNotKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
                    break;
                // Labels 5 and 6 finish the form match of rule 0; state[0] holds the head for
                // label 5 and the operand list for label 6.
                case 5:
                    result = AddBindingFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 6:
                    result = BindKeywordPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Labels 7, 11 and 12 build the results of rules 0, 1 and 3 on the CallXOperator
                // path. The frame taken from arg.getHead() is adjoined to the closure's env; the
                // resulting environment is stored in the static InternalFunction.addjoinresult and
                // passed straight to the builder, with globals taken from state[0].
                case 7:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 8, 9 and 10 are the later steps of the rule-1 match, and each receives
                // the frame produced by the step before it.
                case 8:
                    result = ProcessSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 9:
                    result = ProcessSingleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 10:
                    result = ProcessListTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildAppendedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 12:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildPairList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Selects which rule apply runs, from 0 to 3; the rule numbers used in these comments are
        /// this id. It is set once by the constructor.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// env is passed to the ClosureAtom base, and the env read in apply and call comes from
        /// there; globals is not stored.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) => this.closureid = cid;

        /// <summary>
        /// Runs the rule chosen by closureid against args, with exp acting as a mode flag. When exp
        /// is CallXOperator, every solution of the match is flatmapped into a result. Otherwise
        /// only the head of the match stream is adjoined to env and rewritten at once.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            var resultSet = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // Each case runs its matcher first. If the matcher yields theEmptyStream, no result is
            // built and the check after the switch decides the outcome.
            switch (closureid)
            {
                // Rule 3 turns (T (OutParamOperator E)) into OutParamOperator(MapCast(T, E)).
                case 3:
                    resultSet = BindSingleArgument(args, env, globals);
                    if (resultSet != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            result = BuildPairList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultSet.getHead()), globals);
                        else
                            result = resultSet.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { globals }));
                    break;
                // Rule 2 has no CallXOperator branch, so in both modes it builds its result from
                // the first solution only.
                case 2:
                    resultSet = BindTwoArguments(args, env, globals);
                    if (resultSet != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = ExpandAllSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultSet.getHead()), globals);
                    break;
                // Rule 1 turns ((SbyteType) (SbyteType) (CastOperator (IdOperator ByteTypeName)
                // rest...)) into CastOperator(SbyteType(), rest...).
                case 1:
                    resultSet = ProcessArgumentList(args, env, globals);
                    if (resultSet != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            result = BuildAppendedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultSet.getHead()), globals);
                        else
                            result = resultSet.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
                    break;
                // Rule 0 turns (N O (op a b)), where op is one of the six operator symbols, into
                // op(GeneratedCastCs(N, DummyType(), a), GeneratedCastCs(N, DummyType(), b)); O is
                // bound to OldType.
                case 0:
                    resultSet = BindTwoFormArguments(args, env, globals);
                    if (resultSet != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            result = BuildJoinQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultSet.getHead()), globals);
                        else
                            result = resultSet.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                    break;
            }

            // Fallback for a failed match. In CallXOperator mode the rule yields no solutions;
            // otherwise a symbol exp is returned unchanged, and any other exp raises
            // UnknownErrorException carrying exp's text, or "Out of the language" when exp is
            // null.
            if (resultSet == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            // In CallXOperator mode this is a stream over all rewritten solutions; otherwise it is
            // the single rewritten form or the symbol passed through.
            return result;
        }
    }
}
