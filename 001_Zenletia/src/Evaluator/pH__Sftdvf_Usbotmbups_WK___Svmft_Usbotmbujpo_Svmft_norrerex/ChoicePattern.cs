/*
 * Matches a list whose head is one of eighteen operator symbols and yields frames that bind the
 * rest symbol to the list's tail. smatch starts from an empty frame, MatchExpression checks the
 * input, and MatchCompoundRest splits the list into head and tail. InterleaveAlternatives tests
 * the head against IdOperator, then chains lazy promises that re-enter call with labels 16 down to
 * 0, each testing one further operator, ending with ParenOperator. Every frame a head test yields
 * is passed through flatmap to label 17, which adds the segment binding for the tail.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex {
    using System.Runtime.CompilerServices;
    
    
    
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    using Zenletia.Kablok.Runtime.evaluator.streams;
    
    
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    using Zenletia.Kablok.Runtime.evaluator.environments;
    
    
    using Zenletia.Kablok.Runtime.evaluator;
    
    
    using Zenletia.Kablok.Runtime.utils;
    
    
    using Zenletia.Kablok.Runtime.matcher;
    
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// The instance is both the matcher and the callback target: the promises and the flatmap
    /// function it creates all hold this and come back through call with an integer label that
    /// picks the step to run.
    /// </summary>
    public class ChoicePattern : Property {
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The checked result replaces exp. A null result means no match and gives the empty
            // stream. A non-null result is cast to Compound without a type test, so it must be a
            // list here, or the cast throws InvalidCastException.
            if ((object)(exp = WfeHelper.wfeCheckExpression(exp)) != null) return MatchCompoundRest(((Compound)(object)exp), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty list has no head operator, so it never matches. Otherwise the head is
            // tested, and each frame that test yields is handed to label 17 together with the
            // tail, env and globals held in the state array, so one tail binding is made per
            // successful head match.
            if (object.ReferenceEquals(exp, Compound.nil)) return KStream.theEmptyStream;
            else return InterleaveAlternatives(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 17, new object[] { exp.cdr, env, globals }))));
        }
        /// <summary>
        /// The whole tail becomes the segment. For the input (+ a b), exp here is (a b), and the
        /// resulting frame binds the rest symbol to a segment over (a b).
        /// </summary>
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The segment runs from exp up to nil, which covers all remaining elements. The extended
        /// frame is returned directly as the result stream. Assigning it to cframe only changes the
        /// local parameter, and the caller's frame object is not mutated by this line.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, ((Flowable)new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// The order of tests is fixed: IdOperator is tried here, and the other seventeen operators
        /// follow through the promise chain from label 16 down to label 0.
        /// </summary>
        public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // pframe keeps the incoming frame for the promise, so each later alternative starts
            // from the same frame as the first one.
            Frame pframe = cframe;
            Flowable left = null;
            left = MatchMarkerEighteenth(exp, cframe, env, globals);
            // The later alternatives are not evaluated here. They are wrapped in a promise for
            // label 16 that holds exp, the frame, env and globals, and interleave merges its
            // frames with those from the IdOperator test.
            return left.interleave(((Forzable)(new GenericPromise(this, 16, new object[] { exp, pframe, env, globals }))));
        }
        /// <summary>
        /// Each marker test succeeds when exp equals its operator symbol under equalp, or when exp
        /// is a typed expression whose inner expression equals that symbol. On success it returns
        /// the incoming frame unchanged and adds no binding. On failure it returns the empty
        /// stream.
        /// </summary>
        public Flowable MatchMarkerFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.ParenOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.ParenOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.ConditionalOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.ConditionalOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerThird(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.OrOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.OrOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerFourth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.AndOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.AndOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerFifth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.BitOrOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.BitOrOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerSixth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.BitXorOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.BitXorOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerSeventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.BitAndOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.BitAndOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerEighth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.NotEqualOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.NotEqualOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerNinth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.EqualOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.EqualOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerTenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.ShiftRightOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.ShiftRightOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerEleventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.ShiftLeftOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.ShiftLeftOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerTwelfth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.MinusOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.MinusOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerThirteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.PlusOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.PlusOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerFourteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.ModOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.ModOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerFifteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.DivideOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.DivideOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerSixteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.MulOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.MulOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchMarkerSeventeenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.DotOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.DotOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// This test runs directly from InterleaveAlternatives rather than through call, so it is
        /// the only marker without a label of its own.
        /// </summary>
        public Flowable MatchMarkerEighteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)(SymbolCatalog.IdOperator)))) if (!exp.typedExpressionp() || !exp.getExpression().equalp(((Sexp)(SymbolCatalog.IdOperator)))) return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Labels 0 to 16 are promise bodies. Their state is {exp, frame, env, globals}, and they
        /// ignore arg. Label 17 is the flatmap body. Its state is {tail, env, globals}, and its
        /// frame arrives as arg. Any other label leaves res null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch (label) {
                // Label 0 ends the chain: ParenOperator is tested last, and no further promise is
                // created.
                case 0:
                    res = MatchMarkerFirst(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 1:
                    // Each label n from 1 to 16 tests one operator and interleaves that result
                    // with a promise for label n-1 holding the same four state values. For a head
                    // of PlusOperator, the IdOperator test and labels 16 to 13 (Dot, Mul, Divide,
                    // Mod) give empty streams, and label 12, through MatchMarkerThirteenth,
                    // returns the frame.
                    res = MatchMarkerSecond(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 0, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 2:
                    res = MatchMarkerThird(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 1, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 3:
                    res = MatchMarkerFourth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 2, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 4:
                    res = MatchMarkerFifth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 3, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 5:
                    res = MatchMarkerSixth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 4, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 6:
                    res = MatchMarkerSeventh(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 5, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 7:
                    res = MatchMarkerEighth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 6, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 8:
                    res = MatchMarkerNinth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 7, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 9:
                    res = MatchMarkerTenth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 8, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 10:
                    res = MatchMarkerEleventh(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 9, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 11:
                    res = MatchMarkerTwelfth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 10, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 12:
                    res = MatchMarkerThirteenth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 11, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 13:
                    res = MatchMarkerFourteenth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 12, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 14:
                    res = MatchMarkerFifteenth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 13, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 15:
                    res = MatchMarkerSixteenth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 14, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                // Label 16 is the first promise, created in InterleaveAlternatives, and it tests
                // DotOperator.
                case 16:
                    res = MatchMarkerSeventeenth(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 15, new object[] { ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])) }))));
                    break;
                case 17:
                    // Here arg is a frame that a successful head test produced, and it goes
                    // through object before the Frame cast. The state layout differs from labels 0
                    // to 16: state[0] is the list's tail, not the head.
                    res = MatchSequence(((Compound)(state[0])), ((Frame)(object)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return res;
        }
        /// <summary>
        /// Construction has a side effect. It stores env and globals, sets type to the
        /// WrongStatement symbol, and binds that same symbol in env to this instance, so a lookup
        /// of the symbol in env afterwards finds this matcher.
        /// </summary>
        public ChoicePattern(Environment e, Globals g) {
            env = e;
            globals = g;
            type = SymbolCatalog.WrongStatement;
            env.defineVariable(SymbolCatalog.WrongStatement, this);
        }
        /// <summary>
        /// The env and globals parameters shadow the stored ones, and these passed-in values are
        /// the ones used for matching.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable res = null;
            // Matching starts from the empty frame, so the rest binding is the only one this
            // matcher adds to each result frame.
            Frame cframe = PairFrame.nil;
            res = MatchExpression(exp, cframe, env, globals);
            return res;
        }
    }
}
