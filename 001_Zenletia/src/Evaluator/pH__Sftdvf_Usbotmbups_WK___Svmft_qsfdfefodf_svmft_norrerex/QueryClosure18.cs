/*
 * Rewrites an argument list by finding one element whose head is the ConditionalSymbol (or a typed
 * expression wrapping it) and rebuilding the list around that element. The closure id picks one of
 * four match-and-build pipelines that differ only in the operator symbol the rebuilt list is
 * finally passed to. Matching walks the list lazily: each candidate position yields frames that
 * bind the prefix, the matched head, its arguments and the remaining elements, and a promise
 * resumes the search at the next position. Continuations are GenericInternalFunction and
 * GenericPromise objects carrying a label and a state array, and call routes each label back to
 * the right method. Builders read the bindings from the closure's env adjoined with one match
 * frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
/// <summary>
/// The pipeline is fixed per instance by closureid, and env, handed to the base ClosureAtom, is the
/// environment that both matching and building extend.
/// </summary>
public class QueryClosure18 : ClosureAtom
{
    /// <summary>
    /// Selects the pipeline in apply: 0 uses exprstara and PreDecrementSymbol, 1 uses exprplus and
    /// CastSymbol, 2 uses expr and DotSymbol, 3 uses exprstar and PostIncrementSymbol.
    /// </summary>
    private int closureid = 0;

    /// <summary>
    /// globals is not kept; every apply call receives its own Globals and threads it through both
    /// matching and building.
    /// </summary>
    public QueryClosure18(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// When exp is the CallXOperatorSymbol the result is a stream built from every match; for any
    /// other exp only the first match is built, and a failed match falls through to the checks
    /// after the switch.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable retnval = null;
        Flowable res = null;
        switch (closureid)
        {
            case 3:
                res = exprstar(args,env,globals);
                // res is compared by reference with the single shared empty-stream instance, so
                // any other stream, even a lazy one, counts as a match.
                if (res != KStream.theEmptyStream)
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        retnval = exprstarBuild(env.adjoin((Frame)res.getHead()),globals);
                    else
                        retnval = res.flatmap(new GenericInternalFunction(this,11,new object[] { globals }));

                break;
            // Same shape as case 3, with expr, exprBuild and label 8.
            case 2:
                res = expr(args,env,globals);
                if (res != KStream.theEmptyStream)
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        retnval = exprBuild(env.adjoin((Frame)res.getHead()),globals);
                    else
                        retnval = res.flatmap(new GenericInternalFunction(this,8,new object[] { globals }));

                break;
            // Same shape as case 3, with exprplus, exprplusBuild and label 5.
            case 1:
                res = exprplus(args,env,globals);
                if (res != KStream.theEmptyStream)
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        retnval = exprplusBuild(env.adjoin((Frame)res.getHead()),globals);
                    else
                        retnval = res.flatmap(new GenericInternalFunction(this,5,new object[] { globals }));

                break;
            // Same shape as case 3, with exprstara, exprstaraBuild and label 2.
            case 0:
                res = exprstara(args,env,globals);
                if (res != KStream.theEmptyStream)
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        retnval = exprstaraBuild(env.adjoin((Frame)res.getHead()),globals);
                    else
                        retnval = res.flatmap(new GenericInternalFunction(this,2,new object[] { globals }));

                break;
        }
        // With no match, a CallX exp gets the empty stream, a SymbolAtom exp is returned
        // unchanged, and anything else raises UnknownErrorException whose message is exp's text,
        // or a fixed string when exp is null.
        if (res == KStream.theEmptyStream)
            if (exp == OperatorSymbols.CallXOperatorSymbol)
                retnval = KStream.theEmptyStream;
            else if (exp is SymbolAtom)
                retnval = exp;
            else
                throw new UnknownErrorException((exp!=null ) ? exp.ToString():"Out of the language");

        return retnval;
    }

    /// <summary>
    /// Starts the search at the head of exp with an empty frame, so exp serves both as the list to
    /// scan and as the start of the prefix segment.
    /// </summary>
    public Flowable exprstar(Compound exp, Environment env, Globals globals)
    {
        Frame tempFrame = PairFrame.nil;
        return exprstarSegments(exp,exp,tempFrame,env,globals);
    }

    /// <summary>
    /// Tries each position of exp in turn and returns as soon as one position yields a match,
    /// interleaving those results with a promise (label 10) that restarts the search at exp.cdr.
    /// The promise carries tempFrame, the frame before Slot1 was added, so the restarted search
    /// binds a fresh prefix instead of stacking a second Slot1. Example: for (a b c), a match at b
    /// gives Slot1 = (a); if c later matches through the promise, Slot1 = (a b).
    /// </summary>
    public Flowable exprstarSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame tempFrame = cframe;
        Flowable res = null;
        // sega is one object bound once and then moved by setEnd in the loop header, so the same
        // SegmentAtom inside cframe always ends at the position currently being tried.
        SegmentAtom sega = new SegmentAtom(iseg, exp);
        cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,sega));
        for (; exp != Compound.nil; exp=exp.cdr, sega.setEnd(exp))
        {
            if ((res = exprstarElements(exp,cframe,env,globals)) !=
                    KStream.theEmptyStream)
                return res.interleave(
                    new GenericPromise(this, 10, new object[] { exp, iseg, tempFrame, env, globals }) );
        }
        // Reached only when no position matched; exp is nil here, so this returns the empty
        // stream.
        return exprstarElements(exp,cframe,env,globals);
    }

    /// <summary>
    /// Matches the element at the current position, then for each frame that match yields, label 9
    /// binds the elements after it as Slot2.
    /// </summary>
    public Flowable exprstarElements(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
    {
        if (exp != Compound.nil)
            return exprstarItem(exp.car,cframe,env,globals).flatmap(
                new GenericInternalFunction(this,9,new object[] { exp.cdr, env, globals }) );
        else
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Called through label 9 with the frame produced by the matched element; exp is the part of
    /// the outer list after that element.
    /// </summary>
    public Flowable exprstarRest(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
    {
        return exprstarBindRest(exp,exp,cframe,env,globals);
    }

    /// <summary>
    /// Slot2 covers everything from exp to the end of the list, and the extended frame itself is
    /// returned as the result.
    /// </summary>
    public Flowable exprstarBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// A null result from WfeHelper.wfeCheckExpression rejects the element; any other result is
    /// cast to Compound and checked for the conditional head.
    /// </summary>
    public Flowable exprstarItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeCheckExpression(exp);
        return (exp != null) ? exprstarOperator((Compound)exp,cframe,env,globals):
                 KStream.theEmptyStream;
    }

    /// <summary>
    /// Accepts the element only if its head equals ConditionalSymbol or is a typed expression whose
    /// underlying expression equals it; an empty compound or any other head gives the empty stream.
    /// The head is bound to FunctionTwoSymbol as written, typed wrapper included, so the builder
    /// applies that exact value.
    /// </summary>
    public Flowable exprstarOperator(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol) &&
                (!exp.car.typedExpressionp() ||
                 !exp.car.getExpression().
                 equalp(OperatorSymbols.ConditionalSymbol)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,
                                        (Flowable)exp.car));
            exp = exp.cdr;
        }
        else
            return KStream.theEmptyStream;
        return exprstarBindTail(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// Slot3 takes the arguments that follow the matched head, from exp to the end of that inner
    /// list, and the extended frame is the element's match.
    /// </summary>
    public Flowable exprstarBindTail(Compound exp, Compound iseg, Frame cframe,
                                         Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
                                               new SegmentAtom(exp,Compound.nil)));
    }

    /// <summary>
    /// Rebuilds the list from one match: the Slot3 arguments are gathered into a list and given to
    /// the FunctionTwo value, that result is wrapped in a one-element list for the ParenSymbol
    /// value, and the Paren result is consed onto the Slot2 remainder and appended after the Slot1
    /// prefix. The PostIncrementSymbol value is then applied to the whole list. Example: for (a (C
    /// x y) d) with C matching, the list handed over is a, then Paren applied to (C applied to (x
    /// y)), then d.
    /// </summary>
    public Flowable exprstarBuild(Environment env, Globals globals)
    {
        return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(
            env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
                Compound.appendFunc,
                env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
                    env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
                        env.lookupVariable(OperatorSymbols.Slot3Symbol).
                        cross(Compound.appendFunc, Compound.nil),
                        null,globals).cross(Compound.consFunc,Compound.nil),
                        null, globals).cross(Compound.consFunc,
                            env.lookupVariable(OperatorSymbols.Slot2Symbol).
                            cross(Compound.appendFunc,
                                Compound.nil))),
            null, globals);
 
    }

    /// <summary>
    /// Same pipeline as exprstar, with rest label 6, promise label 7 and exprBuild as the builder.
    /// </summary>
    public Flowable expr(Compound exp, Environment env, Globals globals)
    {
        Frame tempFrame = PairFrame.nil;
        return exprSegments(exp,exp,tempFrame,env,globals);
    }

    /// <summary>
    /// Mirrors exprstarSegments; the promise uses label 7 so call resumes here rather than in
    /// another pipeline.
    /// </summary>
    public Flowable exprSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame tempFrame = cframe;
        Flowable res = null;
        SegmentAtom sega = new SegmentAtom(iseg, exp);
        cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,sega));
        for (; exp != Compound.nil; exp=exp.cdr, sega.setEnd(exp))
        {
            if ((res = exprElements(exp,cframe,env,globals)) !=
                    KStream.theEmptyStream)
                return res.interleave(
                    new GenericPromise(this, 7, new object[] { exp, iseg, tempFrame, env, globals }) );
        }
        return exprElements(exp,cframe,env,globals);
    }

    /// <summary>
    /// Label 6 sends each element frame to exprRest to bind Slot2.
    /// </summary>
    public Flowable exprElements(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
    {
        if (exp != Compound.nil)
            return exprItem(exp.car,cframe,env,globals).flatmap(
                new GenericInternalFunction(this,6,new object[] { exp.cdr, env, globals }) );
        else
            return KStream.theEmptyStream;
    }

    public Flowable exprRest(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
    {
        return exprBindRest(exp,exp,cframe,env,globals);
    }

    public Flowable exprBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable exprItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeCheckExpression(exp);
        return (exp != null) ? exprOperator((Compound)exp,cframe,env,globals):
                 KStream.theEmptyStream;
    }

    /// <summary>
    /// Uses the same conditional-head test as exprstarOperator, binding FunctionTwoSymbol and then
    /// Slot3.
    /// </summary>
    public Flowable exprOperator(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol) &&
                (!exp.car.typedExpressionp() ||
                 !exp.car.getExpression().
                 equalp(OperatorSymbols.ConditionalSymbol)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,
                                        (Flowable)exp.car));
            exp = exp.cdr;
        }
        else
            return KStream.theEmptyStream;
        return exprBindTail(exp,exp,cframe,env,globals);
    }
    public Flowable exprBindTail(Compound exp, Compound iseg, Frame cframe,
                                         Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
                                               new SegmentAtom(exp,Compound.nil)));
    }

    /// <summary>
    /// Same construction as exprstarBuild, but the outer operator is the DotSymbol value.
    /// </summary>
    public Flowable exprBuild(Environment env, Globals globals)
    {
        return env.lookupVariable(OperatorSymbols.DotSymbol).apply(
            env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
                Compound.appendFunc,
                env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
                    env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
                        env.lookupVariable(OperatorSymbols.Slot3Symbol).
                        cross(Compound.appendFunc, Compound.nil),
                        null, globals).cross(Compound.consFunc,Compound.nil),
                        null, globals).cross(Compound.consFunc,
                            env.lookupVariable(OperatorSymbols.Slot2Symbol).
                            cross(Compound.appendFunc,
                                Compound.nil))),
            null, globals);
 
    }

    /// <summary>
    /// Same pipeline as exprstar, with rest label 3, promise label 4 and exprplusBuild as the
    /// builder.
    /// </summary>
    public Flowable exprplus(Compound exp, Environment env, Globals globals)
    {
        Frame tempFrame = PairFrame.nil;
        return exprplusSegments(exp,exp,tempFrame,env,globals);
    }

    /// <summary>
    /// Mirrors exprstarSegments; label 4 brings the resumed search back into this method.
    /// </summary>
    public Flowable exprplusSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame tempFrame = cframe;
        Flowable res = null;
        SegmentAtom sega = new SegmentAtom(iseg, exp);
        cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,sega));
        for (; exp != Compound.nil; exp=exp.cdr, sega.setEnd(exp))
        {
            if ((res = exprplusElements(exp,cframe,env,globals)) !=
                    KStream.theEmptyStream)
                return res.interleave(
                    new GenericPromise(this, 4, new object[] { exp, iseg, tempFrame, env, globals }) );
        }
        return exprplusElements(exp,cframe,env,globals);
    }

    /// <summary>
    /// Label 3 sends each element frame to exprplusRest to bind Slot2.
    /// </summary>
    public Flowable exprplusElements(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
    {
        if (exp != Compound.nil)
            return exprplusItem(exp.car,cframe,env,globals).flatmap(
                new GenericInternalFunction(this,3,new object[] { exp.cdr, env, globals }) );
        else
            return KStream.theEmptyStream;
    }

    public Flowable exprplusRest(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
    {
        return exprplusBindRest(exp,exp,cframe,env,globals);
    }

    public Flowable exprplusBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable exprplusItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeCheckExpression(exp);
        return (exp != null) ? exprplusOperator((Compound)exp,cframe,env,globals):
                 KStream.theEmptyStream;
    }

    /// <summary>
    /// Uses the same conditional-head test as exprstarOperator.
    /// </summary>
    public Flowable exprplusOperator(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol) &&
                (!exp.car.typedExpressionp() ||
                 !exp.car.getExpression().
                 equalp(OperatorSymbols.ConditionalSymbol)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,
                                        (Flowable)exp.car));
            exp = exp.cdr;
        }
        else
            return KStream.theEmptyStream;
        return exprplusBindTail(exp,exp,cframe,env,globals);
    }
    public Flowable exprplusBindTail(Compound exp, Compound iseg, Frame cframe,
                                         Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
                                               new SegmentAtom(exp,Compound.nil)));
    }

    /// <summary>
    /// Same construction as exprstarBuild, but the outer operator is the CastSymbol value.
    /// </summary>
    public Flowable exprplusBuild(Environment env, Globals globals)
    {
        return env.lookupVariable(OperatorSymbols.CastSymbol).apply(
            env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
                Compound.appendFunc,
                env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
                    env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
                        env.lookupVariable(OperatorSymbols.Slot3Symbol).
                        cross(Compound.appendFunc, Compound.nil),
                        null, globals).cross(Compound.consFunc,Compound.nil),
                        null, globals).cross(Compound.consFunc,
                            env.lookupVariable(OperatorSymbols.Slot2Symbol).
                            cross(Compound.appendFunc,
                                Compound.nil))),
            null, globals);
 
    }

    /// <summary>
    /// Same pipeline as exprstar, with rest label 0, promise label 1 and exprstaraBuild as the
    /// builder.
    /// </summary>
    public Flowable exprstara(Compound exp, Environment env, Globals globals)
    {
        Frame tempFrame = PairFrame.nil;
        return exprstaraSegments(exp,exp,tempFrame,env,globals);
    }

    /// <summary>
    /// Mirrors exprstarSegments; label 1 brings the resumed search back into this method.
    /// </summary>
    public Flowable exprstaraSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame tempFrame = cframe;
        Flowable res = null;
        SegmentAtom sega = new SegmentAtom(iseg, exp);
        cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,sega));
        for (; exp != Compound.nil; exp=exp.cdr, sega.setEnd(exp))
        {
            if ((res = exprstaraElements(exp,cframe,env,globals)) !=
                    KStream.theEmptyStream)
                return res.interleave(
                    new GenericPromise(this, 1, new object[] { exp, iseg, tempFrame, env, globals }) );
        }
        return exprstaraElements(exp,cframe,env,globals);
    }

    /// <summary>
    /// Label 0 sends each element frame to exprstaraRest to bind Slot2.
    /// </summary>
    public Flowable exprstaraElements(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
    {
        if (exp != Compound.nil)
            return exprstaraItem(exp.car,cframe,env,globals).flatmap(
                new GenericInternalFunction(this,0,new object[] { exp.cdr, env, globals }) );
        else
            return KStream.theEmptyStream;
    }

    public Flowable exprstaraRest(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
    {
        return exprstaraBindRest(exp,exp,cframe,env,globals);
    }

    public Flowable exprstaraBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable exprstaraItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeCheckExpression(exp);
        return (exp != null) ? exprstaraOperator((Compound)exp,cframe,env,globals):
                 KStream.theEmptyStream;
    }

    /// <summary>
    /// Uses the same conditional-head test as exprstarOperator.
    /// </summary>
    public Flowable exprstaraOperator(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol) &&
                (!exp.car.typedExpressionp() ||
                 !exp.car.getExpression().
                 equalp(OperatorSymbols.ConditionalSymbol)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,
                                        (Flowable)exp.car));
            exp = exp.cdr;
        }
        else
            return KStream.theEmptyStream;
        return exprstaraBindTail(exp,exp,cframe,env,globals);
    }
    public Flowable exprstaraBindTail(Compound exp, Compound iseg, Frame cframe,
                                         Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,
                                               new SegmentAtom(exp,Compound.nil)));
    }

    /// <summary>
    /// Same construction as exprstarBuild, but the outer operator is the PreDecrementSymbol value.
    /// </summary>
    public Flowable exprstaraBuild(Environment env, Globals globals)
    {
        return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(
            env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
                Compound.appendFunc,
                env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
                    env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(
                        env.lookupVariable(OperatorSymbols.Slot3Symbol).
                        cross(Compound.appendFunc, Compound.nil),
                        null, globals).cross(Compound.consFunc,Compound.nil),
                        null, globals).cross(Compound.consFunc,
                            env.lookupVariable(OperatorSymbols.Slot2Symbol).
                            cross(Compound.appendFunc,
                                Compound.nil))),
            null, globals);
 
    }

    /// <summary>
    /// Resumes a continuation created in this class, in groups of three labels per pipeline. The
    /// first label of a group binds the rest after a matched element: arg is that element's frame
    /// and state holds the remainder, env and globals. The second continues the segment search one
    /// position further from the saved list, prefix start and frame. The third builds from the head
    /// frame of arg.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable retnval = null;
        switch (label)
        {
            case 0:
                retnval = exprstaraRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                retnval = exprstaraSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 2:
                // The adjoined environment extends this closure's env, not an env from a state
                // array, and passes through the shared static InternalFunction.addjoinresult
                // before reaching the builder.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                retnval = exprstaraBuild(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 3:
                retnval = exprplusRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 4:
                retnval = exprplusSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                retnval = exprplusBuild(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 6:
                retnval = exprRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7:
                retnval = exprSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 8:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                retnval = exprBuild(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 9:
                retnval = exprstarRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 10:
                retnval = exprstarSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 11:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                retnval = exprstarBuild(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
        }
        return retnval;
    }
}
}
