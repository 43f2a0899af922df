/*
 * Four keyword-specific rewrites that each match a call whose first argument is an Epair form led
 * by one keyword, and turn it into a call of the PrintWarning value. The id given at construction
 * picks the variant: 3 for UnnecessaryKeyword, 2 for MappingKeyword, 1 for ContextKeyword, 0 for
 * DifferenceKeyword. apply runs that variant's chain Evaluate*, MatchFunctor*, ParseKeyword*,
 * BindSegment*, then call binds the remaining arguments by fixed count into the same frame. The
 * matching Apply* method adjoins a frame to the environment and reads those bindings back to build
 * the output. A failed match yields KStream.theEmptyStream, which apply turns into an empty
 * result, the original symbol or an exception.
 */
namespace Zenletia.JLCA.ClosureAtoms;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
/// <summary>
/// A closure atom whose behaviour is chosen by closureid in both apply and call; the env it uses is
/// the one passed to the base constructor.
/// </summary>
public class MacroPrimitiveFlow : ClosureAtom
{
    /// <summary>
    /// Selects the variant in apply; ids 0 to 3 are handled, and any other id leaves temp and
    /// result null, so apply returns null.
    /// </summary>
    private int closureid = 0;
    public MacroPrimitiveFlow(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// Matches args against the selected pattern; exp is the form being expanded, and CallXOperator
    /// switches from expanding the first match to expanding every match.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result = null;
        Flowable temp = null;
        switch (closureid)
        {
            case (3):
            // Stream of frames binding Rest, Context, SourceMapping and LessUnnecessary, or the
            // empty stream when the shape does not fit.
            temp = EvaluateSequence(args, env, globals);
            // Outside CallXOperator only the head frame is used; with it, label 7 expands each
            // frame of the stream.
            if (temp != KStream.theEmptyStream)
            if (exp != MigrationSymbols.CallXOperator)
            result = ApplyCollectedArgs(env.adjoin((Frame)temp.getHead()), globals);
            else
            result = temp.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
            break;
            case (2):
            // Same flow for MappingKeyword, binding SourceMapping and TargetMapping, with label 5
            // for the per-frame expansion.
            temp = EvaluateBranchSequence(args, env, globals);
            if (temp != KStream.theEmptyStream)
            if (exp != MigrationSymbols.CallXOperator)
            result = ApplyCollectedArgsAlt(env.adjoin((Frame)temp.getHead()), globals);
            else
            result = temp.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
            break;
            case (1):
            // Same flow for ContextKeyword, binding Context and SourceMapping, with label 3 for
            // the per-frame expansion.
            temp = EvaluateFirstSequence(args, env, globals);
            if (temp != KStream.theEmptyStream)
            if (exp != MigrationSymbols.CallXOperator)
            result = ApplyCollectedArgsOther(env.adjoin((Frame)temp.getHead()), globals);
            else
            result = temp.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
            break;
            case (0):
            // Same flow for DifferenceKeyword, binding DifferenceParam, Context and SourceMapping,
            // with label 1 for the per-frame expansion.
            temp = EvaluateTailSequence(args, env, globals);
            if (temp != KStream.theEmptyStream)
            if (exp != MigrationSymbols.CallXOperator)
            result = ApplyCollectedTail(env.adjoin((Frame)temp.getHead()), globals);
            else
            result = temp.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
            break;
        }

        // A failed match gives the empty stream under CallXOperator, returns a symbol form
        // unchanged, and otherwise throws with the form's text, or "Out of the language" when exp
        // is null.
        if (temp == KStream.theEmptyStream)
        if (exp == MigrationSymbols.CallXOperator)
        result = KStream.theEmptyStream;
        else if (exp is SymbolAtom)
        result = exp;
        else
        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        return result;
    }

