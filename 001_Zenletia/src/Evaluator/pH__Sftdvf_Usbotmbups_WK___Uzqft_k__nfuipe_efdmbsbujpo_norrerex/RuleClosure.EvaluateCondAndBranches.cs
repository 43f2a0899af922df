/*
 * Part of RuleClosure that implements rule bodies as hand-written pattern matches over
 * s-expressions. Each Evaluate method reads a value from the Environment and runs a chain of
 * matcher methods. Each matcher returns either a Frame of new bindings or KStream.theEmptyStream
 * on failure. The first solution's frame is adjoined to the environment, and the method then
 * builds or returns a result from those bindings. A second matcher that hands back its frame
 * untouched serves as the fallback pattern. The methods share state only through environment
 * variables such as S1, NameSymbol, PNameShort, FunRef and Result, so a binding must be set before
 * the lookups that read it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    public partial class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Rewrites a SeqMarker node. When the condition is one, the result is a new SeqMarker
        /// whose first two elements are a field declaration and an if statement, followed by the
        /// original elements. Otherwise the fallback match produces an empty SeqMarker.
        /// </summary>
        public Flowable EvaluateCond(Environment env, Globals globals)
        {
            // Calls the Arrow binding with the one-element list (Body) and keeps only the first
            // value of the resulting stream. Arguments throughout are lists built with
            // cross(Compound.consFunc, ...) and ended by Compound.nil.
            Sexp condition = env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Body).cross(Compound.consFunc, Compound.nil)
                , null, globals).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            // The match result is assigned inside the test so the branch below reads the same res.
            if (!(((res = MatchCondClause(condition, cframe, env, globals)) == KStream.@theEmptyStream)))
            {
                // env is replaced by an extension carrying S1, so the S1 lookup in the
                // construction below sees the matched elements.
                env = env.adjoin((Frame)res.getHead());
                // Builds (SeqMarker fieldsDecl ifStmt . S1). fieldsDecl is FieldsDeclMarker over
                // (IdMarker GraphicsTypeName) and (FieldDeclMarker OldName). ifStmt is IfMarker
                // with three parts: the test NotEqualMarker(IdMarker PNameShort, NullMarker()),
                // then AssignMarker(IdMarker OldName, DotMarker(IdMarker PNameShort,
                // GraphicsName)), else AssignMarker(IdMarker OldName,
                // CallMarker(DotMarker(ThisMarker(), CreateGraphicsName), ParamMarker())). S1 is
                // joined with appendFunc, so a condition (SeqMarker a b) ends as (SeqMarker
                // fieldsDecl ifStmt a b).
                return env.lookupVariable(TranslationSymbols.SeqMarker).apply(env.lookupVariable(TranslationSymbols.FieldsDeclMarker).apply(
                env.lookupVariable(TranslationSymbols.IdMarker).apply(((Sexp)SharedAtoms.GraphicsTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.FieldDeclMarker).apply(env.lookupVariable(TranslationSymbols.OldName).cross(Compound.consFunc, Compound.nil)
                , null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.IfMarker).apply(env.lookupVariable(TranslationSymbols.NotEqualMarker).apply(env.lookupVariable(TranslationSymbols.IdMarker).apply(env.lookupVariable(TranslationSymbols.PNameShort).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NullMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.AssignMarker).apply(env.lookupVariable(TranslationSymbols.IdMarker).apply(env.lookupVariable(TranslationSymbols.OldName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.DotMarker).apply(env.lookupVariable(TranslationSymbols.IdMarker).apply(env.lookupVariable(TranslationSymbols.PNameShort).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)SharedAtoms.GraphicsName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.AssignMarker).apply(env.lookupVariable(TranslationSymbols.IdMarker).apply(env.lookupVariable(TranslationSymbols.OldName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.CallMarker).apply(env.lookupVariable(TranslationSymbols.DotMarker).apply(env.lookupVariable(TranslationSymbols.ThisMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)SharedAtoms.CreateGraphicsName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.S1).cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
            else
                if (!(((res = ReturnGivenFrame(condition, PairFrame.nil, env, globals)) == KStream.@theEmptyStream)))
            {
                env = env.adjoin((Frame)res.getHead());
                // Fallback result: SeqMarker called with no arguments.
                return env.lookupVariable(TranslationSymbols.SeqMarker).apply(Compound.nil, null, globals);
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback pattern: matches any expression and adds no bindings, returning the frame it
        /// was given.
        /// </summary>
        public Flowable ReturnGivenFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when exp_Renamed is a SeqMarker functor expression.
        /// wfeFunctorCheckExpression returns null otherwise, and its non-null result is used as a
        /// Compound whose cdr holds the arguments.
        /// </summary>
        public Flowable MatchCondClause(Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp_Renamed = WfeHelper.wfeFunctorCheckExpression(exp_Renamed, TranslationSymbols.SeqMarker)) != null)
                    return BindClauseSegment(((Compound)exp_Renamed).cdr, cframe, env, globals);
                else
                    return KStream.@theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the whole argument list as a single segment rather than binding its elements one
        /// by one.
        /// </summary>
        public Flowable BindClauseSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment2(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Wraps the list in a SegmentAtom under S1 and returns the frame from addBinding as
            // the single match.
            return cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, new SegmentAtom(exp, Compound.@nil)));
        }

        /// <summary>
        /// Inspects the first value of NewParams. If it is a segment holding exactly one
        /// (ParamKeyword type name) form, it derives PNameShort from the name and returns the name;
        /// otherwise it returns SharedAtoms.EmptyString.
        /// </summary>
        public Flowable EvaluateClauseTest(Environment env, Globals globals)
        {
            Sexp paramsHead = env.lookupVariable(TranslationSymbols.NewParams).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if (!(((res = MatchSegmentAtom2(paramsHead, cframe, env, globals)) == KStream.@theEmptyStream)))
            {
                env = env.adjoin((Frame)res.getHead());
                // Runs with ParamType and NameSymbol bound by BindTwoArguments.
                return ForceClauseSolutions(env, globals);
            }
            else
                if (!(((res = ReturnFrameUnchanged(paramsHead, PairFrame.nil, env, globals)) == KStream.@theEmptyStream)))
            {
                env = env.adjoin((Frame)res.getHead());
                return SharedAtoms.EmptyString;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback pattern for EvaluateClauseTest; matches anything and binds nothing.
        /// </summary>
        public Flowable ReturnFrameUnchanged(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable ForceClauseSolutions(Environment env, Globals globals)
        {
            // Sets PNameShort to StringAppend(NameSymbol, EventArgName). forceAllSolutions drives
            // the returned stream, so the assignment is done before NameSymbol is read.
            env.setVariable(TranslationSymbols.PNameShort, env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(
                TranslationSymbols.NameSymbol).cross(Compound.consFunc, ((Sexp)SharedAtoms.EventArgName).cross(Compound.consFunc, Compound.nil)), null, globals))
                .forceAllSolutions();
            return env.lookupVariable(TranslationSymbols.NameSymbol);
        }

        /// <summary>
        /// Only a SegmentAtom can match; its list is taken through segmentValue.
        /// </summary>
        public Flowable MatchSegmentAtom2(Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp_Renamed is SegmentAtom)
                    return MatchSingleSegment(((SegmentAtom)exp_Renamed).segmentValue(), cframe, env, globals);
                else
                    return KStream.@theEmptyStream;
            }
        }

        public Flowable MatchSingleSegment(Compound exp_Renamed, Frame cframe, Environment env, Globals globals)
        {
            {
                // Requires exactly one element: the empty list fails, and so does any list whose
                // cdr is not nil. Example: a segment (p) goes on with p, while (p q) fails.
                if ((exp_Renamed != Compound.@nil) && (((Compound)exp_Renamed.cdr) == Compound.@nil))
                    return MatchFunctorCall(exp_Renamed.car, cframe, env, globals);
                else
                    return KStream.@theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a ParamKeyword functor expression and passes its argument list on.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp_Renamed = WfeHelper.wfeFunctorCheckExpression(exp_Renamed, TranslationSymbols.ParamKeyword)) != null)
                    return BindTwoArguments(((Compound)exp_Renamed).cdr, cframe, env, globals);
                else
                    return KStream.@theEmptyStream;
            }
        }

        public Flowable BindTwoArguments(Compound exp_Renamed, Frame cframe, Environment env, Globals globals)
        {
            {
                // Exactly two arguments are required. (ParamKeyword T x) binds ParamType to T and
                // NameSymbol to x, while one or three arguments fail with the empty stream.
                if (exp_Renamed.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(TranslationSymbols.ParamType, (Flowable)exp_Renamed.car));
                    exp_Renamed = exp_Renamed.cdr;
                    cframe = cframe.addBinding(new Binding(TranslationSymbols.NameSymbol, (Flowable)exp_Renamed.car));
                    exp_Renamed = exp_Renamed.cdr;
                    return cframe;
                }
                else
                    return KStream.@theEmptyStream;
            }
        }

        /// <summary>
        /// Defines FunRef as nil, then Result as the value of calling Segment with no arguments. It
        /// then forces the InsideInterface stream through an ifinternalfunction continuation and
        /// returns whatever Result holds after that step.
        /// </summary>
        public Flowable EvaluateConditionalBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(TranslationSymbols.FunRef, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals)))
                .forceAllSolutions();
            env.lookupVariable(TranslationSymbols.InsideInterface).flatmap(new ifinternalfunction(952, 951, this, env, globals)).forceAllSolutions();
            return env.lookupVariable(TranslationSymbols.Result);
        }

        /// <summary>
        /// Requires a constant: symbolic values raise UnknownErrorException. A value identical to
        /// Globals.FALSE runs the false branch and continues its result through a
        /// GenericInternalFunction; every other value is returned as it is.
        /// </summary>
        public Flowable ReduceConditionalBranch(Sexp arg, Environment env, Globals globals)
        {
            {
                if (((bool)arg.symbolicP()))
                    throw new UnknownErrorException("Condition not reducible to constant");

                // Reference comparison: only the Globals.FALSE object itself takes this branch.
                if (arg == Globals.FALSE)
                {
                    return EvaluateFalseBranch(env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[] {env, globals}));
                }
                else
                    return arg;
            }
        }

        /// <summary>
        /// Order matters: FunRef is set first because both following calls read it.
        /// </summary>
        public Flowable EvaluateFalseBranch(Environment env, Globals globals)
        {
            // FunRef becomes IdKeyword applied to (NameSymbol).
            env.setVariable(TranslationSymbols.FunRef, env.lookupVariable(TranslationSymbols.IdKeyword).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross
                (Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            // Invokes SetContextClassification on FunRef with (MethodName) as the argument list
            // and forces it for its effect; the result is discarded.
            MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassification, Compound.nil), env.lookupVariable(TranslationSymbols.FunRef)).apply(env.lookupVariable(TranslationSymbols.MethodName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Compares FunRef's GetCompleteName result with ComponentInitFormName through
            // EqualPredicate, then continues the comparison's stream into an ifinternalfunction.
            return env.lookupVariable(TranslationSymbols.EqualPredicate)
                .apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteName, Compound.nil), env.lookupVariable(TranslationSymbols.FunRef))
                .apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)SharedAtoms.ComponentInitFormName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(938, 937, this, env, globals));
        }

        /// <summary>
        /// Same constant check as ReduceConditionalBranch, but a non-symbolic value, Globals.FALSE
        /// included, is returned unchanged.
        /// </summary>
        public Flowable ReduceConstantArg(Sexp arg, Environment env, Globals globals)
        {
            {
                if (((bool)arg.symbolicP()))
                    throw new UnknownErrorException("Condition not reducible to constant");

                if (arg == Globals.FALSE)
                    return Globals.FALSE;
                else
                    return arg;
            }
        }

        /// <summary>
        /// Yields Globals.TRUE only when the first value of Modifiers is a SegmentAtom whose list
        /// z112341 matches. The fallback branch and the final else both give Globals.FALSE.
        /// </summary>
        public Flowable EvaluateBooleanTest(Environment env, Globals globals)
        {
            Sexp modifiersHead = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if (!(((res = MatchSegmentForTest(modifiersHead, cframe, env, globals)) == KStream.@theEmptyStream)))
            {
                env = env.adjoin((Frame)res.getHead());
                return Globals.TRUE;
            }
            else
                if (!(((res = KeepFrameArg(modifiersHead, PairFrame.nil, env, globals)) == KStream.@theEmptyStream)))
            {
                env = env.adjoin((Frame)res.getHead());
                return Globals.FALSE;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback pattern like ReturnGivenFrame: returns the frame it was given.
        /// </summary>
        public Flowable KeepFrameArg(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchSegmentForTest(Sexp exp_Renamed, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp_Renamed is SegmentAtom)
                    return MatchSegmentValue(((SegmentAtom)exp_Renamed).segmentValue(), cframe, env, globals);
                else
                    return KStream.@theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the segment's list twice, in the same way BindClauseSegment calls BindSegment2.
        /// </summary>
        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return z112341(exp, exp, cframe, env, globals);
        }
    }
}
