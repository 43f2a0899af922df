/*
 * Match and rule helpers for a closure that inspects parsed declaration s-expressions. Each Match
 * or Bind method checks one level of a nested form and returns either the frame extended with
 * bindings or KStream.theEmptyStream, which callers treat as failure; on success it hands the
 * arguments to the next level. Rule methods such as EvaluateRuleQuery and EvaluateSecondaryQuery
 * try their patterns in order and take the first that matches. They adjoin that frame's bindings
 * to the environment and build the result by applying closures looked up there. Environment
 * variables such as Type, Modifiers and FieldDecls are the shared state that the rules read and
 * the matchers extend.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex 
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
    public partial class AmbClosureAtom : ClosureAtom
    {
        public Flowable RebindOperands(Environment env, Globals globals)
        {
            // forceAllSolutions evaluates the TypeDims assignment eagerly, so it is done before
            // BasicType is set and its stream is returned.
            env.setVariable(SymbolRegistry.TypeDimsSymbol, env.lookupVariable(SymbolRegistry.NDims2Symbol)).forceAllSolutions();
            return env.setVariable(SymbolRegistry.BasicTypeSymbol, env.lookupVariable(SymbolRegistry.ATypeSymbol));
        }

    public Flowable EvaluateOperandsForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Succeeds only for an Array form; its argument list, without the functor, goes on to
        // BindTwoOperands.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArraySymbol)) != null)
            return BindTwoOperands(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Exactly two arguments are required: the first is bound to AType and the second to
        // NDims2. Any other count fails with no bindings.
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ATypeSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolRegistry.NDims2Symbol, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable EvaluateRuleQuery(Environment env, Globals globals)
    {
        // Applies a GetCompleteName call to the Type variable and keeps only the head solution, so
        // later solutions are ignored.
        Sexp iseg = MUtils.theexecuting(new Compound(SymbolRegistry.GetCompleteNameSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.TypeSymbol)).apply(Compound.nil, null, globals).getHead();
        Flowable d = null;
        Frame cframe = PairFrame.nil;
        // The branches are tried in order: the Scrollbar alias, then the FileDialog class, and
        // last a match that accepts any value. The order decides which rule fires when several
        // could apply.
        if ((d = RequireEqualToken(iseg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            // Adjoining the head of d makes the frame's bindings visible to the lookups below.
            // Here the frame is PairFrame.nil, so no variables are added.
            env = env.adjoin(d.getHead());
            // Calls the AwtSpecialDeclaration closure on a list built from Type, DoubleModifiers
            // applied to the Modifiers list, and the FieldDecls list.
            return env.lookupVariable(SymbolRegistry.AwtSpecialDeclarationSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.DoubleModifiersSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        else if ((d = RequireEqualConstant(iseg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin(d.getHead());
            return EvaluateSecondaryQuery(env, globals);
        }
        else if ((d = MatchEmptyPattern(iseg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            // Any name other than the two constants ends up here and yields the empty list.
            env = env.adjoin(d.getHead());
            return Compound.nil;
        }
        return Globals.FALSE;
    }

    public Flowable MatchEmptyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    public Flowable EvaluateSecondaryQuery(Environment env, Globals globals)
    {
        // Only the first solution of FieldDecls is matched. The matching chain fills Name,
        // Dimensions, TName and P1 to P3 before the rule body reads them.
        Sexp expr = env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).getHead();
        Flowable d = null;
        Frame cframe = PairFrame.nil;
        if ((d = MatchSegmentPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin(d.getHead());
            // Wraps the same AwtSpecialDeclaration call as in EvaluateRuleQuery between
            // HeaderComments and FooterComments, then passes the combined list to TempBlock.
            return env.lookupVariable(SymbolRegistry.TempBlockSymbol).apply(env.lookupVariable(SymbolRegistry.HeaderCommentsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolRegistry.AwtSpecialDeclarationSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.DoubleModifiersSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.FooterCommentsSymbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        else if ((d = MatchNilPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            // Used when FieldDecls is not a single-element segment of the expected shape. The
            // result is the empty list.
            env = env.adjoin(d.getHead());
            return Compound.nil;
        }
        return Globals.FALSE;
    }

    public Flowable MatchNilPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    public Flowable MatchSegmentPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (expr is SegmentAtom)
            return MatchSingleSegment(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The segment must hold exactly one element: it must be non-nil and its tail must be nil.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchSingleElementForm(exp.car, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable MatchSingleElementForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FieldDeclSymbol)) != null)
            return MatchTwoElementForm(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Expects exactly three arguments: name, dimensions, then a form that MatchThreeElementForm
    /// must accept. Each missing element fails at once.
    /// </summary>
    public Flowable MatchTwoElementForm(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
            exp = exp.cdr;
        }
        else
            return KStream.theEmptyStream;
        if (exp != Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.DimensionsSymbol, exp.car));
            exp = exp.cdr;
        }
        else
            return KStream.theEmptyStream;
        // The third element must also be the last one, so a fourth argument makes the whole match
        // fail.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchThreeElementForm(exp.car, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable MatchThreeElementForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NewSymbol)) != null)
            return MatchOneElementForm(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// A new form must have exactly one argument, and that argument must be a call form.
    /// </summary>
    public Flowable MatchOneElementForm(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchSizedForm(exp.car, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable MatchSizedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallSymbol)) != null)
            return BindFourElements(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable BindFourElements(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Length must be exactly 4. The arguments are bound in order to TName, P1, P2 and P3, and
        // each step advances exp by one cell.
        if (exp.Length() == 4)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.TNameSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolRegistry.P1Symbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolRegistry.P2Symbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolRegistry.P3Symbol, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Uses structural equality through equalp, not reference identity. On a match the frame comes
    /// back unchanged and no bindings are added.
    /// </summary>
    public Flowable RequireEqualConstant(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(JavaTypeNames.FileDialogClass))
            return KStream.theEmptyStream;
        return cframe;
    }

    public Flowable RequireEqualToken(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(JavaTypeNames.ScrollbarClassAlias))
            return KStream.theEmptyStream;
        return cframe;
    }

    public Flowable ApplyFunctionToPairs(Environment env, Globals globals)
    {
        // PreProcessObject runs on a one-element list holding FieldDecls, and forceAllSolutions
        // evaluates it fully before the IsServlet chain starts.
        env.lookupVariable(SymbolRegistry.PreProcessObjectSymbol).apply(env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // The IsServlet value is passed through two conditional stages in sequence. Each flatmap
        // feeds the solutions of one stage into the next.
        return env.lookupVariable(SymbolRegistry.IsServletSymbol).flatmap(new ifinternalfunction(750, 749, this, env, globals)).flatmap(new ifinternalfunction(752, 751, this, env, globals));
    }

    /// <summary>
    /// Returns TRUE when the head of Modifiers is a segment that contains a static form with no
    /// arguments. In every other case it returns FALSE.
    /// </summary>
    public Flowable TestQueryHolds(Environment env, Globals globals)
    {
        Sexp expr = env.lookupVariable(SymbolRegistry.ModifiersSymbol).getHead();
        Flowable d = null;
        Frame cframe = PairFrame.nil;
        // Only the first solution of the segment match matters here, because the method returns
        // TRUE as soon as any solution exists.
        if ((d = MatchSegmentAtom(expr, cframe, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin(d.getHead());
            return Globals.TRUE;
        }
        else if ((d = MatchFalseAlternative(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin(d.getHead());
            return Globals.FALSE;
        }
        return Globals.FALSE;
    }

    public Flowable MatchFalseAlternative(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    /// <summary>
    /// Only a SegmentAtom can match. Any other value, including a plain list, fails.
    /// </summary>
    public Flowable MatchSegmentAtom(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (expr is SegmentAtom)
            return ExpandSegment(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchSegmentElements(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Scans the suffixes of the segment for the first position where a static form matches. Step1
    /// is bound to the prefix before that position.
    /// </summary>
    public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame cframe1 = cframe;
        Flowable matches = null;
        // seg is the same object stored in the Step1 binding, so the setEnd calls below change
        // what that binding covers. For example, with (public) (static): the first attempt fails,
        // the end moves forward, and Step1 then covers just (public) when (static) matches.
        SegmentAtom seg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, seg));
        while (exp != Compound.nil)
        {
            if ((matches = MatchElementSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The first match is returned at once. The promise is interleaved after it, so
                // later suffix positions are explored lazily only if more solutions are demanded.
                return matches.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, cframe1, env, globals }));
            }
            else
            {
                exp = exp.cdr;
                seg.setEnd(exp);
            }
        }
        // Reached only once exp is nil, and MatchElementSequence fails on nil, so this returns the
        // empty stream.
        return MatchElementSequence(exp, cframe, env, globals);
    }

    public Flowable MatchElementSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Matches the current element as a static form, then flatmaps a continuation over the
        // remaining tail exp.cdr with the same environment.
        if (exp != Compound.nil)
            return MatchFunctorElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
        return KStream.theEmptyStream;
    }

    public Flowable BindSegmentPattern(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindSegmentBinding(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Step2 is bound to a segment running from exp to the end of its list, so it covers the
        // whole remaining tail.
        return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step2Symbol, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchFunctorElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Requires the functor to be Static. MatchEmptyTail then rejects any static form that has
        // arguments.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticSymbol)) != null)
            return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil)
            return cframe;
        return KStream.theEmptyStream;
    }

    public Flowable EvaluateTopLevelQuery(Compound exp, Environment env, Globals globals)
    {
        // Starts from the empty frame PairFrame.nil and passes exp twice to z111113.
        Frame cframe = PairFrame.nil;
        return z111113(exp, exp, cframe, env, globals);
    }
    }
}