    /// <summary>
    /// Continuation entry for the GenericInternalFunction objects built in this class; even labels
    /// bind the leftover arguments onto a matched frame, odd labels expand one match.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable result = null;
        switch (label)
        {
            // Label 0 comes from EvaluateTailSequence; state holds the leftover arguments, the
            // environment and the globals, and arg is the frame from the segment match.
            case (0):
            result = BindThreeFrameTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
            case (1):
            // Odd labels adjoin the head frame of arg to the field env and store the extended
            // environment in InternalFunction.addjoinresult before expanding with the globals from
            // state[0].
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ApplyCollectedTail(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
            case (2):
            result = BindTwoBindingsPlain((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
            case (3):
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ApplyCollectedArgsOther(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
            case (4):
            result = BindTwoVariables((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
            case (5):
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ApplyCollectedArgsAlt(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
            case (6):
            result = BindThreeVariables((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
            case (7):
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ApplyCollectedArgs(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        }

        return result;
    }

    /// <summary>
    /// Matches the first argument as an Epair form, then flatmaps label 6 so each resulting frame
    /// is extended with bindings for the rest of the arguments.
    /// </summary>
    public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
    {
        // Matching starts from an empty frame, so only bindings made here reach the expansion.
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil)
        {
            Flowable tempStream = MatchFunctorBody(exp.car, cframe, env, globals);
            // exp.cdr is captured now because label 6 needs the leftover arguments after the
            // segment match has finished.
            return tempStream.flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
        }
        else
        {
            // With no arguments there is nothing to match, and apply then falls back.
            return KStream.theEmptyStream;
        }

    }

    /// <summary>
    /// Requires exactly three leftover arguments and binds them in order; for args (e c s l) it
    /// binds Context=c, SourceMapping=s, LessUnnecessary=l. Any other count gives the empty stream.
    /// </summary>
    public Flowable BindThreeVariables(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 3)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Context, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.SourceMapping, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.LessUnnecessary, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// wfeFunctorCheckExpression returns the form when its functor is Epair and null otherwise; on
    /// a match the part after the functor goes on to the keyword check.
    /// </summary>
    public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
        return ParseKeywordBody(((Compound)exp).cdr, cframe, env, globals);
        else
        return KStream.theEmptyStream;
    }

    public Flowable ParseKeywordBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The keyword must be the first element after Epair and is compared with equalp; an empty
        // body or another first element fails the match.
        if (exp != Compound.nil && exp.car.equalp(Literals.UnnecessaryKeyword))
        exp = exp.cdr;
        else
        return KStream.theEmptyStream;
        // Everything after the keyword is passed on as the segment to bind.
        return BindSegmentFrame(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Rest holds the whole tail after the keyword as a segment, so (Epair Unnecessary a b)
        // binds Rest to the segment (a b), and an empty tail gives an empty segment.
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        return (cframe);
    }

    /// <summary>
    /// Rebuilds (UnnecessaryKeyword . Rest) and applies the Epair value to it, then passes that
    /// result, Context and SourceMapping as a list to the PrintWarning value. For Rest=(a b),
    /// Context=c, SourceMapping=s, PrintWarning receives (Epair-result c s).
    /// </summary>
    public Flowable ApplyCollectedArgs(Environment env, Globals globals)
    {
        return env.lookupVariable(MigrationSymbols.PrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.UnnecessaryKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Context).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.SourceMapping).cross(Compound.consFunc, Compound.nil))), null, globals);
    }

    /// <summary>
    /// Like EvaluateSequence but with MappingKeyword, and label 4 binds the leftover arguments.
    /// </summary>
    public Flowable EvaluateBranchSequence(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil)
        {
            Flowable tempStream = MatchFunctorBodyAlt(exp.car, cframe, env, globals);
            return tempStream.flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
        }
        else
        {
            return KStream.theEmptyStream;
        }

    }

    /// <summary>
    /// Needs exactly two leftover arguments, bound in order as SourceMapping and TargetMapping.
    /// </summary>
    public Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.SourceMapping, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.TargetMapping, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchFunctorBodyAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
        return ParseKeywordBodyAlt(((Compound)exp).cdr, cframe, env, globals);
        else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Accepts only MappingKeyword right after the Epair functor.
    /// </summary>
    public Flowable ParseKeywordBodyAlt(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.car.equalp(Literals.MappingKeyword))
        exp = exp.cdr;
        else
        return KStream.theEmptyStream;
        return BindSegmentFrameAlt(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentFrameAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        return (cframe);
    }

    /// <summary>
    /// PrintWarning receives the Epair result for (MappingKeyword . Rest) followed by
    /// TargetMapping; SourceMapping is bound but not placed in this list.
    /// </summary>
    public Flowable ApplyCollectedArgsAlt(Environment env, Globals globals)
    {
        return env.lookupVariable(MigrationSymbols.PrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.MappingKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.TargetMapping).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    /// <summary>
    /// Like EvaluateSequence but with ContextKeyword, and label 2 binds the leftover arguments.
    /// </summary>
    public Flowable EvaluateFirstSequence(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil)
        {
            Flowable tempStream = MatchFunctorBodyOther(exp.car, cframe, env, globals);
            return tempStream.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
        }
        else
        {
            return KStream.theEmptyStream;
        }

    }

    /// <summary>
    /// Needs exactly two leftover arguments, bound in order as Context and SourceMapping.
    /// </summary>
    public Flowable BindTwoBindingsPlain(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Context, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.SourceMapping, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchFunctorBodyOther(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
        return ParseKeywordOther(((Compound)exp).cdr, cframe, env, globals);
        else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Accepts only ContextKeyword right after the Epair functor.
    /// </summary>
    public Flowable ParseKeywordOther(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.car.equalp(Literals.ContextKeyword))
        exp = exp.cdr;
        else
        return KStream.theEmptyStream;
        return BindSegmentOther(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentOther(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        return (cframe);
    }

    /// <summary>
    /// PrintWarning receives a one-element list holding the Epair result for (ContextKeyword .
    /// Rest); the Context and SourceMapping bindings are not read here.
    /// </summary>
    public Flowable ApplyCollectedArgsOther(Environment env, Globals globals)
    {
        return env.lookupVariable(MigrationSymbols.PrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.ContextKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
    }

    /// <summary>
    /// Like EvaluateSequence but with DifferenceKeyword, and label 0 binds the leftover arguments.
    /// </summary>
    public Flowable EvaluateTailSequence(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil)
        {
            Flowable tempStream = MatchFunctorTail(exp.car, cframe, env, globals);
            return tempStream.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
        }
        else
        {
            return KStream.theEmptyStream;
        }

    }

    /// <summary>
    /// Needs exactly three leftover arguments, bound in order as DifferenceParam, Context and
    /// SourceMapping; for (d c s) DifferenceParam=d.
    /// </summary>
    public Flowable BindThreeFrameTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 3)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.DifferenceParam, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Context, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.SourceMapping, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
        return ParseKeywordTail(((Compound)exp).cdr, cframe, env, globals);
        else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Accepts only DifferenceKeyword right after the Epair functor.
    /// </summary>
    public Flowable ParseKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.car.equalp(Literals.DifferenceKeyword))
        exp = exp.cdr;
        else
        return KStream.theEmptyStream;
        return BindSegmentTail(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        return (cframe);
    }

    /// <summary>
    /// PrintWarning receives the Epair result for (DifferenceKeyword . Rest) followed by
    /// DifferenceParam, so (Epair Difference x) with DifferenceParam=d yields the list
    /// (Epair-result d).
    /// </summary>
    public Flowable ApplyCollectedTail(Environment env, Globals globals)
    {
        return env.lookupVariable(MigrationSymbols.PrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.DifferenceKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.DifferenceParam).cross(Compound.consFunc, Compound.nil)), null, globals);
    }
}
