/*
 * Matches s-expression lists against nested patterns and builds rewritten expressions from the
 * resulting bindings, as part of the partial AmbClosure class. Each matcher takes a Frame and
 * returns a Flowable of extended frames, and KStream.theEmptyStream means no match. A chain runs
 * from a prefix matcher to an element matcher, then a functor check, then an argument matcher, and
 * each prefix matcher binds a SegmentAtom to the elements it skipped. Clause one starts at
 * ResolveClauseOne and descends three functor levels. Clause two's RewriteClauseTwoHead matches
 * the head of a looked-up value, adjoins the first resulting frame to the environment and applies
 * looked-up values to lists joined from the bound segments, and EvaluateClauseTwo wraps that
 * result in a larger nested application.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
    public partial class AmbClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Binds z143817 to a SegmentAtom running from exp to nil, so it covers every element from
        /// exp onward, and returns the extended frame where a Flowable is expected. iseg, env and
        /// globals play no part. Both rewrites in RewriteClauseTwoHead read z143817, and in this
        /// file it is bound only here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTwoTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Builds its result inside out. m43816 is applied to z144227 joined with m44228, and that
        /// result is consed before m44796. The list goes to z144795, whose result becomes a
        /// one-element list. m44794 is consed in front of it and m43556 is joined before that. This
        /// list goes to z144793, and the result is consed before m44230. The rewritten head from
        /// RewriteClauseTwoHead is joined in front, and z144015 is applied to the whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Symbols bound to SegmentAtoms in this file, such as m43556 from
            // MatchClauseOneInnerPrefix, are joined with appendFunc. Apply results and m44794 are
            // joined with consFunc. Every apply gets null as its second argument. If
            // RewriteClauseTwoHead returns Globals.FALSE, that value is what gets joined at the
            // front.
            return env.lookupVariable(Symbols.z144015).apply(RewriteClauseTwoHead(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.z144793).apply(env.lookupVariable(Symbols.m43556).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.m44794).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z144795).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z144227).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.m44228).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m44796).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m44230).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Tries two rewrites in order and uses the first whose matcher yields a non-empty stream.
        /// If neither does, it returns Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteClauseTwoHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of z144139's value is matched here, while the fallback rewrite reuses
            // the whole value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.z144139).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // Matching starts from an empty frame, so only bindings made by the matchers go into
            // env through adjoin.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The segment pattern must be tried first. MatchClauseTwoFallback imposes no
            // condition, so it would otherwise take every case and the segment rewrite would never
            // run.
            if ((frames = MatchClauseTwoSegment(expr, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
				// Only the first frame of the stream is used, and any other splits are ignored.
				// Reassigning env changes only this call's local reference.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead());
                // m43850 is applied to z144155, joined with z144169's result on the constant
                // m44170, then z144145's result on m44142 joined with z143817. Take a head of (a b
                // (F x y)), where F passes the z144145 functor check, and let z143817 hold (t).
                // Then z144155 is (a b), m44142 is (x y), and z144145 receives x y t. The symbol
                // z144145 serves both as the functor to check and as a variable to apply.
                return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144155).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.z144169).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationConstants.m44170).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z144145).apply(env.lookupVariable(Symbols.m44142).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.z143817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else if ((frames = MatchClauseTwoFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead());
                // The fallback applies m43850 to the full value of z144139 followed by one item:
                // z144145 applied to z143817 alone.
                return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144139).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.z144145).apply(env.lookupVariable(Symbols.z143817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts any expr without looking at it and returns the frame it was given. It binds
        /// nothing itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Only a SegmentAtom is accepted, and its segmentValue list is matched element by element.
        /// Any other expression gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.MatchClauseTwoElements(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes the list as both the cursor and the segment start, so the prefix segment begins
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchClauseTwoPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits the list into a prefix bound to z144155 and a remainder that must satisfy
        /// MatchClauseTwoLast, trying split points from left to right. For (a b (F x y)), the
        /// positions (a b (F x y)) and (b (F x y)) fail because more than one element remains. At
        /// ((F x y)) the prefix is (a b). The first success is returned interleaved with a
        /// GenericPromise that holds the current position, the segment start and the frame from
        /// before the prefix binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // pframe keeps the frame without the z144155 binding, and that frame is what the
            // promise captures.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // start and end are both exp at first, so the segment starts out empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144155, sa));
            // setEnd changes the same SegmentAtom that cframe already binds. Each step therefore
            // lengthens the bound prefix instead of adding another binding.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, sa.setEnd(exp))
                if ((frames = this.MatchClauseTwoLast(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 42, new object[]{exp, iseg, pframe, env, globals}));
            // After the loop exp is nil, and MatchClauseTwoLast returns theEmptyStream for nil, so
            // this yields no match.
            return this.MatchClauseTwoLast(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when exactly one element remains, so within the prefix loop z144155 always
        /// takes everything before the last element. An empty list never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoLast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.MatchClauseTwoFunctor(exp.car, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression is checked against z144145. A non-null result is used as a
            // Compound whose cdr holds the arguments, and null means no match.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144145)) != null)
            {
                return this.MatchClauseTwoFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTwoFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes the argument list as both the start and the cursor, so BindClauseTwoArgs
            // binds all of it.
            return this.BindClauseTwoArgs(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m44142 to every argument from exp through to nil, with no other condition. Any
        /// argument list matches, including an empty one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44142, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Entry point for clause one, starting from an empty PairFrame. The pattern is a prefix
        /// m44302, then an element headed by z144081. Its arguments are a prefix z144305, then an
        /// element headed by m44224, whose arguments are a prefix m43556 followed by an element
        /// handled by ApplyFunctorArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClauseOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.MatchClauseOnePrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Uses the same left-to-right split as MatchClauseTwoPrefix, with m44302 as the prefix.
        /// Here any position can succeed, because MatchClauseOneElement accepts any non-empty
        /// remainder whose head matches. For (p q (G ...) r), the loop stops at ((G ...) r) with
        /// m44302 bound to (p q). Promise index 40 captures the position, the start and the frame
        /// from before the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOnePrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44302, sa));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, sa.setEnd(exp))
                if ((frames = this.MatchClauseOneElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, new object[]{exp, iseg, pframe, env, globals}));
            // After the loop exp is nil, and MatchClauseOneElement returns theEmptyStream for nil.
            return this.MatchClauseOneElement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head element must pass MatchClauseOneFunctor. Each resulting frame is flatmapped
        /// through a GenericInternalFunction with index 39 that carries exp.cdr, so the elements
        /// after the matched one are handled separately for every frame. nil gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.MatchClauseOneFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[]{exp.cdr, env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the whole remaining list to z144383 through BindClauseOneRest and adds no
        /// condition of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindClauseOneRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The segment runs from exp to nil, so z144383 covers every remaining element. When exp is
        /// nil the segment is empty, but a frame is still returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseOneRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144383, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Checks for a compound headed by z144081. On success its cdr, the argument list, goes on
        /// to the argument matcher, and null gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144081)) != null)
            {
                return this.MatchClauseOneFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes the arguments as both the start and the cursor, so the z144305 prefix begins
            // empty.
            return this.MatchClauseOneArgPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits the argument list at the first position whose element matches
        /// MatchClauseOneArgElement and binds the arguments before it to z144305. The mutable
        /// SegmentAtom grows through setEnd as the loop advances. Promise index 38 captures the
        /// position, the start and pframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneArgPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144305, sa));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, sa.setEnd(exp))
                if ((frames = this.MatchClauseOneArgElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 38, new object[]{exp, iseg, pframe, env, globals}));
            // The cursor is nil here, so MatchClauseOneArgElement yields the empty stream.
            return this.MatchClauseOneArgElement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The argument at exp.car must pass MatchClauseOneInnerFunctor. Each frame is then
        /// flatmapped through index 37, carrying the arguments after it. nil gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneArgElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.MatchClauseOneInnerFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new object[]{exp.cdr, env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds every remaining argument to m44382 through BindClauseOneArgRest, so any tail
        /// matches, including an empty one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneArgRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindClauseOneArgRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The segment runs from exp to nil and is returned as the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseOneArgRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44382, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Checks for a compound headed by m44224 and passes its cdr to the inner argument matcher.
        /// A null check result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneInnerFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m44224)) != null)
            {
                return this.MatchClauseOneInnerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneInnerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchClauseOneInnerPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Innermost split of the argument list. m43556 is bound to the arguments before the first
        /// element that ApplyFunctorArgs accepts. EvaluateClauseTwo later joins this same symbol
        /// into its list with appendFunc. Promise index 36 captures the position, the start and
        /// pframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneInnerPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43556, sa));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, sa.setEnd(exp))
                if ((frames = this.MatchClauseOneInnerElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 36, new object[]{exp, iseg, pframe, env, globals}));
            // The cursor is nil here, so MatchClauseOneInnerElement yields the empty stream.
            return this.MatchClauseOneInnerElement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Hands the head element to ApplyFunctorArgs with the frame that carries the m43556
        /// binding. Each resulting frame is flatmapped through index 35 with the elements after it,
        /// and nil gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseOneInnerElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.ApplyFunctorArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[]{exp.cdr, env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
