/*
 * Rewrites two list-valued variables in the environment by matching them against patterns built
 * from segments and streams of candidate frames. EvaluateSplice checks whether the import list
 * already contains a %import-style form whose single argument equals InteropServicesNamespace. It
 * returns the list unchanged if so and appends such a form if not. EvaluateAndSetVariable searches
 * the modifiers list for a leading match and stores a reordered list back into the same variable.
 * Each matcher returns a Flowable of frames, where the empty stream means failure. Alternatives
 * are produced lazily through interleave with GenericPromise and chained through flatmap with
 * GenericInternalFunction.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
    using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    
    
    public partial class AmbClosureAtom : ClosureAtom
    {
        
        /// <summary>
        /// Only the first frame of the first matching stream is used, via getHead; later
        /// alternatives in that stream are never forced here.
        /// </summary>
        public Flowable EvaluateSplice(Environment env, Globals globals)
        {
            // The pattern is applied to the head of the stream bound to ImportSegmentSymbol, so
            // that variable must already be bound in env.
            Sexp args = env.lookupVariable(SymbolRegistry.ImportSegmentSymbol).getHead();
            Flowable theFrame = null;

            Frame cframe = PairFrame.nil;

            // Both branches start from the empty PairFrame, so bindings made by the first attempt
            // do not leak into the second.
            if ((theFrame = MatchSegmentAtom2(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the matched frame makes the pattern variables it bound visible to the
                // lookups that follow.
                env = env.adjoin((Frame) theFrame.getHead());
                return env.lookupVariable(SymbolRegistry.ImportSegmentSymbol);
            }
            else if ((theFrame = MatchFrame(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) theFrame.getHead());
                // Builds the SegmentSymbol value applied to the import list appended with a
                // one-element list holding the PercentImportSymbol value applied to
                // (InteropServicesNamespace). For example, imports (i1 i2) become (i1 i2 X), where
                // X is the result of that application.
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ImportSegmentSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolRegistry.PercentImportSymbol).apply(JavaTypeNames.InteropServicesNamespace.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else return Globals.FALSE;
        }
        
        /// <summary>
        /// Fallback pattern that accepts any expression by returning the incoming frame unchanged.
        /// </summary>
        public Flowable MatchFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Non-segment expressions fail at once with the empty stream; only a SegmentAtom's
        /// underlying compound is scanned.
        /// </summary>
        public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom) 
                return MatchSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the scan with the segment start and the current position both at the head of the
        /// list, so the first prefix tried is empty.
        /// </summary>
        public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries every split point of the list: the prefix before exp is bound to Step1Symbol, and
        /// the element at exp is tested against the functor pattern.
        /// </summary>
        public Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0 = cframe;
            Flowable otherFrame = null;

            // The same SegmentAtom instance is bound once and then widened in place by setEnd,
            // rather than a new binding being added per position.
            SegmentAtom newSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, newSegment));
            // The update advances exp first and then sets the segment end to the new exp. For a
            // list (a b c), the prefix grows from empty to (a), then to (a b), while the element
            // tried moves from a to b to c.
            for (;exp != Compound.nil;
                  exp = exp.cdr,
                  newSegment.setEnd(exp))
            {
                // On the first split that yields frames, those frames are returned at once,
                // interleaved with a deferred promise carrying the current position and the
                // original frame cframe0, so later split points are explored only on demand.
                if ((otherFrame = FlatMapMatches(exp, cframe, env, globals)
                       ) != KStream.theEmptyStream)
                    return otherFrame.interleave(new GenericPromise(this, 20, new object[] {exp, iseg, cframe0, env,
                    globals }));
            }
            // Reached only when the loop has run off the end, so exp is nil here and the result is
            // the empty stream.
            return FlatMapMatches(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the current element, then feeds each resulting frame, together with the
        /// remaining tail exp.cdr, into a continuation through flatmap.
        /// </summary>
        public Flowable FlatMapMatches(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable set1 = MatchFunctorArguments2(exp.car, cframe, env, globals);
                // The continuation receives the tail, env and globals; the frame itself is
                // supplied by flatmap.
                return set1.flatmap(new GenericInternalFunction(this, 19, new object[] {exp.cdr, env,
                globals }));
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddTailBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Step2Symbol to the whole remaining list, as a segment running from exp to the end
        /// of the list. The frame itself is returned as the result.
        /// </summary>
        public Flowable AddTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step2Symbol,
             new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The element must be a form headed by PercentImportSymbol; anything else yields the empty
        /// stream.
        /// </summary>
        public Flowable MatchFunctorArguments2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PercentImportSymbol)) != null)
                return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when the argument list has exactly one element and that element is equalp
        /// to InteropServicesNamespace. An empty list or a list with two or more arguments fails.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil
                // such that only one argument
                  && exp.cdr == Compound.nil
                  && exp.car.equalp(JavaTypeNames.InteropServicesNamespace))
                return cframe;
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same segment-scanning scheme as MatchSegmentAtom2, but each element is tested against a
        /// TransientSymbol-headed form instead.
        /// </summary>
        public Flowable MatchSegmentElements(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom) 
                return MatchSegmentSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegmentElements(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Mirrors InterleaveSegmentMatches. Step1Symbol holds the growing prefix, and remaining
        /// split points are deferred through a promise carrying cframe0.
        /// </summary>
        public Flowable InterleaveSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0 = cframe;
            Flowable otherFrame = null;

            // Starts as an empty prefix, because start and end are both exp; setEnd in the loop
            // update widens it.
            SegmentAtom newSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, newSegment));
            for (;exp != Compound.nil;
                  exp = exp.cdr,
                  newSegment.setEnd(exp))
            {
                // The first position whose element matches returns its frames, interleaved with
                // the deferred search over later positions.
                if ((otherFrame = FlatMapElements(exp, cframe, env, globals)
                       ) != KStream.theEmptyStream)
                    return otherFrame.interleave(new GenericPromise(this, 18, new object[] {exp, iseg, cframe0, env,
                    globals }));
            }
            // exp is nil at this point, so FlatMapElements returns the empty stream.
            return FlatMapElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches one element, then continues with the tail through flatmap.
        /// </summary>
        public Flowable FlatMapElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable set1 = MatchFunctorSegment2(exp.car, cframe, env, globals);
                return set1.flatmap(new GenericInternalFunction(this, 17, new object[] {exp.cdr, env,
                globals }));
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable MatchElementSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddElementTailBinding(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddElementTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step2Symbol,
             new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only a form headed by TransientSymbol.
        /// </summary>
        public Flowable MatchFunctorSegment2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TransientSymbol)) != null)
                return MatchEmptyTail2(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The functor must take no arguments; any argument list other than nil fails.
        /// </summary>
        public Flowable MatchEmptyTail2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The outcome depends on which branch matches. On the first branch the result is whatever
        /// setVariable returns, on the second it is nil, and otherwise it is Globals.FALSE.
        /// </summary>
        public Flowable EvaluateAndSetVariable(Environment env, Globals globals)
        {
            // NewModifiersSymbol must be bound in env, since its stream's head is the list being
            // matched.
            Sexp args = env.lookupVariable(SymbolRegistry.NewModifiersSymbol).getHead();
            Flowable theFrame = null;

            Frame cframe = PairFrame.nil;

            if ((theFrame = MatchSegmentBinding(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) theFrame.getHead());
                // Rebuilds the list as the ModsSymbol value followed by the HeadSymbol elements
                // and then the RestSymbol elements, and stores it under NewModifiersSymbol. For
                // example, with head (x y), mods m and rest (z), the stored list is (m x y z).
                return env.setVariable(SymbolRegistry.NewModifiersSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ModsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.HeadSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolRegistry.RestSymbol).cross(Compound.appendFunc, Compound.nil))), null, globals));
            }
            else if ((theFrame = MatchBindingFrame(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined environment is local and is not used afterwards, so this branch
                // leaves the variable untouched.
                env = env.adjoin((Frame) theFrame.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        /// <summary>
        /// Catch-all pattern that returns the incoming frame as its only result.
        /// </summary>
        public Flowable MatchBindingFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable MatchSegmentBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom) 
                return MatchSegmentFrames(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentFrames(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegmentFrames(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split-point scan as the other interleave methods, but here the prefix is bound to
        /// HeadSymbol.
        /// </summary>
        public Flowable InterleaveSegmentFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0 = cframe;
            Flowable otherFrame = null;

            SegmentAtom newSegment = new SegmentAtom(iseg, exp);
            // The binding holds the SegmentAtom that the loop update later widens with setEnd.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.HeadSymbol, newSegment));
            for (;exp != Compound.nil;
                  exp = exp.cdr,
                  newSegment.setEnd(exp))
            {
                if ((otherFrame = FlatMapSegmentFrames(exp, cframe, env, globals)
                       ) != KStream.theEmptyStream)
                    return otherFrame.interleave(new GenericPromise(this, 16, new object[] {exp, iseg, cframe0, env,
                    globals }));
            }
            return FlatMapSegmentFrames(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp with MatchLeadingFrames and passes the tail to the flatmap
        /// continuation.
        /// </summary>
        public Flowable FlatMapSegmentFrames(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable set1 = MatchLeadingFrames(exp.car, cframe, env, globals);
                return set1.flatmap(new GenericInternalFunction(this, 15, new object[] {exp.cdr, env,
                globals }));
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable BindCollectionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddCollectionBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to everything from exp to the end of the list.
        /// </summary>
        public Flowable AddCollectionBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol,
             new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Every frame produced by InterleaveLeadingFrames is passed, with the matched element,
        /// through a flatmap continuation.
        /// </summary>
        public Flowable MatchLeadingFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable stream = null;

            stream = InterleaveLeadingFrames(exp, cframe, env, globals);
            return stream.flatmap(new GenericInternalFunction(this, 14, new object[] {exp, env,
            globals }));
        }
        
        /// <summary>
        /// Records the matched element itself under ModsSymbol, which EvaluateAndSetVariable places
        /// first in the rebuilt list.
        /// </summary>
        public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ModsSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Takes the results of m11244 first and interleaves them with a deferred promise that
        /// receives the element and the original frame.
        /// </summary>
        public Flowable InterleaveLeadingFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0 = cframe;
            Flowable stream = null;

            stream = m11244(exp, cframe, env, globals);
            return stream.interleave(new GenericPromise(this, 13, new object[] {exp, cframe0, env,
            globals }));
        }
        
        /// <summary>
        /// Each of these four methods forwards its arguments unchanged to a single helper.
        /// </summary>
        public Flowable MatchTailFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m11252(exp, cframe, env,
       globals);
        }
        
        public Flowable MatchHeadFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m11250(exp, cframe, env,
       globals);
        }
        
        public Flowable MatchRestFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m11248(exp, cframe, env,
       globals);
        }
        
        public Flowable MatchLastFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m11246(exp, cframe, env,
       globals);
        }
    }
}
