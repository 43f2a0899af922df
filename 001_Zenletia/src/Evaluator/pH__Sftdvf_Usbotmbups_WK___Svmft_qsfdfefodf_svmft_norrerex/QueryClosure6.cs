/*
 * Matches an argument list against a split pattern and rebuilds the list around the match. It does
 * this in four parallel pipelines, chosen by closureid in apply: 0 ends in EqualSymbol, 1 in
 * NotEqualSymbol, 2 in LessThanSymbol and 3 in GreaterThanSymbol. Each pipeline walks the list for
 * an element that passes wfeCheckExpression and is a list headed by BitOrSymbol, bare or inside a
 * typed expression, and records the pieces in a Frame: Slot1 for the cells before it, FunctionTwo
 * for that head, Slot3 for the head's arguments and Slot2 for the cells after it. The first match
 * is found eagerly, a GenericPromise resumes the scan for later ones, and the Compose methods
 * adjoin a frame to env and call the operator bound to the pipeline's symbol on the rebuilt
 * sequence. Every stream callback returns through call, whose label picks the step and whose state
 * array carries the arguments captured when the callback was made.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// Each instance serves one pipeline, fixed by the closureid given to the constructor, but all
    /// twelve callback labels route back through call. Labels 0 to 2 belong to the EqualSymbol
    /// pipeline, 3 to 5 to NotEqualSymbol, 6 to 8 to LessThanSymbol and 9 to 11 to
    /// GreaterThanSymbol. Within each group the order is: extend a frame with Slot2, resume the
    /// scan, compose a result.
    /// </summary>
    public class QueryClosure6 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point for closureid 3. It starts the scan at the head of args with an empty frame
        /// and passes exp twice, so the Slot1 segment begins at the first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // PairFrame.nil is the starting frame with no bindings. Each later binding goes
            // through addBinding, whose result the code reassigns to cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return RunSequenceFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds split points from exp onward. iseg stays fixed at the start of the whole list, so
        /// Slot1 always begins at the list's first element. It returns the first match's frames
        /// interleaved with a promise that, when forced, repeats this search from the next cell, so
        /// later split points are computed only when the stream asks for them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept before Slot1 is bound, so the resumed search binds a fresh segment of its own.
            // Without it, that search would add a second Slot1 on top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startingframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            // The segment starts empty: its start is iseg and its end is the first cell being
            // examined, which are the same cell on the first call.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Slot1 is bound once, before the loop. The loop then moves the segment's end with
            // setEnd instead of adding a new binding for each cell.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
            // The increment runs left to right: exp moves to the next cell first, then the
            // segment's end is set to that new cell, so at each test the segment runs from iseg up
            // to the cell under test. With (a b (| c d) e), the third test has exp at (| c d) and
            // the end of Slot1 on that same cell, so Slot1 covers a b.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                // Stops at the first cell whose element yields any frame. Cells that give
                // theEmptyStream are passed over without creating a promise.
                if ((ret = RunSequenceHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 10 in call re-enters RunSequenceFrom at exp.cdr with iseg and
                    // startingframe unchanged. For the list above, resuming after (| c d) tests e,
                    // then reaches the end of the list and adds nothing.
                    return (ret).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, startingframe, env, globals }));
                }
            }
            // Reached only when the loop has run off the end of the list. exp is then nil and
            // RunSequenceHead returns theEmptyStream, so a list with no matching element,
            // including an empty list, yields no frames.
            return RunSequenceHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp.car as a BitOrSymbol-headed list. For each frame that test
        /// yields, it then adds Slot2 for the cells after that element; nil gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 9 in call passes exp.cdr and the frame from the stream to
                // ExtendFrameWithSegment; env and globals ride along in the state array in that
                // order.
                return RunExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs once per frame from the head test. exp here is the part of the list after the
        /// matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return ExtendFrameWithRest(exp, exp, cframe, env, globals); }
        
        /// <summary>
        /// Binds Slot2 to the segment from exp to the end of the list and returns the extended
        /// frame itself as the stream result. For (a b (| c d) e) matched at (| c d), Slot2 covers
        /// e; when the match is the last element, Slot2 covers nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
        
        /// <summary>
        /// Applies wfeCheckExpression to the element and treats a null result as no match. A
        /// non-null result replaces the element and is cast to Compound, so that path requires it
        /// to be a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return RunTaggedExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a list whose first element either equals BitOrSymbol or is a typed expression
        /// whose inner expression equals it. Anything else, including the empty list, yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTaggedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The nested ifs test the bare form first. The typed-expression test runs only
                // when the first element is not the bare symbol, and getExpression is called only
                // once typedExpressionp holds.
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
                    if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // FunctionTwo gets the first element as written, so a typed form keeps its
                // wrapper. The Compose step later applies whatever env resolves FunctionTwo to.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                // Drops the head so that only its arguments are left for Slot3.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Passes the remaining list as both start and iseg.
            return BindTaggedRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot3 to the head's arguments up to the end of that list and returns the frame.
        /// For (| c d) Slot3 covers c d; for a list holding only the head, it covers nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTaggedRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
        
        /// <summary>
        /// Reads every piece from env, which must already have the match frame adjoined, and builds
        /// the call from the inside out. FunctionTwo's value is applied to Slot3's elements, and
        /// that result is crossed with nil by consFunc and handed to Paren's value. The Paren
        /// result is consed onto Slot2's elements, Slot1's elements are appended in front, and
        /// GreaterThan's value is applied to the whole. For (a b (| c d) e) that is GreaterThan
        /// over a b, then Paren of (| applied to c d), then e.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(OperatorSymbols.GreaterThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); }
        
        /// <summary>
        /// Entry point for closureid 2, the LessThanSymbol pipeline. It repeats RunSequence step
        /// for step, using callback labels 6, 7 and 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return RunQueryFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as RunSequenceFrom: Slot1 runs from iseg to the cell under test, the first
        /// cell that yields frames ends the loop, and any later match is left to label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept without Slot1, so the search resumed by label 7 starts from the frame this call
            // was given.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startingframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
            // exp advances before setEnd runs, which keeps the segment's end on the cell about to
            // be tested.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((ret = RunQueryHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 7 calls RunQueryFrom again at exp.cdr, with iseg and startingframe
                    // unchanged.
                    return (ret).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, startingframe, env, globals }));
                }
            }
            // exp is nil here, so this returns theEmptyStream when no cell matched.
            return RunQueryHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests exp.car and, through label 6, adds Slot2 for each frame that test yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return RunQueryExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 6 lands here with the cells after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendQueryWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindQueryRest(exp, exp, cframe, env, globals); }
        
        /// <summary>
        /// Binds Slot2 to those cells up to the end of the list and returns the frame as the
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
        
        /// <summary>
        /// A null from wfeCheckExpression means no match; otherwise the result is cast to Compound
        /// and checked for the BitOrSymbol head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return RunQueryTagged((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same head test as RunTaggedExpression: the bare BitOrSymbol or a typed expression around
        /// it, with the element kept as written in FunctionTwo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryTagged(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
                    if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Hands the head's arguments on as both start and iseg.
            return BindQueryTagged(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot3 to the arguments after the head and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryTagged(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
        
        /// <summary>
        /// Builds the same sequence as ComposeCrossProduct (Slot1, then Paren of FunctionTwo
        /// applied to Slot3, then Slot2) but passes it to the value bound to LessThanSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeQueryJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(OperatorSymbols.LessThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); }
        
        /// <summary>
        /// Entry point for closureid 1, the NotEqualSymbol pipeline, using callback labels 3, 4 and
        /// 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return RunJoinFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as RunSequenceFrom, with label 4 resuming after a match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunJoinFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept without Slot1 so the search resumed by label 4 binds its own segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startingframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
            // exp moves first, then the segment's end follows it to the cell under test.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((ret = RunJoinHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 4 resumes at exp.cdr with iseg and startingframe unchanged.
                    return (ret).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, startingframe, env, globals }));
                }
            }
            // With exp at nil, this is theEmptyStream for a list with no match.
            return RunJoinHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests exp.car and adds Slot2 through label 3 for each frame it yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunJoinHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return RunJoinExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 3 lands here with the cells after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendJoinWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindJoinRest(exp, exp, cframe, env, globals); }
        
        /// <summary>
        /// Binds Slot2 to the rest of the list and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
        
        /// <summary>
        /// A null from wfeCheckExpression means no match; a non-null result goes on as a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunJoinExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return RunJoinTagged((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same BitOrSymbol head test as the other pipelines; FunctionTwo keeps the element as
        /// written.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunJoinTagged(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
                    if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Hands the head's arguments on as both start and iseg.
            return BindJoinTagged(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot3 to the head's arguments and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinTagged(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
        
        /// <summary>
        /// Same rebuilt sequence as the other Compose methods, passed to the value bound to
        /// NotEqualSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeJoinResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(OperatorSymbols.NotEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); }
        
        /// <summary>
        /// Entry point for closureid 0, the EqualSymbol pipeline, using callback labels 0, 1 and 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelect(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return RunSelectFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as RunSequenceFrom, with label 1 resuming after a match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept without Slot1 so the search resumed by label 1 binds its own segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startingframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
            // exp moves first, then the segment's end follows it to the cell under test.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((ret = RunSelectHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 1 resumes at exp.cdr with iseg and startingframe unchanged.
                    return (ret).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, startingframe, env, globals }));
                }
            }
            // With exp at nil, this is theEmptyStream for a list with no match.
            return RunSelectHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests exp.car and adds Slot2 through label 0 for each frame it yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return RunSelectExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 0 lands here with the cells after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendSelectWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindSelectRest(exp, exp, cframe, env, globals); }
        
        /// <summary>
        /// Binds Slot2 to the rest of the list and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
        
        /// <summary>
        /// A null from wfeCheckExpression means no match; a non-null result goes on as a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return RunSelectTagged((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same BitOrSymbol head test as the other pipelines; FunctionTwo keeps the element as
        /// written.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectTagged(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
                    if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Hands the head's arguments on as both start and iseg.
            return BindSelectTagged(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot3 to the head's arguments and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectTagged(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
        
        /// <summary>
        /// Same rebuilt sequence as the other Compose methods, passed to the value bound to
        /// EqualSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeSelectProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(OperatorSymbols.EqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); }
        
        /// <summary>
        /// Single callback entry for every GenericPromise and GenericInternalFunction this class
        /// creates. For the extend labels 0, 3, 6 and 9, arg is the frame from the stream and state
        /// is the rest of the list, env and globals. For the resume labels 1, 4, 7 and 10, state is
        /// the matched cell, iseg, the starting frame, env and globals, and arg is not read. For
        /// the compose labels 2, 5, 8 and 11, state holds only globals and the frame is taken from
        /// the head of arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label)
            {
                // Extend step of the EqualSymbol pipeline, reached from the flatmap in
                // RunSelectHead.
                case 0:
                    ret = ExtendSelectWithSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resume step: state[0] is the cell that matched, so the scan restarts one cell
                // after it.
                case 1:
                    ret = RunSelectFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Compose step used when apply flatmaps over every frame.
                case 2:
                    // The adjoined environment is written through the InternalFunction type rather
                    // than to a local. Its value is therefore shared, and the next compose step of
                    // any pipeline overwrites it before reading it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret = ComposeSelectProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 3 to 5 repeat 0 to 2 for the NotEqualSymbol pipeline; this is the extend
                // step from RunJoinHead.
                case 3:
                    ret = ExtendJoinWithSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resumes the NotEqualSymbol scan one cell after the matched one.
                case 4:
                    ret = RunJoinFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Composes one frame with ComposeJoinResult through the same shared environment
                // member.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret = ComposeJoinResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 6 to 8 repeat the pattern for the LessThanSymbol pipeline; this is the
                // extend step from RunQueryHead.
                case 6:
                    ret = ExtendQueryWithSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resumes the LessThanSymbol scan one cell after the matched one.
                case 7:
                    ret = RunQueryFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Composes one frame with ComposeQueryJoin.
                case 8:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret = ComposeQueryJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 9 to 11 repeat the pattern for the GreaterThanSymbol pipeline; this is
                // the extend step from RunSequenceHead.
                case 9:
                    ret = ExtendFrameWithSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resumes the GreaterThanSymbol scan one cell after the matched one.
                case 10:
                    ret = RunSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Composes one frame with ComposeCrossProduct.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret = ComposeCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Any other label leaves ret null, and the caller receives null.
                default:
                break;
            }
            return ret;
        }
        
        /// <summary>
        /// Set once by the constructor. apply reads it to choose among pipelines 0 to 3, and any
        /// other value matches no case.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// env goes to the base constructor; cid chooses the pipeline that apply runs.
        /// </summary>
        public QueryClosure6(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid = cid; }
        
        /// <summary>
        /// Runs the chosen pipeline over args and turns its frames into a result, with exp acting
        /// as a mode flag. When exp is CallXOperatorSymbol, every frame is composed lazily and a
        /// missing match gives theEmptyStream. Otherwise only the first frame is composed; a
        /// missing match returns exp itself when it is a SymbolAtom, and any other exp, null
        /// included, raises UnknownErrorException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframes = null;
            // closureid 3 runs the GreaterThanSymbol pipeline, 2 LessThanSymbol, 1 NotEqualSymbol
            // and 0 EqualSymbol.
            switch (closureid)
            {
                
                case 3:
                    // newframes is assigned inside the test so the no-match check after the switch
                    // can see it. When exp is not CallXOperatorSymbol, getHead takes the first
                    // frame only and the promise for later split points is not forced here;
                    // otherwise label 11 composes each frame as the stream is read.
                    if ((newframes = RunSequence(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            ret = ComposeCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframes.getHead()), globals);
                        else
                            ret = newframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
                    break;
                
                case 2:
                    // Same branching for the LessThanSymbol pipeline, with ComposeQueryJoin and
                    // label 8.
                    if ((newframes = RunQuery(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            ret = ComposeQueryJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframes.getHead()), globals);
                        else
                            ret = newframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
                    break;
                
                case 1:
                    // Same branching for the NotEqualSymbol pipeline, with ComposeJoinResult and
                    // label 5.
                    if ((newframes = RunJoin(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            ret = ComposeJoinResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframes.getHead()), globals);
                        else
                            ret = newframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                    break;
                
                case 0:
                    // Same branching for the EqualSymbol pipeline, with ComposeSelectProduct and
                    // label 2.
                    if ((newframes = RunSelect(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            ret = ComposeSelectProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframes.getHead()), globals);
                        else
                            ret = newframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                    break;
                // An unknown closureid leaves newframes and ret null, so the check below does not
                // apply and null is returned.
                default:
                break;
            }

            // Applies only when the scan found nothing. For a null exp, both the
            // CallXOperatorSymbol test and the SymbolAtom test fail, and the exception text is
            // "Out of the language"; for any other exp that is not a symbol, the text is
            // exp.ToString().
            if (newframes == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == OperatorSymbols.CallXOperatorSymbol)
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) 
                    ret = exp;
                else 
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null? "Out of the language" : exp.ToString());

            // Returns the composed stream, theEmptyStream, exp itself when it is a symbol, or null
            // for an unknown closureid.
            return ret;
        }
    }
}
