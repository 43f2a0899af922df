/*
 * Implements four compiled rewrite rules for a Lisp-style evaluator, each pairing a list matcher
 * with an expander, chosen by the closure id given at construction. apply runs the chosen matcher
 * on the argument list, starting from an empty frame. Matchers try each split of the list into a
 * prefix segment S1, one element that passes a functor or type test and a guard, and a trailing
 * segment, and yield a lazy stream of binding frames. Continuations and retry promises re-enter
 * the class through call by integer label, and guard steps re-enter through ifmethod by label, so
 * every label passed to GenericInternalFunction, GenericPromise or ifinternalfunction must match a
 * case in those switches. On success the first frame, or every frame in CallX mode, is adjoined to
 * the closure environment, and the expander builds a Seq, Case or Switch call from the bindings.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex
{
#pragma warning disable 162, 219, 168
/// <summary>
/// Each instance plays one rule, picked by closureid. The base ClosureAtom holds the environment
/// that every match is adjoined to, and the call continuations read it through env.
/// </summary>
public class PatternClosure : ClosureAtom
{
    /// <summary>
    /// Evaluates guard and profiling steps by label. ifinternalfunction carries a pair of labels,
    /// and pairs are chained with flatmap so the value from one step decides which case of the next
    /// pair runs. Every case returns one stream.
    /// </summary>
    override public Flowable ifmethod(int label, Environment env, Globals globals)
    {
        Flowable result = null;

        switch (label)
        {
            // Labels 4295–4302 serve RunPatternSteps. 4295/4296 and 4299/4300 yield FALSE or the
            // IsProfilingEnvironmentsEnv value, and 4297/4298 and 4301/4302 yield TRUE or a call
            // to the profiler.
            case 4295:

                result = Globals.FALSE;

                break;

            case 4296:

                result = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);

                break;

            case 4297:

                result = Globals.TRUE;

                break;

            case 4298:

                // MUtils.theexecuting gets the one-item list (StartBlock) and the ProfilerEnv
                // value. The callable it returns is applied to a list holding only
                // SearchEnvironmentLabel.
                result = MUtils.theexecuting(new Compound(SpecialFormSymbols.StartBlockSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.SearchEnvironmentLabel).cross(Compound.consFunc, Compound.nil), null, globals);

                break;

            case 4299:

                result = Globals.FALSE;

                break;

            case 4300:

                result = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);

                break;

            case 4301:

                result = Globals.TRUE;

                break;

            case 4302:

                // Counterpart of 4298: sends FinishBlock to the profiler with an empty argument
                // list.
                result = MUtils.theexecuting(new Compound(SpecialFormSymbols.FinishBlockSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Compound.nil, null, globals);

                break;

            case 4303:

                result = Globals.FALSE;

                break;

            case 4304:

                result = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);

                break;

            case 4305:

                result = Globals.TRUE;

                break;

            case 4306:

                result = MUtils.theexecuting(new Compound(SpecialFormSymbols.StartBlockSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.SearchEnvironmentLabel).cross(Compound.consFunc, Compound.nil), null, globals);

                break;



            // Labels 4303–4310 serve RunTemplateSteps, and their bodies match 4295–4302 case for
            // case.
            case 4307:

                result = Globals.FALSE;

                break;

            case 4308:

                result = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);

                break;

            case 4309:

                result = Globals.TRUE;

                break;

            case 4310:

                result = MUtils.theexecuting(new Compound(SpecialFormSymbols.FinishBlockSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Compound.nil, null, globals);

                break;

            case 4311:

                result = Globals.FALSE;

                break;

            case 4312:

                // Guard body for ApplyPartRule. It calls IsDeclarationIn with the list (Stat
                // OfVarUsedIn S1), with the marker symbol placed unevaluated between the matched
                // element and the prefix segment.
                result = env.lookupVariable(SpecialFormSymbols.IsDeclarationInSymbol).apply(env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.consFunc, Compound.nil))), null, globals);

                break;

            case 4313:

                result = Globals.TRUE;

                break;

            case 4314:

                result = Globals.FALSE;

                break;

            case 4315:

                result = Globals.FALSE;

                break;

            case 4316:

                // Compares the local variable count of the method in CurrentMethodEnv with
                // DefaultLimit through LessThan. That value then chooses between 4312 and 4311,
                // which is FALSE.
                result = env.lookupVariable(SpecialFormSymbols.LessThanSymbol).apply(MUtils.theexecuting(new Compound(SpecialFormSymbols.LocalVarsCountSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv)).cross(Compound.consFunc, ((Sexp)EnvironmentLabels.DefaultLimit).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(4312, 4311, this, env, globals));

                break;



            case 4317:

                result = Globals.FALSE;

                break;

            case 4318:

                // Entry of ApplyPartRule's chain. The result of Equal(CurrentMethodEnv, nil)
                // selects 4314 (FALSE) or 4313 (TRUE), which inverts the equality. That result
                // then selects 4316 or 4315 (FALSE).
                result = env.lookupVariable(SpecialFormSymbols.EqualSymbol).apply(env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv).cross(Compound.consFunc, ((Sexp)Compound.nil).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(4314, 4313, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(4316, 4315, this, env, globals));

                break;

            case 4319:

                result = Globals.FALSE;

                break;

            case 4320:

                // Guard body for ApplyMatchRule: calls IsUsed with the bound FieldName and the
                // prefix segment S1.
                result = env.lookupVariable(SpecialFormSymbols.IsUsedSymbol).apply(env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.consFunc, Compound.nil)), null, globals);

                break;

            case 4321:

                result = Globals.TRUE;

                break;

            case 4322:

                result = Globals.FALSE;

                break;



            case 4323:

                result = Globals.FALSE;

                break;

            case 4324:

                // Same LessThan count check as 4316, here choosing between 4320 and 4319 (FALSE).
                result = env.lookupVariable(SpecialFormSymbols.LessThanSymbol).apply(MUtils.theexecuting(new Compound(SpecialFormSymbols.LocalVarsCountSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv)).cross(Compound.consFunc, ((Sexp)EnvironmentLabels.DefaultLimit).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(4320, 4319, this, env, globals));

                break;

            case 4325:

                result = Globals.FALSE;

                break;

            case 4326:

                // Entry of ApplyMatchRule's chain, built like 4318. The nil test on
                // CurrentMethodEnv is inverted through 4322/4321, and the result then chooses 4324
                // or 4323 (FALSE).
                result = env.lookupVariable(SpecialFormSymbols.EqualSymbol).apply(env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv).cross(Compound.consFunc, ((Sexp)Compound.nil).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(4322, 4321, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(4324, 4323, this, env, globals));

                break;

            default:

                break;
        }

        // Null for any label that has no case.
        return result;
    }

    /// <summary>
    /// Matcher for closure 3. It starts from the empty frame PairFrame.nil, so S1 is the first
    /// binding added.
    /// </summary>
    public Flowable MatchExpression(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;

        return MatchSegments(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Tries every split of the list into a prefix S1 and the rest, shortest prefix first, and
    /// returns the first non-empty stream of frames joined lazily with the remaining splits.
    /// Example with (A B C): S1 starts empty and A is tried as the element. If that fails, S1
    /// becomes (A) and B is tried, then (A B) with C. If C also fails, the final call gets nil and
    /// returns the empty stream.
    /// </summary>
    public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Kept unchanged so that a resumed search (call label 18) binds S1 fresh instead of
        // stacking a second S1 binding.
        Frame origcframe = cframe;
        Flowable nextresult = null;

        // SegmentAtom(start, end) covers the cells from iseg up to exp. Both are the same cell at
        // first, so S1 begins empty.
        SegmentAtom vatom = new SegmentAtom(iseg, exp);
        // S1 is bound before the element is matched, so the guard that runs during element
        // matching can already read the prefix.
        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, vatom));

        // The iterator advances exp first and then moves the segment end to the new exp, so S1
        // grows by one element per pass.
        for(; !(exp == Compound.nil); 
            exp = exp.cdr, vatom.setEnd(exp))
        {
            nextresult = MatchSequence(exp, cframe, env, globals);
            
            // Returning at the first success is required. The frames in nextresult hold vatom, and
            // any later setEnd call would change the segment those frames already captured.
            if(!(nextresult == KStream.theEmptyStream))
            {
                // interleave mixes these frames with the promise's frames. The promise resumes at
                // exp.cdr with the original frame and a new SegmentAtom, so longer prefixes are
                // explored only on demand.
                return nextresult.interleave(
                    new GenericPromise(this, 18,exp,iseg,origcframe,env,globals));
            }
        }
        // Reached only with exp equal to nil, where MatchSequence returns the empty stream. A list
        // with no matching element therefore yields no frames.
        return MatchSequence(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the head as the element. For each frame that produces, label 17 (BindSegment) binds
    /// the cells after it.
    /// </summary>
    public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(!(exp == Compound.nil))
        {

            return MatchElement(exp.car, cframe, env, globals).flatmap(
                new GenericInternalFunction(this, 17,exp.cdr,env,globals));
        }
        else
            return KStream.theEmptyStream;     
    }

    public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindSegmentTail(exp, exp, cframe, env, globals);

    }

    /// <summary>
    /// Binds S2 to every cell after the matched element; SegmentAtom(exp, nil) runs to the end of
    /// the list. The frame itself is returned as the Flowable result.
    /// </summary>
    public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S2Symbol, 
            new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// Requires the element to be a FieldsDecl form whose arguments match. Label 16 then binds Stat
    /// to the whole element, using this method's exp because MatchFunctor reassigns only its own
    /// parameter.
    /// </summary>
    public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable matchresult = null;
        matchresult = MatchFunctor(exp, cframe, env, globals);

        return matchresult.flatmap(
            new GenericInternalFunction(
                this, 16, exp, env, globals));

    }

    /// <summary>
    /// Binds Stat to the whole FieldsDecl element once its arguments have matched.
    /// </summary>
    public Flowable BindElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.StatSymbol, exp));

        return cframe;
    }

    /// <summary>
    /// wfeFunctorCheckExpression returns null when exp is not headed by FieldsDecl. Otherwise the
    /// cdr of its result, the argument list, is matched.
    /// </summary>
    public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldsDeclSymbol)) == null))
            return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }

    public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchArgumentSegments(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same split search as MatchSegments, run over the FieldsDecl arguments. The prefix is bound
    /// as F1 and the search resumes through label 15.
    /// </summary>
    public Flowable MatchArgumentSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame origcframe = cframe;
        Flowable nextresult = null;

        SegmentAtom vatom = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.F1Symbol, vatom));

        for(; !(exp == Compound.nil); 
            exp = exp.cdr, vatom.setEnd(exp))
        {
            nextresult = MatchArgumentSequence(exp, cframe, env, globals);
            
            if(!(nextresult == KStream.theEmptyStream))
            {
                return nextresult.interleave(
                    new GenericPromise(this, 15,exp,iseg,origcframe,env,globals));
            }
        }
        return MatchArgumentSequence(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches one FieldDecl argument, then binds the arguments after it as F4 through label 14.
    /// </summary>
    public Flowable MatchArgumentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(!(exp == Compound.nil))
        {

            return MatchArgument(exp.car, cframe, env, globals).flatmap(
                new GenericInternalFunction(this, 14,exp.cdr,env,globals));
        }
        else
            return KStream.theEmptyStream;     
    }

    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindArgumentsTail(exp, exp, cframe, env, globals);

    }

    /// <summary>
    /// Binds F4 to the FieldDecl forms after the matched one.
    /// </summary>
    public Flowable BindArgumentsTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.F4Symbol, 
            new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// Requires a FieldDecl form and passes its argument list on.
    /// </summary>
    public Flowable MatchArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldDeclSymbol)) == null))
            return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds FieldName to the first argument and filters that frame with the ApplyMatchRule guard.
    /// Label 13 then binds the remaining arguments as Rest. An empty list gives no match.
    /// </summary>
    public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(!(exp == Compound.nil))
        {

            return CheckMatchResult(BindOperand(exp.car, cframe, env, globals), env, globals).flatmap(
                new GenericInternalFunction(this, 13,exp.cdr,env,globals));
        }
        else
            return KStream.theEmptyStream;     
    }

    public Flowable MatchOperator(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindOperatorSegment(exp, exp, cframe, env, globals);

    }

    /// <summary>
    /// Binds Rest to the FieldDecl arguments after the first.
    /// </summary>
    public Flowable BindOperatorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, 
            new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// Filters a candidate frame by a guard, with the frame adjoined to env so the guard sees its
    /// bindings. An empty guard stream rejects the frame, and a single value rejects it only when
    /// that value is Globals.FALSE. Several values are mapped through label 12, so each non-FALSE
    /// value yields the frame again. Example: a guard stream of TRUE, FALSE, TRUE passes the frame
    /// twice.
    /// </summary>
    public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
    {
        if(matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        else
        {
            Flowable nextresult = null;
            // The Frame cast holds because the binders return either a frame or the empty stream,
            // and the empty case is handled above.
            nextresult = ApplyMatchRule(env.adjoin((Frame)matchresult), globals);

            if(nextresult == KStream.theEmptyStream)
                nextresult = KStream.theEmptyStream;
            else if(nextresult.isSingletonStream())
                if(!(nextresult == Globals.FALSE))
                    nextresult = matchresult;
                else
                    nextresult = KStream.theEmptyStream;
            else
                nextresult = 
                    nextresult.flatmap(
                        new GenericInternalFunction(
                            this, 12, matchresult));
            return nextresult;
        }
    }

    /// <summary>
    /// Guard starting from InsideFunctionEnv and the chain at ifmethod 4326. It ends in
    /// IsUsed(FieldName, S1) when the method in CurrentMethodEnv is non-nil and has fewer locals
    /// than DefaultLimit.
    /// </summary>
    public Flowable ApplyMatchRule(Environment env, Globals globals)
    {
        return env.lookupVariable(SpecialFormSymbols.InsideFunctionEnv)
            .flatmap((InternalFunction)new ifinternalfunction(4326, 4325, this, env, globals));
    }

    /// <summary>
    /// Binds FieldName to the first argument of the FieldDecl form.
    /// </summary>
    public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.FieldNameSymbol, exp));

        return cframe;
    }

    /// <summary>
    /// Expander for closure 3. It calls Seq with the result of QualifyVarRef(FieldName, S1),
    /// followed by Stat and then the S2 elements. appendFunc splices segments in, while consFunc
    /// adds single items.
    /// </summary>
    public Flowable BuildRewriteResult(Environment env, Globals globals)
    {
        return env.lookupVariable(SpecialFormSymbols.SeqSymbol).apply(
            env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(
                env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.consFunc, Compound.nil)), 
                    null, globals).cross(Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);

    }

    /// <summary>
    /// Matcher for closure 2. Same shape as MatchExpression, but the element test is a type check
    /// and there is no nested argument matching.
    /// </summary>
    public Flowable MatchWithEmptyFrame(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;

        return MatchSegmentsFrom(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same split search as MatchSegments, resuming through label 10, with the element tested by
    /// MatchPart.
    /// </summary>
    public Flowable MatchSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame origcframe = cframe;
        Flowable nextresult = null;

        SegmentAtom vatom = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, vatom));

        for(; !(exp == Compound.nil); 
            exp = exp.cdr, vatom.setEnd(exp))
        {
            nextresult = MatchPart(exp, cframe, env, globals);
            
            if(!(nextresult == KStream.theEmptyStream))
            {
                return nextresult.interleave(
                    new GenericPromise(this, 10,exp,iseg,origcframe,env,globals));
            }
        }
        return MatchPart(exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds Stat when the head is a NetVardeclContainer and filters it with the ApplyPartRule
    /// guard. Label 9 then binds the rest as S2.
    /// </summary>
    public Flowable MatchPart(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(!(exp == Compound.nil))
        {

            return CheckPartResult(BindPartHead(exp.car, cframe, env, globals), env, globals).flatmap(
                new GenericInternalFunction(this, 9,exp.cdr,env,globals));
        }
        else
            return KStream.theEmptyStream;     
    }

    public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindTailSegment(exp, exp, cframe, env, globals);

    }

    public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S2Symbol, 
            new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// Same filtering as CheckMatchResult, using the ApplyPartRule guard and continuation label 8.
    /// </summary>
    public Flowable CheckPartResult(Flowable matchresult, Environment env, Globals globals)
    {
        if(matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        else
        {
            Flowable nextresult = null;
            nextresult = ApplyPartRule(env.adjoin((Frame)matchresult), globals);

            if(nextresult == KStream.theEmptyStream)
                nextresult = KStream.theEmptyStream;
            else if(nextresult.isSingletonStream())
                if(!(nextresult == Globals.FALSE))
                    nextresult = matchresult;
                else
                    nextresult = KStream.theEmptyStream;
            else
                nextresult = 
                    nextresult.flatmap(
                        new GenericInternalFunction(
                            this, 8, matchresult));
            return nextresult;
        }
    }

    /// <summary>
    /// Guard chain from ifmethod 4318: inside a function, current method non-nil, local count under
    /// DefaultLimit, then IsDeclarationIn(Stat OfVarUsedIn S1).
    /// </summary>
    public Flowable ApplyPartRule(Environment env, Globals globals)
    {
        return env.lookupVariable(SpecialFormSymbols.InsideFunctionEnv)
            .flatmap((InternalFunction)new ifinternalfunction(4318, 4317, this, env, globals));
    }

    /// <summary>
    /// AMHelper.isType decides the match. An element that fails returns the empty stream instead of
    /// a frame.
    /// </summary>
    public Flowable BindPartHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if(((AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))))
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.StatSymbol, exp));
        else
            return KStream.theEmptyStream;
        return cframe;
    }

    /// <summary>
    /// Expander for closure 2. Eval is applied to the quoted FoundVarName symbol and the
    /// SearchDeclAndRefEnv value, and that result goes with S1 to QualifyVarRef. Seq then receives
    /// QualifyVarRef's result followed by Stat and the S2 elements. No profiling steps run here.
    /// </summary>
    public Flowable ExpandTemplate(Environment env, Globals globals)
    {
        return env.lookupVariable(SpecialFormSymbols.SeqSymbol).apply(
            env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(
                env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(
            ((Sexp)new QuotedAtom(SpecialFormSymbols.FoundVarNameSymbol)).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Compound.consFunc, Compound.nil)), 
                null, globals).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.consFunc, Compound.nil)), 
                    null, globals).cross(Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);

    }

    /// <summary>
    /// Matcher for closure 1. Same split and type check as MatchWithEmptyFrame, but the tail is
    /// bound as S4 and the guard goes through Bag.
    /// </summary>
    public Flowable MatchTemplate(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;

        return MatchTemplateSegments(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same split search, resuming through label 6.
    /// </summary>
    public Flowable MatchTemplateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame origcframe = cframe;
        Flowable nextresult = null;

        SegmentAtom vatom = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, vatom));

        for(; !(exp == Compound.nil); 
            exp = exp.cdr, vatom.setEnd(exp))
        {
            nextresult = MatchTemplatePart(exp, cframe, env, globals);
            
            if(!(nextresult == KStream.theEmptyStream))
            {
                return nextresult.interleave(
                    new GenericPromise(this, 6,exp,iseg,origcframe,env,globals));
            }
        }
        return MatchTemplatePart(exp, cframe, env, globals);
    }

    public Flowable MatchTemplatePart(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(!(exp == Compound.nil))
        {

            return CheckTemplateResult(BindTemplateHead(exp.car, cframe, env, globals), env, globals).flatmap(
                new GenericInternalFunction(this, 5,exp.cdr,env,globals));
        }
        else
            return KStream.theEmptyStream;     
    }

    public Flowable MatchTemplateTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindTemplateTail(exp, exp, cframe, env, globals);

    }

    /// <summary>
    /// Binds S4 to the cells after the element bound as Stat.
    /// </summary>
    public Flowable BindTemplateTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S4Symbol, 
            new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// Same filtering as CheckMatchResult, using ApplyTemplateRule and continuation label 4.
    /// </summary>
    public Flowable CheckTemplateResult(Flowable matchresult, Environment env, Globals globals)
    {
        if(matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        else
        {
            Flowable nextresult = null;
            nextresult = ApplyTemplateRule(env.adjoin((Frame)matchresult), globals);

            if(nextresult == KStream.theEmptyStream)
                nextresult = KStream.theEmptyStream;
            else if(nextresult.isSingletonStream())
                if(!(nextresult == Globals.FALSE))
                    nextresult = matchresult;
                else
                    nextresult = KStream.theEmptyStream;
            else
                nextresult = 
                    nextresult.flatmap(
                        new GenericInternalFunction(
                            this, 4, matchresult));
            return nextresult;
        }
    }

    /// <summary>
    /// Calls IsDeclarationIn with Stat, the OfVarUsedIn marker, and the result of Bag applied to
    /// the S1 elements spliced in by appendFunc. Unlike ApplyPartRule, it has no InsideFunctionEnv
    /// or method checks.
    /// </summary>
    public Flowable ApplyTemplateRule(Environment env, Globals globals)
    {
        return env.lookupVariable(SpecialFormSymbols.IsDeclarationInSymbol).apply(
            env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BagSymbol).apply(
                env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))
                    , null, globals);

    }

    public Flowable BindTemplateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if(((AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))))
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.StatSymbol, exp));
        else
            return KStream.theEmptyStream;
        return cframe;
    }

    /// <summary>
    /// Expander for closure 1. It takes the value from RunTemplateSteps, qualifies it with S1
    /// through QualifyVarRef, and calls Case with that result followed by Stat and the S4 elements.
    /// </summary>
    public Flowable ExpandWithTemplate(Environment env, Globals globals)
    {
        return env.lookupVariable(SpecialFormSymbols.CaseSymbol).apply(
            env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(
                RunTemplateSteps(env, globals).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.consFunc, Compound.nil)), 
                    null, globals).cross(Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S4Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);

    }

    /// <summary>
    /// Evaluates FoundVarName between a profiling start step and a finish step, then returns the
    /// value stored as Result. Each stage ends in forceAllSolutions, which runs its chain right
    /// there, so the start step comes before the evaluation and the finish step after it.
    /// </summary>
    public Flowable RunTemplateSteps(Environment env, Globals globals)
    {

        // Start step. When the chain from IsProfilingEnv and IsProfilingEnvironmentsEnv reaches
        // 4306, StartBlock is sent to the profiler; otherwise the chain ends in FALSE or TRUE and
        // nothing is sent.
        env.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
            .flatmap((InternalFunction)new ifinternalfunction(4304, 4303, this, env, globals))
            .flatmap((InternalFunction)new ifinternalfunction(4306, 4305, this, env, globals))
            .forceAllSolutions();

        ((Sexp)env.defineVariable( SpecialFormSymbols.ResultSymbol, 
            env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(((Sexp)new QuotedAtom(SpecialFormSymbols.FoundVarNameSymbol)).cross(Compound.consFunc, 
                env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Compound.consFunc, 
                    Compound.nil)), null, globals))).forceAllSolutions();

        // Result is now defined in env, the environment adjoined from the match frame. This finish
        // step mirrors the start step using 4308/4310 and FinishBlock.
        env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap((InternalFunction)new ifinternalfunction(4308, 4307, this, env, globals))
            .flatmap((InternalFunction)new ifinternalfunction(4310, 4309, this, env, globals)).forceAllSolutions();

        // Reads back the value defined above.
        return env.lookupVariable(SpecialFormSymbols.ResultSymbol);
    }

    /// <summary>
    /// Matcher for closure 0. Matching works as in MatchTemplate, but with its own continuation
    /// labels 0 to 2.
    /// </summary>
    public Flowable MatchPattern(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;

        return MatchPatternSegments(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same split search, resuming through label 2.
    /// </summary>
    public Flowable MatchPatternSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame origcframe = cframe;
        Flowable nextresult = null;

        SegmentAtom vatom = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, vatom));

        for(; !(exp == Compound.nil); 
            exp = exp.cdr, vatom.setEnd(exp))
        {
            nextresult = MatchPatternPart(exp, cframe, env, globals);
            
            if(!(nextresult == KStream.theEmptyStream))
            {
                return nextresult.interleave(
                    new GenericPromise(this, 2,exp,iseg,origcframe,env,globals));
            }
        }
        return MatchPatternPart(exp, cframe, env, globals);
    }

    public Flowable MatchPatternPart(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(!(exp == Compound.nil))
        {

            return CheckPatternResult(BindPatternHead(exp.car, cframe, env, globals), env, globals).flatmap(
                new GenericInternalFunction(this, 1,exp.cdr,env,globals));
        }
        else
            return KStream.theEmptyStream;     
    }

    public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindPatternTail(exp, exp, cframe, env, globals);

    }

    public Flowable BindPatternTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S4Symbol, 
            new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// Same filtering as CheckMatchResult, using ApplyPatternRule and continuation label 0.
    /// </summary>
    public Flowable CheckPatternResult(Flowable matchresult, Environment env, Globals globals)
    {
        if(matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        else
        {
            Flowable nextresult = null;
            nextresult = ApplyPatternRule(env.adjoin((Frame)matchresult), globals);

            if(nextresult == KStream.theEmptyStream)
                nextresult = KStream.theEmptyStream;
            else if(nextresult.isSingletonStream())
                if(!(nextresult == Globals.FALSE))
                    nextresult = matchresult;
                else
                    nextresult = KStream.theEmptyStream;
            else
                nextresult = 
                    nextresult.flatmap(
                        new GenericInternalFunction(
                            this, 0, matchresult));
            return nextresult;
        }
    }

    /// <summary>
    /// Builds the same IsDeclarationIn call as ApplyTemplateRule.
    /// </summary>
    public Flowable ApplyPatternRule(Environment env, Globals globals)
    {
        return env.lookupVariable(SpecialFormSymbols.IsDeclarationInSymbol).apply(
            env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BagSymbol).apply(
                env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))
                    , null, globals);

    }

    public Flowable BindPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if(((AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))))
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.StatSymbol, exp));
        else
            return KStream.theEmptyStream;
        return cframe;
    }

    /// <summary>
    /// Expander for closure 0. Like ExpandWithTemplate, but it calls Switch and takes its value
    /// from RunPatternSteps.
    /// </summary>
    public Flowable ExpandPattern(Environment env, Globals globals)
    {
        return env.lookupVariable(SpecialFormSymbols.SwitchSymbol).apply(
            env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(
                RunPatternSteps(env, globals).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.consFunc, Compound.nil)), 
                    null, globals).cross(Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S4Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);

    }

    /// <summary>
    /// Same three stages as RunTemplateSteps, using ifmethod labels 4295 to 4302.
    /// </summary>
    public Flowable RunPatternSteps(Environment env, Globals globals)
    {
        env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap((InternalFunction)new ifinternalfunction(4296, 4295, this, env, globals))
            .flatmap((InternalFunction)new ifinternalfunction(4298, 4297, this, env, globals)).forceAllSolutions();

        ((Sexp)env.defineVariable( SpecialFormSymbols.ResultSymbol, 
            env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(((Sexp)new QuotedAtom(SpecialFormSymbols.FoundVarNameSymbol)).cross(Compound.consFunc, 
                env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Compound.consFunc, 
                    Compound.nil)), null, globals))).forceAllSolutions();

        env.lookupVariable(SpecialFormSymbols.IsProfilingEnv).flatmap((InternalFunction)new ifinternalfunction(4300, 4299, this, env, globals))
            .flatmap((InternalFunction)new ifinternalfunction(4302, 4301, this, env, globals)).forceAllSolutions();

        return env.lookupVariable(SpecialFormSymbols.ResultSymbol);
    }

    /// <summary>
    /// Continuation entry for GenericInternalFunction and GenericPromise. state holds the extra
    /// constructor arguments in order after the label, and arg is the value being mapped, which is
    /// a frame for the binder labels. Labels group into guard filters (0, 4, 8, 12), binders (1, 5,
    /// 9, 13, 14, 16, 17), resumed split searches (2, 6, 10, 15, 18) and per-frame expansions for
    /// CallX calls (3, 7, 11, 19).
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable result = null;

        switch (label)
        {
            // Guard filter: passes on the captured frame for a non-FALSE value and drops it for
            // FALSE.
            case 0:

                if (!(arg == Globals.FALSE))
                    result = (Flowable)state[0];
                else
                    return KStream.theEmptyStream;

                break;

            case 1:

                result = MatchPatternTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                break;

            // Resumes the split search one cell past the split that matched, using the original
            // frame so S1 is bound only once.
            case 2:

                result = MatchPatternSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

                break;

            // Expands one frame for the CallX path of apply. state[0] is globals, and env is this
            // closure's environment.
            case 3:

                // InternalFunction.addjoinresult is a static field. The adjoined environment is
                // stored there and read back on the next line, and each expansion overwrites it.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExpandPattern(InternalFunction.addjoinresult, (Globals)state[0]);

                break;

            case 4:

                if (!(arg == Globals.FALSE))
                    result = (Flowable)state[0];
                else
                    return KStream.theEmptyStream;

                break;

            case 5:

                result = MatchTemplateTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                break;

            case 6:

                result = MatchTemplateSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

                break;

            case 7:

                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExpandWithTemplate(InternalFunction.addjoinresult, (Globals)state[0]);

                break;

            case 8:

                if (!(arg == Globals.FALSE))
                    result = (Flowable)state[0];
                else
                    return KStream.theEmptyStream;

                break;

            case 9:

                result = MatchTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                break;

            case 10:

                result = MatchSegmentsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

                break;

            case 11:

                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExpandTemplate(InternalFunction.addjoinresult, (Globals)state[0]);

                break;

            case 12:

                if (!(arg == Globals.FALSE))
                    result = (Flowable)state[0];
                else
                    return KStream.theEmptyStream;

                break;

            case 13:

                result = MatchOperator((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                break;

            case 14:

                result = BindArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                break;

            case 15:

                result = MatchArgumentSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

                break;

            case 16:

                result = BindElement((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                break;

            case 17:

                result = BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                break;

            case 18:

                result = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

                break;

            case 19:

                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildRewriteResult(InternalFunction.addjoinresult, (Globals)state[0]);

                break;
        }

        return result;
    }


    /// <summary>
    /// Chooses which matcher and expander apply runs; the switch in apply handles 0 to 3.
    /// </summary>
    private int closureid = 0;

    /// <summary>
    /// globals is not used here, and env goes to ClosureAtom.
    /// </summary>
    public PatternClosure(int cid, Environment env, Globals globals)
        : base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// Runs the rule on args. When exp is CallXOperatorSymbol, every matching frame is expanded
    /// lazily through call; otherwise only the first frame is expanded. For a closureid outside 0
    /// to 3, resulttmp stays null, so null is returned.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result = null;
        Flowable resulttmp = null;

        switch (closureid)
        {
            case 0:

                resulttmp = MatchPattern(args, env, globals);

                // The empty-stream check comes first, so getHead is only called on a stream that
                // has a frame.
                if (!(resulttmp == KStream.theEmptyStream))
                    if (!(exp == SpecialFormSymbols.CallXOperatorSymbol))
                        result = ExpandPattern(env.adjoin((Frame)resulttmp.getHead()), globals);
                    else
                        result = resulttmp.flatmap(new GenericInternalFunction(this, 3, globals));

                break;

            case 1:

                resulttmp = MatchTemplate(args, env, globals);

                if (!(resulttmp == KStream.theEmptyStream))
                    if (!(exp == SpecialFormSymbols.CallXOperatorSymbol))
                        result = ExpandWithTemplate(env.adjoin((Frame)resulttmp.getHead()), globals);
                    else
                        result = resulttmp.flatmap(new GenericInternalFunction(this, 7, globals));

                break;

            case 2:

                resulttmp = MatchWithEmptyFrame(args, env, globals);

                if (!(resulttmp == KStream.theEmptyStream))
                    if (!(exp == SpecialFormSymbols.CallXOperatorSymbol))
                        result = ExpandTemplate(env.adjoin((Frame)resulttmp.getHead()), globals);
                    else
                        result = resulttmp.flatmap(new GenericInternalFunction(this, 11, globals));

                break;

            case 3:

                resulttmp = MatchExpression(args, env, globals);

                if (!(resulttmp == KStream.theEmptyStream))
                    if (!(exp == SpecialFormSymbols.CallXOperatorSymbol))
                        result = BuildRewriteResult(env.adjoin((Frame)resulttmp.getHead()), globals);
                    else
                        result = resulttmp.flatmap(new GenericInternalFunction(this, 19, globals));

                break;
        }

        // Handles no match. CallX callers get the empty stream and a symbol exp is returned
        // unchanged. Anything else raises UnknownErrorException with exp's text, or "Out of the
        // language" when exp is null.
        if (resulttmp == KStream.theEmptyStream)
            if (exp == SpecialFormSymbols.CallXOperatorSymbol)
                result = KStream.theEmptyStream;
            else if (exp is SymbolAtom)
                result = exp;
            else
                throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

        return result;
    }
}
#pragma warning restore 162, 219, 168 
}
