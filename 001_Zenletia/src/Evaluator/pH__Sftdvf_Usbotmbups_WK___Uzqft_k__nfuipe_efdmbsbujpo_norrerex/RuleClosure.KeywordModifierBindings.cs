/*
 * Matches lists of keyword forms such as (static), (private), (final) and (abstract), held in the
 * Modifiers variable, against this rule's patterns, and yields streams of binding frames.
 * KStream.theEmptyStream means no match, and a Frame is returned directly as a one-result stream.
 * The segment scanners walk every tail of a list and bind S1 to a shared, mutable SegmentAtom that
 * covers the skipped prefix. They match the element at each split point and hand each resulting
 * frame, with the remaining tail, to a numbered continuation. The first successful tail is
 * returned at once, and a numbered GenericPromise carrying the same arguments produces the later
 * alternatives lazily through interleave.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
    
    
    public partial class RuleClosure : ClosureAtom
    {
        
        /// <summary>
        /// Searches the tails of exp, starting at iseg, for the first one whose sequence match
        /// succeeds. It returns that result interleaved with a promise (case 9) that resumes the
        /// search from that tail using the original frame oframe.
        /// </summary>
        public Flowable InterleaveSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;
            Flowable result = null;
            // The segment starts and ends at iseg, so S1 begins empty. Each advance calls setEnd,
            // so for (a b c), when the tail (b c) is tried, S1 covers just a.
            SegmentAtom sv = new SegmentAtom(iseg, exp);
            
            // The S1 binding holds a reference to sv, so the setEnd calls in the loop change what
            // S1 denotes in cframe without adding another binding.
            cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, sv));
            // The end of sv is moved only after a tail fails, so S1 always ends exactly at the
            // tail being tried.
            for (; !(exp == Compound.nil); exp = exp.cdr, sv.setEnd(exp)) if ((result = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                Flowable flowable = result;
                object[] objects = new object[5];
                objects[0] = exp;
                objects[1] = iseg;
                objects[2] = oframe;
                objects[3] = env;
                objects[4] = globals;
                // The promise captures oframe, which lacks the S1 binding, along with the current
                // tail. Later alternatives can then rebuild their own segment instead of sharing
                // sv.
                return flowable.interleave(new GenericPromise(this, 9, objects));
            }
            // This is reached only after every tail has failed. exp is then nil, so
            // EvaluateSequence yields the empty stream.
            return EvaluateSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the first element with EvaluateInterleaved, then passes each frame it yields to
        /// continuation 8, together with the rest of the list, env and globals. An empty list
        /// yields no match rather than the unchanged frame.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil)) {
                object[] objects = new object[3];
                objects[0] = exp.cdr;
                objects[1] = env;
                objects[2] = globals;
                return EvaluateInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, objects));
            }
            else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Binds S2 to the whole of exp, through AddSegmentBinding2 with exp as both arguments.
        /// </summary>
        public Flowable StartSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding2(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddSegmentBinding2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The SegmentAtom runs from exp to nil, so S2 covers every remaining element. The
            // frame with this binding is the single result, and iseg is not consulted.
            return cframe.addBinding(new Binding(TranslationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Tries the (private) form against exp first. The result is interleaved with promise 7
        /// even when it is empty, so the alternatives carried by the promise are still produced
        /// when this first test fails.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;
            Flowable result = null;
            result = MatchFunctorArguments(exp, cframe, env, globals);
            Flowable flowable = result;
            object[] objects = new object[4];
            objects[0] = exp;
            objects[1] = oframe;
            objects[2] = env;
            objects[3] = globals;
            return flowable.interleave(new GenericPromise(this, 7, objects));
        }
        
        /// <summary>
        /// MatchFunctor accepts only a bare (static) form.
        /// </summary>
        public Flowable DispatchMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctor(exp, cframe, env, globals);
        }
        
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
            // is the argument list. A null result means the head did not match the keyword.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StaticKeyword)) != null) return MatchEmptyArguments(((Compound)exp).cdr, cframe, env, globals); else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// A form with any arguments, such as (static x), fails here. With none, the input frame is
        /// returned unchanged as the single match.
        /// </summary>
        public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe; else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Accepts only (private) with no arguments, in the same way as MatchFunctor.
        /// </summary>
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.PrivateKeyword)) != null) return MatchEndOfArguments(((Compound)exp).cdr, cframe, env, globals); else return ((Flowable)KStream.theEmptyStream);
        }
        
        public Flowable MatchEndOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe; else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Returns TRUE when the head of Modifiers is a SegmentAtom whose elements match, starting
        /// from the empty PairFrame. Otherwise it returns FALSE. Only the first frame of a match is
        /// used, through getHead.
        /// </summary>
        public Flowable ApplyVariableBinding(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
            Flowable delitere = null;
            // The match starts from an empty frame, so the only bindings it returns are those the
            // match itself creates.
            Frame tframe = PairFrame.nil;
            if ((delitere = MatchSegmentAtom4(exp, tframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)delitere.getHead()));
                return Globals.TRUE;
            }
            else if ((delitere = SkipFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)delitere.getHead()));
                return Globals.FALSE;
            }
            else return Globals.FALSE;
        }
        
        /// <summary>
        /// Succeeds with the given frame whatever expr is.
        /// </summary>
        public Flowable SkipFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Any value that is not a SegmentAtom, including a plain list, fails. A SegmentAtom is
        /// matched through its list of elements.
        /// </summary>
        public Flowable MatchSegmentAtom4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp) is SegmentAtom) return MatchSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals); else return ((Flowable)KStream.theEmptyStream);
        }
        
        public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentInterleaved(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Mirrors InterleaveSegment over a Modifiers segment. It uses MatchSegmentSequence for
        /// each tail and promise 6 for the remaining tails.
        /// </summary>
        public Flowable MatchSegmentInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;
            Flowable result = null;
            SegmentAtom sv = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, sv));
            // As in InterleaveSegment, S1 always covers the elements before the tail being tried.
            for (; !(exp == Compound.nil); exp = exp.cdr, sv.setEnd(exp)) if ((result = MatchSegmentSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                Flowable flowable = result;
                object[] objects = new object[5];
                objects[0] = exp;
                objects[1] = iseg;
                objects[2] = oframe;
                objects[3] = env;
                objects[4] = globals;
                return flowable.interleave(new GenericPromise(this, 6, objects));
            }
            // This is reached only when exp is nil, so it yields the empty stream.
            return MatchSegmentSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Applies MatchInterleaved to the head element and sends each resulting frame, with the
        /// tail, to continuation 5. A nil list fails.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil)) {
                object[] objects = new object[3];
                objects[0] = exp.cdr;
                objects[1] = env;
                objects[2] = globals;
                return MatchInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, objects));
            }
            else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Binds S2 to the whole list, from exp to nil, and returns that frame.
        /// </summary>
        public Flowable BeginSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentMatchBinding(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddSegmentMatchBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(TranslationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Tests exp as a bare (static) form, then interleaves the result with promise 4, which
        /// carries exp and the original frame for further alternatives.
        /// </summary>
        public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;
            Flowable result = null;
            result = MatchFunctorSequence(exp, cframe, env, globals);
            Flowable flowable = result;
            object[] objects = new object[4];
            objects[0] = exp;
            objects[1] = oframe;
            objects[2] = env;
            objects[3] = globals;
            return flowable.interleave(new GenericPromise(this, 4, objects));
        }
        
        /// <summary>
        /// Delegates to the (private) check.
        /// </summary>
        public Flowable MatchAnyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorHead2(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Delegates to the (final) check.
        /// </summary>
        public Flowable MatchOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Delegates to the (abstract) check.
        /// </summary>
        public Flowable MatchRepeated(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorPair(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with cframe only for exactly (private).
        /// </summary>
        public Flowable MatchFunctorHead2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.PrivateKeyword)) != null) return MatchEmptyHead(((Compound)exp).cdr, cframe, env, globals); else return ((Flowable)KStream.theEmptyStream);
        }
        
        public Flowable MatchEmptyHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe; else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Succeeds with cframe only for exactly (final).
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.FinalKeyword)) != null) return MatchEmptyTail2(((Compound)exp).cdr, cframe, env, globals); else return ((Flowable)KStream.theEmptyStream);
        }
        
        public Flowable MatchEmptyTail2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe; else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Succeeds with cframe only for exactly (abstract).
        /// </summary>
        public Flowable MatchFunctorPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.AbstractKeyword)) != null) return MatchEmptyPair(((Compound)exp).cdr, cframe, env, globals); else return ((Flowable)KStream.theEmptyStream);
        }
        
        public Flowable MatchEmptyPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe; else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Succeeds with cframe only for exactly (static). This is the first test in
        /// MatchInterleaved.
        /// </summary>
        public Flowable MatchFunctorSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StaticKeyword)) != null) return MatchEmptySequence(((Compound)exp).cdr, cframe, env, globals); else return ((Flowable)KStream.theEmptyStream);
        }
        
        public Flowable MatchEmptySequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe; else return ((Flowable)KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Has the same shape as ApplyVariableBinding, but matches each element of the segment with
        /// ApplyAfterFunctorCheck. It returns TRUE only when some split of the Modifiers segment
        /// yields a frame.
        /// </summary>
        public Flowable ApplySegmentBinding(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
            Flowable delitere = null;
            Frame tframe = PairFrame.nil;
            // Only the head frame is adjoined, even when the match could yield several frames.
            if ((delitere = MatchSegmentValue2(exp, tframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)delitere.getHead()));
                return Globals.TRUE;
            }
            else if ((delitere = SkipSegmentFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)delitere.getHead()));
                return Globals.FALSE;
            }
            else return Globals.FALSE;
        }
        
        /// <summary>
        /// Succeeds with the given frame whatever expr is.
        /// </summary>
        public Flowable SkipSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// A value that is not a SegmentAtom fails. Otherwise its elements are scanned with both
        /// the start and the current tail set to the same list.
        /// </summary>
        public Flowable MatchSegmentValue2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp) is SegmentAtom) return BeginSegmentValueMatch(((SegmentAtom)exp).segmentValue(), cframe, env, globals); else return ((Flowable)KStream.theEmptyStream);
        }
        
        public Flowable BeginSegmentValueMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentEntries(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans tails as the other segment scanners do. A successful tail is interleaved with
        /// promise 1, which resumes from that tail using oframe.
        /// </summary>
        public Flowable MatchSegmentEntries(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe = cframe;
            Flowable result = null;
            SegmentAtom sv = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, sv));
            // If every tail fails, the loop stops at nil, and the call after it yields the empty
            // stream.
            for (; !(exp == Compound.nil); exp = exp.cdr, sv.setEnd(exp)) if ((result = MatchEntrySequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                Flowable flowable = result;
                object[] objects = new object[5];
                objects[0] = exp;
                objects[1] = iseg;
                objects[2] = oframe;
                objects[3] = env;
                objects[4] = globals;
                return flowable.interleave(new GenericPromise(this, 1, objects));
            }
            return MatchEntrySequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Runs ApplyAfterFunctorCheck on the head element and sends each frame, with the tail, to
        /// continuation 0. An empty list yields no match.
        /// </summary>
        public Flowable MatchEntrySequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil)) {
                object[] objects = new object[3];
                objects[0] = exp.cdr;
                objects[1] = env;
                objects[2] = globals;
                return ApplyAfterFunctorCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, objects));
            }
            else return ((Flowable)KStream.theEmptyStream);
        }
    }
}
