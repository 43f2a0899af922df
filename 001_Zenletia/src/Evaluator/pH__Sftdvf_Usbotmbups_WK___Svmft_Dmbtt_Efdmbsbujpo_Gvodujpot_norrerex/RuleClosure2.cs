/*
 * Rewrites a translated class body by putting a generated OnInit method at the front of its
 * sequence, and rebuilds a list of property declarations one element at a time. Each RuleClosure2
 * instance is one rule clause, chosen by its closure id. Id 5 handles the two-argument define, and
 * id 0 starts the property pass. Ids 1 to 4 are clauses defined under the single name
 * BuildProperty1; they walk a segment, append to the environment variable TempPropertyDeclarations
 * and finally return it. apply matches the arguments against the clause's pattern, extends the
 * captured environment with the match frame and evaluates the clause body, while call and ifmethod
 * serve as continuations for the stream callbacks the bodies create.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
    /// <summary>
    /// A closure atom whose behaviour is fixed by closureid. The four BuildProperty1 clauses are
    /// built in EvaluateMapping over the same env in which TempPropertyDeclarations was just
    /// defined. That shared env is how each clause's setVariable reaches the accumulator that
    /// clause 1 returns.
    /// </summary>
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Supplies the value for one label of the ifinternalfunction objects created in
        /// ApplyRuleTransform. Labels 3998 and 4000 look up GetKeyword and SetKeyword in env, while
        /// 3997 and 3999 both build an empty Segment term. Which label stands for which outcome is
        /// decided by ifinternalfunction, not by this method. Any label other than these four
        /// leaves resultado null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            switch (label)
            {
                // Empty Segment term, built by applying Segment to nil. Because ApplyRuleTransform
                // splices this result with appendFunc, it adds no operands to the SetPropertyOp
                // term.
                case 3999:
                    resultado = env.lookupVariable(SymbolConstants.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    break;
                case 4000:
                    // Looks up the fourth Epair operand that BindRuleParts bound.
                    // ApplyRuleTransform gives ifinternalfunction the environment already extended
                    // with that frame, so the name is in scope there.
                    resultado = env.lookupVariable(SymbolConstants.SetKeyword);
                    break;
                // Same as 3999: an empty Segment term, so the GetPropertyOp term gets no operands
                // from this branch.
                case 3997:
                    resultado = env.lookupVariable(SymbolConstants.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    break;
                // Looks up the third Epair operand that BindRuleParts bound.
                case 3998:
                    resultado = env.lookupVariable(SymbolConstants.GetKeyword);
                    break;

            }
            return resultado;
        }
        /// <summary>
        /// Pattern for closure 5. It accepts exactly two arguments and binds the first to
        /// TranslatedBody and the second to IsDerivedClass in a fresh frame. For example, args
        /// (body, flag) gives a frame with TranslatedBody = body and IsDerivedClass = flag. Any
        /// other count gives theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.TranslatedBody, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.IsDerivedClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            }
            else
            {
                // One, three or more arguments fail here, and apply then falls through to its
                // no-match handling.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 5, run in env extended with the BindDefineArguments frame. It first
        /// defines OninitMethod as MethodOperator applied to six parts, in order: OnInitName, a
        /// VoidOperator term, an ArgsOperator holding one VariableOperator (ByvalOperator,
        /// VarOperator of EventLetter, IdOperator of SystemEventArgsName), a SeqOperator body,
        /// ProtectedOperator and OverrideOperator. The body holds three LineCommentOperator terms
        /// (EmptyString, CodeGenComment, EmptyString), a CallOperator on InitializeComponentName
        /// with an empty ParamOperator, and a CallOperator on DotOperator(IdOperator(BaseKeyword),
        /// OnInitName) passing IdOperator(EventLetter). This definition must come before
        /// EvaluateDefine, which looks OninitMethod up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOnInitMethod(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolConstants.OninitMethod, env.lookupVariable(SymbolConstants.MethodOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.OnInitName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.VoidOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply(env.lookupVariable(SymbolConstants.VariableOperator).apply(env.lookupVariable(SymbolConstants.ByvalOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.VarOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.EventLetter).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.SystemEventArgsName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.LineCommentOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.EmptyString).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.LineCommentOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.CodeGenComment).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.LineCommentOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.EmptyString).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.InitializeComponentName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.BaseKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.OnInitName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.EventLetter).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ProtectedOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.OverrideOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolConstants.Result, EvaluateDefine(env, globals))).forceAllSolutions();
            // Passes the rewritten body (Result) and the untouched IsDerivedClass argument to
            // IncludePageloadRef as a two-element list, and that call's output is closure 5's
            // result. Result is defined and forced on the statement above so that this lookup
            // finds it.
            return env.lookupVariable(SymbolConstants.IncludePageloadRef).apply(env.lookupVariable(SymbolConstants.Result).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.IsDerivedClass).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Takes the first solution of TranslatedBody and tries two shapes in order. A SeqOperator
        /// term is rebuilt as a new SeqOperator whose elements are the OninitMethod value, a
        /// ConstantExpression of WebFormRegionEnd, and then every original element spliced in. For
        /// example, Seq(a, b) becomes Seq(OninitMethod, ConstantExpression(WebFormRegionEnd), a,
        /// b). Any other term is bound whole by BindFallbackExpression and returned as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead keeps only the first solution of TranslatedBody, so any further alternatives
            // are not rewritten.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolConstants.TranslatedBody).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sols = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe;
            // Each matcher in this class returns a frame on success and theEmptyStream on failure,
            // so a reference comparison is the success test.
            if ((object)(cframe = MatchQueryHead(exp, cframe0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame is used. The adjoined environment makes the segment bound
                // by BindQuerySegment visible to the lookups below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead());
                // appendFunc, rather than consFunc, is used for the bound segment. That splices
                // the original sequence elements into the new list instead of nesting them as one
                // element, and the nil tail ends the list after them.
                return env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.OninitMethod).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ConstantExpression).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.WebFormRegionEnd).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.S1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else if ((object)(sols = BindFallbackExpression(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Fallback: the frame from BindFallbackExpression holds the whole body, and the
                // lookup returns it unchanged. A body that is not a SeqOperator term therefore
                // passes through without the OnInit method.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sols.getHead());
                return env.lookupVariable(SymbolConstants.X);
            }
            else
            {
                // Returned only when neither matcher yields a frame.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Binds the whole expression in the given frame without inspecting it, so this pattern
        /// accepts any term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFallbackExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression is given the SeqOperator symbol. A non-null return
        /// is treated as a compound whose cdr, the operands without the functor, goes on to
        /// MatchQueryTail. A null return is reported as theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolConstants.SeqOperator)) != null) return MatchQueryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The pattern for the operands is a single segment variable, so any operand list matches,
        /// including nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindQuerySegment(exp, exp, cframe, env, globals);
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The SegmentAtom wraps the operand list as it stands, with nil as its second
            // argument, so that EvaluateDefine can splice it back with appendFunc.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Pattern for closure 0: the argument list must be non-nil with a nil cdr, i.e. exactly
        /// one argument, which is bound to PropertyDeclarations. Zero, two or more arguments give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.PropertyDeclarations, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure 0. It resets TempPropertyDeclarations to an empty Segment, defines
        /// clause closures 1 to 4 under the one name BuildProperty1 in that order, and then calls
        /// BuildProperty1 with the single argument PropertyDeclarations. The clauses build their
        /// output in TempPropertyDeclarations, and closure 1 returns it, so the accumulator must be
        /// set up before the call. Each define is forced and its value dropped; only the binding
        /// matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMapping(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolConstants.TempPropertyDeclarations, env.lookupVariable(SymbolConstants.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolConstants.BuildProperty1, new RuleClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolConstants.BuildProperty1, new RuleClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolConstants.BuildProperty1, new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolConstants.BuildProperty1, new RuleClosure2(4, env, globals))).forceAllSolutions();
            // Clauses 2, 3 and 4 accept only a non-empty segment. Each consumes its first term and
            // recurses on the rest through BuildProperty1. Clause 1 accepts only an empty segment
            // and returns TempPropertyDeclarations, so a segment of n terms takes n consuming
            // calls and then one call to clause 1.
            return env.lookupVariable(SymbolConstants.BuildProperty1).apply(env.lookupVariable(SymbolConstants.PropertyDeclarations).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Pattern for closure 4: one argument that is a non-empty SegmentAtom whose first term
        /// passes StringPredicate. It binds First to that term and Rest to the remaining terms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBodyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The cdr test fails on nil or on two or more arguments before the segment test is
            // reached.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchSegmentBody(exp.car, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Non-segment arguments fail here. segmentValue exposes the underlying list for
            // matching element by element.
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) return EvaluateSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty list fails, leaving it to clause 1. Otherwise the first element is bound and
        /// filtered by ResolveMatchResult. Each frame that survives goes through flatmap to call
        /// label 4, which binds Rest to the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = ResolveMatchResult(BindMatchedValue(exp.car, cframe, env, globals), env, globals);
                // The state array order must agree with call case 4: state[0] is the list tail,
                // state[1] the Environment, state[2] the Globals. The frame itself arrives as arg.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the remaining elements as one segment and never fails. For example, a one-element
        /// input leaves Rest as an empty segment, which only clause 1 accepts on the recursive
        /// call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindSegmentRemainder(exp, exp, cframe, env, globals);
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The incoming frame already holds First, so the returned frame carries both First and
            // Rest.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Filters a candidate frame with the guard in RunMatchCheck. theEmptyStream as input means
        /// there is no candidate. Otherwise the guard runs in env extended with the frame. An empty
        /// guard result rejects. A single result keeps the frame unless it is Globals.FALSE. A
        /// result with several solutions is flatmapped through call label 3, which keeps the frame
        /// once for each non-FALSE solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The frame is adjoined so that the guard's lookup of First sees the element just
                // bound.
                result = RunMatchCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                // With this test first, isSingletonStream is never asked about the empty stream.
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult;
                    else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { matchresult }));
                return result;
            }
        }
        /// <summary>
        /// Applies StringPredicate to the one-element list (First). ResolveMatchResult compares the
        /// returned value only by reference against Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolConstants.StringPredicate).apply(env.lookupVariable(SymbolConstants.First).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        /// <summary>
        /// Binds the current element as First in the incoming frame. This step never fails, so all
        /// filtering happens in ResolveMatchResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.First, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body of closure 4. ApplyRuleTransform is forced first only for its effect on
        /// TempPropertyDeclarations, and its value is dropped. BuildProperty1 then recurses on
        /// Rest. The recursion ends with clause 1 returning the accumulator, so this element's
        /// output has to be added before it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleRight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ApplyRuleTransform(env, globals).forceAllSolutions();
            return env.lookupVariable(SymbolConstants.BuildProperty1).apply(env.lookupVariable(SymbolConstants.Rest).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Looks First up through GetHash with PropertyTable and takes the first solution. When
        /// that entry is an Epair term with exactly four operands, one PropertyOperator term is
        /// appended to TempPropertyDeclarations. Any other entry takes the empty alternative and
        /// appends nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleTransform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolConstants.GetHash).apply(env.lookupVariable(SymbolConstants.First).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.PropertyTable).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sols = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe;
            // On success MatchRuleTemplate binds PropMods, PropType, GetKeyword and SetKeyword
            // from the four Epair operands.
            if ((object)(cframe = MatchRuleTemplate(exp, cframe0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // BindRuleParts produces a single frame, so only getHead is needed.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead());
                // The new PropertyOperator term takes its operands in this order: PropMods spliced
                // in with appendFunc, GetRightSide applied to First, PropType, an empty
                // ArgsOperator term, a GetPropertyOp term and a SetPropertyOp term. Each
                // accessor's operands come from flatmapping SegmentPredicate(keyword) through an
                // ifinternalfunction (labels 3998/3997 for get, 4000/3999 for set) and splicing
                // the result in. The term is wrapped in a one-element list, appended after the old
                // accumulator inside Segment, and stored with setVariable.
                return env.setVariable(SymbolConstants.TempPropertyDeclarations, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.TempPropertyDeclarations).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.PropertyOperator).apply(env.lookupVariable(SymbolConstants.PropMods).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.GetRightSide).apply(env.lookupVariable(SymbolConstants.First).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.PropType).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.GetPropertyOp).apply(env.lookupVariable(SymbolConstants.SegmentPredicate).apply(env.lookupVariable(SymbolConstants.GetKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3998, 3997, this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.SetPropertyOp).apply(env.lookupVariable(SymbolConstants.SegmentPredicate).apply(env.lookupVariable(SymbolConstants.SetKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4000, 3999, this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
            }
            else if ((object)(sols = EmptyAlternative(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // EmptyAlternative passes PairFrame.nil straight back and adds no bindings.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sols.getHead());
                // Returns an empty Segment without touching TempPropertyDeclarations, so along
                // this path the element adds nothing to the output.
                return env.lookupVariable(SymbolConstants.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Returns the incoming frame unchanged, so this alternative accepts any term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        /// <summary>
        /// Same functor test as MatchQueryHead, but against SymbolConstants.Epair. The operands
        /// without the functor go to BindRuleParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTemplate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolConstants.Epair)) != null) return BindRuleParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly four operands and binds them in order. For example, Epair(m, t, g, s)
        /// gives PropMods = m, PropType = t, GetKeyword = g and SetKeyword = s. Three or five
        /// operands give theEmptyStream, and ApplyRuleTransform then takes its empty alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.PropMods, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.PropType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.GetKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.SetKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Pattern for closure 3: one argument that is a non-empty SegmentAtom whose first element
        /// is a PropertyOperator term. It binds PropElements to that term's operands and Rest to
        /// the remaining elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil and cdr tests fail on zero, two or more arguments before the segment test is
            // reached.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchDefinitionHead(exp.car, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) return EvaluateDefinitionSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty segment fails, leaving it to clause 1. The first element must pass
        /// MatchDefinitionPattern. Each frame it yields goes through call label 1, which binds Rest
        /// to the tail. The state order (tail, env, globals) must agree with call case 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = MatchDefinitionPattern(exp.car, cframe, env, globals);
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the tail as one segment and never fails, including when the tail is nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindDefinitionSegment(exp, exp, cframe, env, globals);
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Checks the functor against PropertyOperator and binds its operands, whatever their
        /// number, as the segment PropElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolConstants.PropertyOperator)) != null) return MatchDefinitionRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindDefinitionRemainder(exp, exp, cframe, env, globals);
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The incoming frame is the one MatchDefinitionPattern returned, so it ends up holding
            // both PropElements and Rest.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.PropElements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Body of closure 3. It rebuilds the matched element by applying PropertyOperator to
        /// PropElements spliced back in, and appends that term to TempPropertyDeclarations inside a
        /// fresh Segment. The setVariable is forced, and then the walk recurses on Rest. For
        /// example, with the accumulator holding (p1) and the element Property(a, b), the
        /// accumulator becomes p1 followed by the term PropertyOperator builds from a and b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(SymbolConstants.TempPropertyDeclarations, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.TempPropertyDeclarations).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.PropertyOperator).apply(env.lookupVariable(SymbolConstants.PropElements).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolConstants.BuildProperty1).apply(env.lookupVariable(SymbolConstants.Rest).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Pattern for closure 2: one argument that is a non-empty SegmentAtom. Its first element
        /// is taken without any check and bound to Anything, and the rest is bound to Rest. With no
        /// guard, every input that clause 3 or clause 4 accepts also fits this pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchDefinitionItem(exp.car, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Non-segment arguments fail here; segmentValue gives the list to split.
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) return MatchDefinitionLeading(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Nil fails here, which leaves an empty segment to clause 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionLeading(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.Anything, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Rest is bound to the list after the first element and may be nil.
            return MatchDefinitionTail(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Body of closure 2. It appends Anything unchanged as one element, since consFunc wraps it
        /// in a one-element list before the appendFunc splice, forces the setVariable, and recurses
        /// on Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendDefinitionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(SymbolConstants.TempPropertyDeclarations, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.TempPropertyDeclarations).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.Anything).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolConstants.BuildProperty1).apply(env.lookupVariable(SymbolConstants.Rest).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Pattern for closure 1: exactly one argument that is a SegmentAtom reporting isEmpty. A
        /// non-segment argument or a segment with elements fails, so this clause only ends the
        /// recursion. A match adds no bindings and returns the empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                if (!(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) ||
                !((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp.car).isEmpty()) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// End of the BuildProperty1 walk: returns the value accumulated in
        /// TempPropertyDeclarations.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnStoredResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolConstants.TempPropertyDeclarations);
        /// <summary>
        /// Continuation entry point for GenericInternalFunction. label selects the step and state
        /// carries what the creating method packed. Labels 1 and 4 bind Rest for closures 3 and 4.
        /// Label 3 keeps a frame for each non-FALSE guard solution. Labels 0, 2 and 5 run the
        /// bodies of closures 2, 3 and 4 for each frame in apply's CallXOperator mode, with globals
        /// as state[0].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            switch (label)
            {
                case 0:
                    // env here is the closure's own environment, not one from state. The adjoined
                    // result passes through the static InternalFunction.addjoinresult, which all
                    // InternalFunction users share, and is read back immediately.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    resultado = AppendDefinitionBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 1:
                    // arg is a frame produced by MatchDefinitionPattern; state holds the tail, env
                    // and globals packed by EvaluateDefinitionSequence.
                    resultado = MatchDefinitionSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    resultado = EvaluateDefinitionAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 3:
                    // arg is one guard solution. A non-FALSE solution returns the saved frame, and
                    // a FALSE solution returns theEmptyStream straight away, skipping the break.
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) resultado = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 4:
                    // arg is a frame that passed ResolveMatchResult; state holds the tail, env and
                    // globals packed by EvaluateSegmentSequence.
                    resultado = MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    resultado = EvaluateRuleRight(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;

            }
            return resultado;
        }
        /// <summary>
        /// Selects which clause apply runs, 0 to 5; set once by the constructor.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// globals is not stored; apply and call receive it from their callers.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) => closureid = cid;
        /// <summary>
        /// Matches args with this clause's pattern and, on success, evaluates its body in env
        /// extended with the match frame. exp works as a mode flag. For closures 2, 3 and 4,
        /// CallXOperator runs the body for every match frame through call (labels 0, 2 and 5),
        /// while any other exp uses only the first frame via getHead. Closures 0, 1 and 5 always
        /// use the first frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sols = null;
            switch (closureid)
            {
                case 4:
                    // Guarded clause: the first segment element must pass StringPredicate, and the
                    // body is EvaluateRuleRight.
                    sols = MatchSingleBodyExpression(args, env, globals);
                    if ((object)sols != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if ((object)exp != (object)SymbolConstants.CallXOperator)
                            resultado = EvaluateRuleRight(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sols.getHead()), globals);
                        else
                            resultado = sols.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                    break;
                case 3:
                    // Clause for a leading PropertyOperator element, whose body is
                    // EvaluateDefinitionAppend.
                    sols = MatchDefinitionBody(args, env, globals);
                    if ((object)sols != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if ((object)exp != (object)SymbolConstants.CallXOperator)
                            resultado = EvaluateDefinitionAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sols.getHead()), globals);
                        else
                            resultado = sols.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                    break;
                case 2:
                    // Catch-all clause for any non-empty segment, whose body is
                    // AppendDefinitionBody.
                    sols = MatchDefinitionSingle(args, env, globals);
                    if ((object)sols != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if ((object)exp != (object)SymbolConstants.CallXOperator)
                            resultado = AppendDefinitionBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sols.getHead()), globals);
                        else
                            resultado = sols.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                    break;
                case 1:
                    // Terminating clause for an empty segment, which returns the accumulator.
                    sols = MatchEmptySegment(args, env, globals);
                    if ((object)sols != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        resultado = ReturnStoredResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sols.getHead()), globals);
                    break;
                case 5:
                    // Two-argument define clause, whose body builds the OnInit method and rewrites
                    // the body.
                    sols = BindDefineArguments(args, env, globals);
                    if ((object)sols != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        resultado = BuildOnInitMethod(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sols.getHead()), globals);
                    break;
                case 0:
                    // One-argument entry clause, which sets up the accumulator and the four
                    // BuildProperty1 clauses.
                    sols = MatchSingleArgument(args, env, globals);
                    if ((object)sols != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        resultado = EvaluateMapping(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sols.getHead()), globals);
                    break;
            }
            // No match. In CallXOperator mode the result is theEmptyStream. Otherwise a SymbolAtom
            // exp is itself the result, and any other exp throws UnknownErrorException carrying
            // exp's text, or "Out of the language" when exp is null.
            if ((object)sols == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if ((object)exp == (object)SymbolConstants.CallXOperator)
                    resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    resultado = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

            return resultado;
        }
    }
}
