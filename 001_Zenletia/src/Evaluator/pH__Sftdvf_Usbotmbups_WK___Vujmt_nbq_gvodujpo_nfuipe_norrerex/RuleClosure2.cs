/*
 * Implements four one-argument rules as one closure class, with an integer id choosing the rule
 * that apply runs. Each rule first checks that the call has exactly one argument and binds it to
 * Body in a new frame adjoined to the closure environment. It then computes its result in that
 * extended environment. Rule 3 returns the argument unchanged. Rules 1 and 0 rewrite a Seq form
 * into a new Seq that carries an Assign on the AppletVar identifier. Rule 2 builds a field and a
 * property from the argument, hands both to StatementsControl and returns the argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_nbq_gvodujpo_nfuipe_norrerex
{
	using StringAtoms = Zenletia.Evaluator.MapFunctionMethod.StringAtoms;
	using SymbolAtoms = Zenletia.Evaluator.MapFunctionMethod.SymbolAtoms;
    /// <summary>
    /// The rule bodies look up every helper they build with (Seq, Assign, Id, Property and so on)
    /// through the closure environment passed to the base constructor, so those names must be bound
    /// there before apply runs.
    /// </summary>
    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs: 3 returns the argument, 2 runs RunQuery, 1 runs
        /// EvaluateAppendQuery and 0 runs EvaluateConsQuery.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The globals parameter is not stored; apply receives its own Globals on each call.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the selected rule on args. When binding fails because args does not hold exactly
        /// one element, the result is decided by exp instead. If exp is CallXOperatorSymbol the
        /// result is the empty stream. Any other symbol is returned as it is. Anything else throws,
        /// with the message "Out of the language" when exp is null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Stays null unless a binding succeeds or the fallback below assigns it.
            Flowable result = null;
            Flowable cframe = null;
            // Each case has the same shape: bind the argument list, and only when that gives a
            // frame, adjoin the frame and evaluate the rule body against it.
            switch (this.closureid)
            {
            case 3:
                cframe = this.BindSingleArgument(args, this.env, globals);
                // The binder returns either a single Frame or the empty stream, so getHead on a
                // non-empty result yields the frame holding Body.
                if (cframe != KStream.theEmptyStream)
                    result = this.ReadBoundArgument(this.env.adjoin((Frame) cframe.getHead()), globals);
                break;
            case 2:
                cframe = this.BindSecondArgument(args, this.env, globals);
                if (cframe != KStream.theEmptyStream)
                    result = this.RunQuery(this.env.adjoin((Frame) cframe.getHead()), globals);
                break;
            case 1:
                cframe = this.BindFirstArgument(args, this.env, globals);
                if (cframe != KStream.theEmptyStream)
                    result = this.EvaluateAppendQuery(this.env.adjoin((Frame) cframe.getHead()), globals);
                break;
            case 0:
                cframe = this.BindThirdArgument(args, this.env, globals);
                if (cframe != KStream.theEmptyStream)
                    result = this.EvaluateConsQuery(this.env.adjoin((Frame) cframe.getHead()), globals);
                break;
            default:;
                break;
            }
            // Reached only by the four cases above when their binder rejected the argument list.
            if (cframe == KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Succeeds only for a one-element list: for args (x) it returns a frame binding Body to x,
        /// while () or (x y) give the empty stream. The other three binders use the same test and
        /// binding.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The cdr test rejects lists with two or more elements, and the nil test rejects an
            // empty list.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // addBinding returns the extended frame, so its result must be reassigned to keep
                // the binding.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.BodySymbol, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 3's body, which yields the bound argument unchanged.
        /// </summary>
        public Flowable ReadBoundArgument(Environment env, Globals globals)
        {
            // Looked up through the environment that apply adjoined with the Body frame.
            return env.lookupVariable(SymbolAtoms.BodySymbol);
        }

        /// <summary>
        /// Same one-element check and Body binding as BindSingleArgument, used by rule 2.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.BodySymbol, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 2's body. It first defines PropertyKeyword and FieldProp as nil, which are assigned
        /// further down. It also defines NewField as the result of the GetNewVar function applied
        /// to TempDocumentBaseVarName, and BodyContent as the output of TryMatchClauses. All four
        /// definitions come before the two setVariable steps, and each result is forced at once
        /// with forceAllSolutions.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(SymbolAtoms.PropertyKeywordSymbol, (Flowable) Compound.nil)).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolAtoms.FieldPropSymbol, (Flowable) Compound.nil)).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolAtoms.NewFieldSymbol, env.lookupVariable(SymbolAtoms.GetNewVarSymbol).apply(StringAtoms.TempDocumentBaseVarName.cross(Compound.consFunc, (Flowable) Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolAtoms.BodyContentSymbol, this.TryMatchClauses(env, globals))).forceAllSolutions();
            // Assigns PropertyKeyword a Property form built from Virtual, Public,
            // DocumentBaseName, the SystemUriType identifier and empty Args. Its getter is a Seq
            // that starts with an If on whether the identifier from NewField's AppendNames equals
            // the EmptyQuotedString identifier. When they match it returns a new SystemUriType
            // built from LoopbackUrl; otherwise it returns one built from that identifier. The
            // elements of BodyContent follow the If, spliced in by appendFunc, and
            // EmbeddedComments appear on both sides of the Seq.
            env.setVariable(SymbolAtoms.PropertyKeywordSymbol, env.lookupVariable(SymbolAtoms.PropertySymbol).apply(env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, StringAtoms.DocumentBaseName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.SystemUriType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.GetPropertySymbol).apply(env.lookupVariable(SymbolAtoms.EmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.IfSymbol).apply(env.lookupVariable(SymbolAtoms.EqualsSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(MUtils.theexecuting(new Compound(SymbolAtoms.AppendNamesSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.NewFieldSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.EmptyQuotedString.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ReturnSymbol).apply(env.lookupVariable(SymbolAtoms.NewSymbol).apply(env.lookupVariable(SymbolAtoms.CallSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.SystemUriType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ParamExprSymbol).apply(StringAtoms.LoopbackUrl.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ReturnSymbol).apply(env.lookupVariable(SymbolAtoms.NewSymbol).apply(env.lookupVariable(SymbolAtoms.CallSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.SystemUriType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ParamExprSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(MUtils.theexecuting(new Compound(SymbolAtoms.AppendNamesSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.NewFieldSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.BodyContentSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.EmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals)).forceAllSolutions();
            // Assigns FieldProp a public field declaration typed by SystemStringTypePadded. The
            // field is named by the same AppendNames call on NewField and initialised with the
            // EmptyQuotedString identifier, so it is the member the property getter tests.
            env.setVariable(SymbolAtoms.FieldPropSymbol, env.lookupVariable(SymbolAtoms.FieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.SystemStringTypePadded.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.FieldDeclSymbol).apply(MUtils.theexecuting(new Compound(SymbolAtoms.AppendNamesSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.NewFieldSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.EmptyQuotedString.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals)).forceAllSolutions();
            // Invokes AddPreStats on the StatementsControl value, first with the field declaration
            // and then, on the next line, with the property. This is the order in which they are
            // handed over.
            MUtils.theexecuting(new Compound(SymbolAtoms.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.StatementsControlSymbol)).apply(env.lookupVariable(SymbolAtoms.FieldPropSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            MUtils.theexecuting(new Compound(SymbolAtoms.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.StatementsControlSymbol)).apply(env.lookupVariable(SymbolAtoms.PropertyKeywordSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // After both declarations are registered, RemoveCurrentStat is invoked with no
            // arguments on the same StatementsControl value.
            MUtils.theexecuting(new Compound(SymbolAtoms.RemoveCurrentStatSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.StatementsControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
            // The rule's returned value is the original argument; the field and property reach the
            // output only through the StatementsControl calls above.
            return env.lookupVariable(SymbolAtoms.BodySymbol);
        }

        /// <summary>
        /// A sequence yields its elements as a segment. Any other expression is bound whole and the
        /// segment function is applied to it. The FALSE branch cannot be reached,
        /// because the second binder never returns the empty stream.
        /// </summary>
        public Flowable TryMatchClauses(Environment env, Globals globals)
        {
            // Body holds a stream, and only its first element is matched.
            Sexp expr = env.lookupVariable(SymbolAtoms.BodySymbol).getHead();
            Flowable cframe = KStream.theEmptyStream;
            Frame @frame = PairFrame.nil;
            // The Seq pattern is tried first, so for (Seq a b) S1 is bound to a segment over (a
            // b), and that segment becomes BodyContent.
            if ((cframe = this.MatchFunctorTail(expr, @frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframe.getHead());
                // Returned as a SegmentAtom, so appendFunc in RunQuery splices its elements into
                // the getter's Seq rather than nesting them as one item.
                return env.lookupVariable(SymbolAtoms.S1Symbol);
            }
            else if ((cframe = this.BindExpressionFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframe.getHead());
                // For a non-Seq expression x, the Segment function is applied to the one-element
                // list (x).
                return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.BdSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Binds the whole expression to Bd and never fails.
        /// </summary>
        public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // The frame passed in is always PairFrame.nil from TryMatchClauses, so the result
            // holds only Bd.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.BdSymbol, (Flowable) expr));
            return cframe;
        }

        /// <summary>
        /// Matches a Seq form. A non-null result from the functor check is cast to Compound, and
        /// its cdr, the operands after the functor, is bound as the segment. Any other expression
        /// gives the empty stream, which sends the caller to its fallback branch.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
                return this.MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same list is passed as both the segment and iseg.
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment is built over the whole operand list with nil as its end, so (Seq a b)
            // gives a segment covering a and b.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Same one-element check and Body binding as BindSingleArgument, used by rule 1.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.BodySymbol, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateAppendQuery(Environment env, Globals globals)
        {
            // Rule 1's body delegates without adding anything of its own.
            return this.EvaluateAppendQueryCore(env, globals);
        }

        public Flowable EvaluateAppendQueryCore(Environment env, Globals globals)
        {
            // As in TryMatchClauses, only the head of the Body stream is matched.
            Sexp expr = env.lookupVariable(SymbolAtoms.BodySymbol).getHead();
            Flowable cframe = KStream.theEmptyStream;
            Frame @frame = PairFrame.nil;
            if ((cframe = this.MatchAppendFunctor(expr, @frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframe.getHead());
                // Builds a Seq whose elements are S1's elements followed by an Assign that sets
                // the identifier from AppletVar's AppendNames to False. For (Seq a b) this gives
                // Seq(a, b, assign false).
                return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AssignSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(MUtils.theexecuting(new Compound(SymbolAtoms.AppendNamesSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.AppletVarSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.FalseSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((cframe = this.BindResultFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframe.getHead());
                // A body that is not a Seq form is returned unchanged through Bd.
                return env.lookupVariable(SymbolAtoms.BdSymbol);
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Same whole-expression binding to Bd as BindExpressionFrame, and likewise never fails.
        /// </summary>
        public Flowable BindResultFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.BdSymbol, (Flowable) expr));
            return cframe;
        }

        /// <summary>
        /// Same Seq check as MatchFunctorTail, here feeding rule 1.
        /// </summary>
        public Flowable MatchAppendFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
                return this.MatchAppendTail(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAppendTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same list is passed as both the segment and iseg.
            return this.BindAppendSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindAppendSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S1 to a segment over the Seq operands, ending at nil.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Same one-element check and Body binding as BindSingleArgument, used by rule 0.
        /// </summary>
        public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.BodySymbol, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateConsQuery(Environment env, Globals globals)
        {
            // Rule 0's body delegates without adding anything of its own.
            return this.EvaluateConsQueryCore(env, globals);
        }

        public Flowable EvaluateConsQueryCore(Environment env, Globals globals)
        {
            // Only the head of the Body stream is matched.
            Sexp expr = env.lookupVariable(SymbolAtoms.BodySymbol).getHead();
            Flowable cframe = KStream.theEmptyStream;
            Frame @frame = PairFrame.nil;
            if ((cframe = this.MatchConsFunctor(expr, @frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframe.getHead());
                // Mirrors rule 1 with the order reversed. The Assign, setting the AppletVar
                // identifier to True, comes first, and S1's elements are appended after it. So
                // (Seq a b) gives Seq(assign true, a, b).
                return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(MUtils.theexecuting(new Compound(SymbolAtoms.AppendNamesSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.AppletVarSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.TrueSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, Compound.nil)), null, globals);
            }
            else if ((cframe = this.BindConsResultFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cframe.getHead());
                // A body that is not a Seq form is returned unchanged.
                return env.lookupVariable(SymbolAtoms.BdSymbol);
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Binds the whole expression to Bd and never fails, so this branch always applies when the
        /// Seq match fails.
        /// </summary>
        public Flowable BindConsResultFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.BdSymbol, (Flowable) expr));
            return cframe;
        }

        public Flowable MatchConsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same Seq check as the other two matchers, here feeding rule 0.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
                return this.MatchConsTail(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchConsTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same list is passed as both the segment and iseg.
            return this.BindConsSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindConsSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S1 to a segment over the Seq operands, ending at nil.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
    }
}
