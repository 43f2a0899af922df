/*
 * Implements four closures that each scan an argument list for one element headed by BitAndSymbol
 * (directly or inside a typed expression), split the list around it, and rebuild the arguments for
 * another operator. The closureid given at construction picks the variant in apply: 3 Conjoin, 2
 * Assert, 1 Disjoin, 0 ConjoinAll. All four run the same chain (Loop, Step, EvaluateHead,
 * StripKeyword, BindRemainder, then Tail) and differ only in the operator symbol their Apply
 * method looks up. Each match becomes a frame binding Slot1 (elements before the match),
 * FunctionTwoSymbol (the matched head), Slot3 (the rest of that element) and Slot2 (elements after
 * it). Continuations are an integer label plus an object array of saved state, and
 * GenericInternalFunction and GenericPromise pass them back into call.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// A single closure object serves all four variants; closureid selects one in apply, and the
    /// label passed to call selects the continuation.
    /// </summary>
    public class FlowStage18 : ClosureAtom
    {

        /// <summary>
        /// Starts the list scan with an empty frame, using the whole list both as the cursor and as
        /// the start of the Slot1 prefix segment.
        /// </summary>
        public Flowable Conjoin (Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            return ConjoinLoop(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Tries each position of the list in turn as the place of the BitAndSymbol element. The
        /// first position that yields matches returns at once, with the remaining positions
        /// deferred rather than searched eagerly.
        /// </summary>
        public Flowable ConjoinLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before Slot1 is bound, so a resumed scan can build its own
            // Slot1 binding on a clean frame.
            Frame tempFrame340 = cframe;
            Flowable tempFlow456 = null;
            // The segment starts at iseg and ends at the current node, so it covers the elements
            // before the candidate position.
            SegmentAtom seg = new SegmentAtom(iseg,exp);
            // The binding holds the segment object itself, so the setEnd calls in the loop header
            // move the prefix without rebinding.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,seg));
            // Advances the cursor and stretches the prefix together; after the first pass the
            // prefix covers every element skipped so far.
            for(;(exp!= Compound.nil);exp= exp.cdr, seg.setEnd(exp)){
                // KStream.theEmptyStream is compared by reference, so an empty result must be that
                // shared instance to count as no match.
                if ((tempFlow456=ConjoinStep(exp,cframe,env,globals))!=KStream.theEmptyStream){
                    Flowable tempFlow341 = tempFlow456;
                    // Label 10 makes call resume ConjoinLoop from the cdr of the saved position;
                    // the five state slots must stay in the order call reads them.
                    int tempLabel342 = 10;
                    Object[] tempState343 = new Object[5];
                    tempState343[0] = exp;
                    tempState343[1] = iseg;
                    tempState343[2] = tempFrame340;
                    tempState343[3] = env;
                    tempState343[4] = globals;
                    // Interleaving lets matches at later positions come out alternately with those
                    // at this position instead of only after all of them.
                    return tempFlow341.interleave(new GenericPromise(this,tempLabel342,tempState343));
                }
            }
            // Reached only when the cursor is nil, so this always returns the empty stream.
            return ConjoinStep(exp,cframe,env,globals);
        }

        /// <summary>
        /// Evaluates the element at the cursor as the candidate and, for each frame it yields,
        /// binds the elements after it via label 9.
        /// </summary>
        public Flowable ConjoinStep (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil){
                // Only exp.car is examined here; the list after it goes into the saved state for
                // ConjoinTail.
                Flowable tempFlow344 = ConjoinEvaluateHead(exp.car,cframe,env,globals);
                int tempLabel345 = 9;
                Object[] tempState346 = new Object[3];
                tempState346[0] = exp.cdr;
                tempState346[1] = env;
                tempState346[2] = globals;
                // For each frame from the head match, call with label 9 passes that frame as arg
                // to ConjoinTail together with the saved tail, env and globals.
                return tempFlow344.flatmap( new GenericInternalFunction( this, tempLabel345, tempState346));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Slot2 to everything after the matched element; it is called from call with the
        /// frame produced by the head match.
        /// </summary>
        public Flowable ConjoinTail (Compound exp, Frame cframe, Environment env, Globals globals) => ConjoinTailBind(exp,exp,cframe,env,globals);

        /// <summary>
        /// SegmentAtom(exp, nil) spans from exp to the end of the list. The value of the
        /// assignment, the extended frame, is the method's Flowable result.
        /// </summary>
        public Flowable ConjoinTailBind (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// WfeHelper.wfeCheckExpression returns null to reject the element; otherwise its result is
        /// treated as a Compound and its head is checked.
        /// </summary>
        public Flowable ConjoinEvaluateHead (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ( (exp = WfeHelper.wfeCheckExpression(exp)) != null) return ConjoinStripKeyword( (Compound)exp, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts the element only if its head equals BitAndSymbol, or is a typed expression whose
        /// expression equals it. An empty element gives the empty stream.
        /// </summary>
        public Flowable ConjoinStripKeyword (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil){
                if ( !exp.car.equalp(OperatorSymbols.BitAndSymbol)){
                    // A head that is neither the bare symbol nor a typed expression wrapping it
                    // rejects the element.
                    if ( !exp.car.typedExpressionp() ||
                         !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol) )
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The head is bound as written, so a typed-expression wrapper is kept in
                // FunctionTwoSymbol.
                cframe
                    = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
                // Skips the head so only the operands remain for Slot3.
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // Passes the operands both as cursor and as segment start.
            return ConjoinBindRemainder(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds Slot3 to all operands after the head, for example (q r) for the element (&amp; q
        /// r), and returns the extended frame.
        /// </summary>
        public Flowable ConjoinBindRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe
                = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// Rebuilds the arguments and applies AddSymbol's value to them. FunctionTwo's value is
        /// applied to Slot3's elements, the Paren value is applied to a one-element list of that
        /// result, and the Paren result is consed onto Slot2. Slot1 is then appended in front. For
        /// (p (&amp; q r) s), matching at the second element, the arguments become p, then the
        /// Paren result, then s.
        /// </summary>
        public Flowable ConjoinApply (Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.AddSymbol)
                .apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
                .cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol)
                .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
                .apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
                .cross(Compound.appendFunc,Compound.nil),null,globals)
                .cross(Compound.consFunc,Compound.nil),null,globals)
                .cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol)
                .cross(Compound.appendFunc,Compound.nil))),null,globals);

        /// <summary>
        /// Same scan as Conjoin; only AssertApply's operator symbol differs.
        /// </summary>
        public Flowable Assert (Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            return AssertLoop(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same loop as ConjoinLoop, with label 7 to resume the scan.
        /// </summary>
        public Flowable AssertLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tempFrame324 = cframe;
            Flowable tempFlow414 = null;
            SegmentAtom seg = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,seg));
            for(;(exp!= Compound.nil);exp= exp.cdr, seg.setEnd(exp)){
                if ((tempFlow414=AssertStep(exp,cframe,env,globals))!=KStream.theEmptyStream){
                    Flowable tempFlow325 = tempFlow414;
                    int tempLabel326 = 7;
                    Object[] tempState327 = new Object[5];
                    tempState327[0] = exp;
                    tempState327[1] = iseg;
                    tempState327[2] = tempFrame324;
                    tempState327[3] = env;
                    tempState327[4] = globals;
                    return tempFlow325.interleave(new GenericPromise(this,tempLabel326,tempState327));
                }
            }
            return AssertStep(exp,cframe,env,globals);
        }

        /// <summary>
        /// Same as ConjoinStep, with label 6 leading to AssertTail.
        /// </summary>
        public Flowable AssertStep (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil){
                Flowable tempFlow328 = AssertEvaluateHead(exp.car,cframe,env,globals);
                int tempLabel329 = 6;
                Object[] tempState330 = new Object[3];
                tempState330[0] = exp.cdr;
                tempState330[1] = env;
                tempState330[2] = globals;
                return tempFlow328.flatmap( new GenericInternalFunction( this, tempLabel329, tempState330));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Slot2 to the elements after the match, as ConjoinTail does.
        /// </summary>
        public Flowable AssertTail (Compound exp, Frame cframe, Environment env, Globals globals) => AssertTailBind(exp,exp,cframe,env,globals);

        public Flowable AssertTailBind (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// Same check as ConjoinEvaluateHead.
        /// </summary>
        public Flowable AssertEvaluateHead (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ( (exp = WfeHelper.wfeCheckExpression(exp)) != null) return AssertStripKeyword( (Compound)exp, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same BitAndSymbol test and bindings as ConjoinStripKeyword.
        /// </summary>
        public Flowable AssertStripKeyword (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil){
                if ( !exp.car.equalp(OperatorSymbols.BitAndSymbol)){
                    if ( !exp.car.typedExpressionp() ||
                         !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol) )
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe
                    = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            return AssertBindRemainder(exp,exp,cframe,env,globals);
        }

        public Flowable AssertBindRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe
                = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// Same argument rebuilding as ConjoinApply, but the result is applied to
        /// ShiftRightSymbol's value.
        /// </summary>
        public Flowable AssertApply (Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.ShiftRightSymbol)
                .apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
                .cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol)
                .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
                .apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
                .cross(Compound.appendFunc,Compound.nil),null,globals)
                .cross(Compound.consFunc,Compound.nil),null,globals)
                .cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol)
                .cross(Compound.appendFunc,Compound.nil))),null,globals);

        /// <summary>
        /// Same scan as Conjoin; only DisjoinApply's operator symbol differs.
        /// </summary>
        public Flowable Disjoin (Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            return DisjoinLoop(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same loop as ConjoinLoop, with label 4 to resume the scan.
        /// </summary>
        public Flowable DisjoinLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tempFrame308 = cframe;
            Flowable tempFlow369 = null;
            SegmentAtom seg = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,seg));
            for(;(exp!= Compound.nil);exp= exp.cdr, seg.setEnd(exp)){
                if ((tempFlow369=DisjoinStep(exp,cframe,env,globals))!=KStream.theEmptyStream){
                    Flowable tempFlow309 = tempFlow369;
                    int tempLabel310 = 4;
                    Object[] tempState311 = new Object[5];
                    tempState311[0] = exp;
                    tempState311[1] = iseg;
                    tempState311[2] = tempFrame308;
                    tempState311[3] = env;
                    tempState311[4] = globals;
                    return tempFlow309.interleave(new GenericPromise(this,tempLabel310,tempState311));
                }
            }
            return DisjoinStep(exp,cframe,env,globals);
        }

        /// <summary>
        /// Same as ConjoinStep, with label 3 leading to DisjoinTail.
        /// </summary>
        public Flowable DisjoinStep (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil){
                Flowable tempFlow312 = DisjoinEvaluateHead(exp.car,cframe,env,globals);
                int tempLabel313 = 3;
                Object[] tempState314 = new Object[3];
                tempState314[0] = exp.cdr;
                tempState314[1] = env;
                tempState314[2] = globals;
                return tempFlow312.flatmap( new GenericInternalFunction( this, tempLabel313, tempState314));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable DisjoinTail (Compound exp, Frame cframe, Environment env, Globals globals) => DisjoinTailBind(exp,exp,cframe,env,globals);

        public Flowable DisjoinTailBind (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// Same check as ConjoinEvaluateHead.
        /// </summary>
        public Flowable DisjoinEvaluateHead (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ( (exp = WfeHelper.wfeCheckExpression(exp)) != null) return DisjoinStripKeyword( (Compound)exp, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same BitAndSymbol test and bindings as ConjoinStripKeyword.
        /// </summary>
        public Flowable DisjoinStripKeyword (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil){
                if ( !exp.car.equalp(OperatorSymbols.BitAndSymbol)){
                    if ( !exp.car.typedExpressionp() ||
                         !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol) )
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe
                    = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            return DisjoinBindRemainder(exp,exp,cframe,env,globals);
        }

        public Flowable DisjoinBindRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe
                = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// Same argument rebuilding as ConjoinApply, but applied to ShiftLeftSymbol's value.
        /// </summary>
        public Flowable DisjoinApply (Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.ShiftLeftSymbol)
                .apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
                .cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol)
                .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
                .apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
                .cross(Compound.appendFunc,Compound.nil),null,globals)
                .cross(Compound.consFunc,Compound.nil),null,globals)
                .cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol)
                .cross(Compound.appendFunc,Compound.nil))),null,globals);

        /// <summary>
        /// Same scan as Conjoin; only ConjoinAllApply's operator symbol differs.
        /// </summary>
        public Flowable ConjoinAll (Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            return ConjoinAllLoop(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same loop as ConjoinLoop, with label 1 to resume the scan.
        /// </summary>
        public Flowable ConjoinAllLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tempFrame292 = cframe;
            Flowable tempFlow321 = null;
            SegmentAtom seg = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,seg));
            for(;(exp!= Compound.nil);exp= exp.cdr, seg.setEnd(exp)){
                if ((tempFlow321=ConjoinAllStep(exp,cframe,env,globals))!=KStream.theEmptyStream){
                    Flowable tempFlow293 = tempFlow321;
                    int tempLabel294 = 1;
                    Object[] tempState295 = new Object[5];
                    tempState295[0] = exp;
                    tempState295[1] = iseg;
                    tempState295[2] = tempFrame292;
                    tempState295[3] = env;
                    tempState295[4] = globals;
                    return tempFlow293.interleave(new GenericPromise(this,tempLabel294,tempState295));
                }
            }
            return ConjoinAllStep(exp,cframe,env,globals);
        }

        /// <summary>
        /// Same as ConjoinStep, with label 0 leading to ConjoinAllTail.
        /// </summary>
        public Flowable ConjoinAllStep (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil){
                Flowable tempFlow296 = ConjoinAllEvaluateHead(exp.car,cframe,env,globals);
                int tempLabel297 = 0;
                Object[] tempState298 = new Object[3];
                tempState298[0] = exp.cdr;
                tempState298[1] = env;
                tempState298[2] = globals;
                return tempFlow296.flatmap( new GenericInternalFunction( this, tempLabel297, tempState298));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable ConjoinAllTail (Compound exp, Frame cframe, Environment env, Globals globals) => ConjoinAllTailBind(exp,exp,cframe,env,globals);

        public Flowable ConjoinAllTailBind (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp, Compound.nil)));

        public Flowable ConjoinAllEvaluateHead (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ( (exp = WfeHelper.wfeCheckExpression(exp)) != null) return ConjoinAllStripKeyword( (Compound)exp, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same BitAndSymbol test and bindings as ConjoinStripKeyword.
        /// </summary>
        public Flowable ConjoinAllStripKeyword (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil){
                if ( !exp.car.equalp(OperatorSymbols.BitAndSymbol)){
                    if ( !exp.car.typedExpressionp() ||
                         !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol) )
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe
                    = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            return ConjoinAllBindRemainder(exp,exp,cframe,env,globals);
        }

        public Flowable ConjoinAllBindRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe
                = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// Same argument rebuilding as ConjoinApply, but applied to IsSymbol's value.
        /// </summary>
        public Flowable ConjoinAllApply (Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.IsSymbol)
                .apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
                .cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol)
                .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
                .apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
                .cross(Compound.appendFunc,Compound.nil),null,globals)
                .cross(Compound.consFunc,Compound.nil),null,globals)
                .cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol)
                .cross(Compound.appendFunc,Compound.nil))),null,globals);

        /// <summary>
        /// Dispatches a saved continuation by label. Each variant uses three labels: Tail (arg is a
        /// frame), Loop resume (state holds position, segment start, clean frame, env, globals),
        /// and Apply (arg is a stream whose head is a frame). An unlisted label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable ret = null;

            switch (label)
            {
                case 0:
                    ret = ConjoinAllTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Resumes at the node after the saved match position; the saved clean frame lets
                // ConjoinAllLoop bind a fresh Slot1 segment.
                case 1:
                    ret = ConjoinAllLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Labels 2, 5, 8 and 11 come from apply when every match is wanted; each match
                // frame is adjoined to the closure's own env.
                case 2:
                    // The adjoined environment is stored in InternalFunction.addjoinresult before
                    // use, so that field holds the environment of the most recent match.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    ret = ConjoinAllApply(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    ret = DisjoinTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    ret = DisjoinLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    ret = DisjoinApply(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    ret = AssertTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    ret = AssertLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    ret = AssertApply(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 9:
                    ret = ConjoinTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    ret = ConjoinLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    ret = ConjoinApply(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return ret;
        }

        ///////////////////////////////////////////////
        // implementation of ClosureAtom interface

        private int closureid = 0;

        /// <summary>
        /// The env passed to the base constructor is the environment later adjoined with match
        /// frames; the globals argument is not kept.
        /// </summary>
        public FlowStage18(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args with the variant chosen by closureid and applies its rebuild. When exp is
        /// anything other than CallXOperatorSymbol, only the first match is used. When exp is
        /// CallXOperatorSymbol, every match is mapped through the Apply label.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals){
            Flowable result = null;
            Flowable formalparms_eval_result = null;

            // For a closureid outside 0 to 3, no branch runs, formalparms_eval_result stays null,
            // and null is returned.
            switch(closureid){
                case 3: formalparms_eval_result=Conjoin(args,env,globals);
                    // Apply runs only when the match stream is non-empty; an empty match is
                    // handled after the switch.
                    if (formalparms_eval_result!=KStream.theEmptyStream){
                        // getHead takes the first match frame, which comes from the earliest
                        // position that yielded a match.
                        if(exp!=OperatorSymbols.CallXOperatorSymbol) result=ConjoinApply(env.adjoin((Frame)formalparms_eval_result.getHead()),globals);
                        else result = formalparms_eval_result.flatmap(new GenericInternalFunction(this,11,new Object[]{ globals} ));
                    }
                    break;
                case 2:formalparms_eval_result=Assert(args,env,globals);
                    if (formalparms_eval_result!=KStream.theEmptyStream){
                        if(exp!=OperatorSymbols.CallXOperatorSymbol) result=AssertApply(env.adjoin((Frame)formalparms_eval_result.getHead()),globals);
                        else result = formalparms_eval_result.flatmap(new GenericInternalFunction(this,8,new Object[]{ globals} ));
                    }
                    break;
                case 1:formalparms_eval_result=Disjoin(args,env,globals);
                    if (formalparms_eval_result!=KStream.theEmptyStream){
                        if(exp!=OperatorSymbols.CallXOperatorSymbol) result=DisjoinApply(env.adjoin((Frame)formalparms_eval_result.getHead()),globals);
                        else result = formalparms_eval_result.flatmap(new GenericInternalFunction(this,5,new Object[]{ globals} ));
                    }
                    break;
                case 0:formalparms_eval_result=ConjoinAll(args,env,globals);
                    if (formalparms_eval_result!=KStream.theEmptyStream){
                        if(exp!=OperatorSymbols.CallXOperatorSymbol) result=ConjoinAllApply(env.adjoin((Frame)formalparms_eval_result.getHead()),globals);
                        else result = formalparms_eval_result.flatmap(new GenericInternalFunction(this,2,new Object[]{ globals} ));
                    }                    break;
            }
            // On no match: with CallXOperatorSymbol the result is the empty stream, with a symbol
            // it is that symbol, and otherwise an UnknownErrorException is thrown, whose message
            // is "Out of the language" when exp is null.
            if( formalparms_eval_result==KStream.theEmptyStream){
                if(exp==OperatorSymbols.CallXOperatorSymbol ) result=KStream.theEmptyStream;
                else if ( exp is SymbolAtom ) result=exp;
                else throw new UnknownErrorException((exp==null)?"Out of the language":exp.ToString());
            }
            return result;
        }
    }
}
