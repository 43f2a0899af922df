/*
 * Implements four pattern-matching rewrite rules, chosen by closureid: apply matches the argument
 * list against one shape, binds the matched parts in a Frame, and runs a builder that looks those
 * names up in the closure environment extended with that frame. The segment matchers scan suffixes
 * of the list and bind Rest to the skipped prefix. They return the first successful frame
 * interleaved with a GenericPromise that resumes the scan later through call. call is the re-entry
 * point both for those promises (labels 0 and 2) and for the flatmap continuations that build one
 * result per frame (labels 1 and 3). When nothing matches, apply returns an empty stream, returns
 * the symbol itself, or throws, depending on exp.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	
    public class JoinClosure:ClosureAtom
    {
        /// <summary>
        /// Handles an empty argument list by calling the function bound to Segment with nil; env
        /// must already include the match frame.
        /// </summary>
        public Flowable EvaluateEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Requires a non-empty list whose first element passes the JlcaSpecialComment type test,
        /// which gets bound to Special. Any other input yields the shared empty stream, which
        /// callers detect by reference comparison.
        /// </summary>
        public Flowable MatchSpecial(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame args = PairFrame.nil;
            if (exp != Compound.nil)
            {
                if (AMHelper.isType(TransformSymbols.JlcaSpecialComment, exp.car, env, globals))
                    args = args.addBinding(new Binding(TransformSymbols.Special, exp.car));
                else
                    return KStream.theEmptyStream;
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // exp is passed twice: once as the moving scan position and once as the fixed start of
            // the Rest segment.
            return MatchSpecialSegment(exp, exp, args, env, globals);
        }
        public Flowable MatchSpecialSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // The frame without Rest is kept so that a resumed scan adds a fresh Rest binding
            // instead of stacking on this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
            Flowable exc = null;
            // Start and end are both exp, so Rest begins empty; the loop's step moves its end
            // forward together with exp.
            SegmentAtom seg4 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformSymbols.Rest, seg4));
            // Example: for (a b c), the try on (a b c) fails the length test; then exp becomes (b
            // c), Rest covers (a), and the pair test binds b and c.
            for (;
            (exp != Compound.nil); exp = exp.cdr, seg4.setEnd(exp))
            {
                if ((exc = MatchSpecialPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first match is returned at once; the label-2 promise keeps this position
                    // so call can continue from exp.cdr with entryframe if more results are
                    // pulled.
                    return exc.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, entryframe, env, globals}));
                }
            }
            // Reached only when no suffix matched inside the loop; the pair test runs once more on
            // the final exp.
            return MatchSpecialPair(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a list of exactly two elements, binding the first to NonSpecialComments and
        /// the second to SpecialComments, and returns the frame itself as the result.
        /// </summary>
        public Flowable MatchSpecialPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TransformSymbols.NonSpecialComments, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TransformSymbols.SpecialComments, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies ExtractSpecialComments to Rest appended with a two-element list:
        /// NonSpecialComments, then the Segment function's result on SpecialComments appended with
        /// a one-element list of Special. Every name must be bound by a prior match.
        /// </summary>
        public Flowable BuildSpecial(Environment env, Globals globals)
        {
            return env.lookupVariable(TransformSymbols.ExtractSpecialComments).apply(env.lookupVariable(TransformSymbols.Rest).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.NonSpecialComments).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.SpecialComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.Special).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
        /// <summary>
        /// Same shape as MatchSpecial, except the first element is bound to NonSpecial without any
        /// type test.
        /// </summary>
        public Flowable MatchNonSpecial(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame1 = frame1.addBinding(new Binding(TransformSymbols.NonSpecial, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return MatchNonSpecialSegment(exp, exp, frame1, env, globals);
        }
        /// <summary>
        /// Same suffix scan as MatchSpecialSegment, but resumed through call label 0.
        /// </summary>
        public Flowable MatchNonSpecialSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
            Flowable exc = null;
            SegmentAtom seg4 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformSymbols.Rest, seg4));
            for (;
            (exp != Compound.nil); exp = exp.cdr, seg4.setEnd(exp))
            {
                if ((exc = MatchNonSpecialPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return exc.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, entryframe, env, globals}));
                }
            }
            return MatchNonSpecialPair(exp, cframe, env, globals);
        }
        public Flowable MatchNonSpecialPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TransformSymbols.NonSpecialComments, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TransformSymbols.SpecialComments, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies ExtractSpecialComments to Rest appended with a two-element list: the Segment
        /// function's result on NonSpecialComments appended with a one-element list of NonSpecial,
        /// then SpecialComments.
        /// </summary>
        public Flowable BuildNonSpecial(Environment env, Globals globals)
        {
            return env.lookupVariable(TransformSymbols.ExtractSpecialComments).apply(env.lookupVariable(TransformSymbols.Rest).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.NonSpecialComments).cross(Compound.appendFunc, env.lookupVariable(TransformSymbols.NonSpecial).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.SpecialComments).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 0 has no segment scan: only an exactly two-element argument list matches.
        /// </summary>
        public Flowable MatchPair(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame1 = frame1.addBinding(new Binding(TransformSymbols.NonSpecialComments, exp.car));
                exp = exp.cdr;
                frame1 = frame1.addBinding(new Binding(TransformSymbols.SpecialComments, exp.car));
                exp = exp.cdr;
                return frame1;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies the Epair function to the two-element list of NonSpecialComments and
        /// SpecialComments.
        /// </summary>
        public Flowable BuildPair(Environment env, Globals globals)
        {
            return env.lookupVariable(TransformSymbols.Epair).apply(env.lookupVariable(TransformSymbols.NonSpecialComments).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.SpecialComments).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable retl = null;

            // Labels 0 and 2 resume the non-special and special scans, respectively, with state
            // holding exp, iseg, entryframe, env and globals. Labels 1 and 3 build a result from
            // the frame delivered in arg, with state holding only globals.
            switch(label)
            {
                
                case 0: 
                    retl = MatchNonSpecialSegment((((Compound)(state[0]))).cdr, (Compound)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
                    break;
                
                case 1: 
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult slot, which is shared beyond this class, so
                    // it is consumed immediately. The base environment is this closure's env
                    // field, not anything from state.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(arg.getHead()));
                    retl = BuildNonSpecial(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
                
                case 2: 
                    retl = MatchSpecialSegment((((Compound)(state[0]))).cdr, (Compound)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
                    break;
                
                case 3: 
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(arg.getHead()));
                    retl = BuildSpecial(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
                
            }
            return retl;
        }
        /// <summary>
        /// Selects which match-and-build rule apply runs; it is set only by the constructor.
        /// </summary>
        private int closureid = 000;
        
        public JoinClosure(int cid, Environment env, Globals globals):base(env)
        {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable match = null;
            
            switch (closureid)
            {
                
                // Rule 3 accepts only an empty list; anything else marks match as the empty stream
                // so the failure handling below runs.
                case 3: 
                    if (args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        ret = EvaluateEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) match.getHead()), globals);
                    }
                    else
                    {
                        match = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                
                case 2: 
                    match = MatchSpecial(args, env, globals);
                    if ((match != KStream.theEmptyStream))
                    {
                        // Without the CallXOperator marker, only the first frame (getHead) is
                        // built into a single result. With it, each frame the lazy match stream
                        // yields is built through call label 3.
                        if ((exp != TransformSymbols.CallXOperator))
                            ret = BuildSpecial(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) match.getHead()), globals);
                        else
                            ret = match.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
                    }
                    break;
                
                case 1: 
                    match = MatchNonSpecial(args, env, globals);
                    if ((match != KStream.theEmptyStream))
                    {
                        // Same choice as in rule 2, with frames built through call label 1.
                        if ((exp != TransformSymbols.CallXOperator))
                            ret = BuildNonSpecial(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) match.getHead()), globals);
                        else
                            ret = match.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
                    }
                    break;
                
                case 0: 
                    match = MatchPair(args, env, globals);
                    if ((match != KStream.theEmptyStream))
                        ret = BuildPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) match.getHead()), globals);
                    break;
                
            }
            // On failure, CallXOperator gets an empty stream and a symbol exp is returned
            // unchanged. Any other exp raises UnknownErrorException carrying its text, or a fixed
            // message when exp is null.
            if ((match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == TransformSymbols.CallXOperator))
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    if ((exp is SymbolAtom))
                        ret = exp;
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
            }
            return ret;
        }
    }
}
