/*
 * Recognizes a compound expression whose head is one of eighteen TranslatorSymbols keywords,
 * either bare or wrapped as a typed expression, and binds everything after the head to
 * TranslatorSymbols.Rest as a segment. smatch starts from the empty PairFrame and passes the
 * expression to MatchExpression. MatchExpression checks it with wfeCheckExpression and hands the
 * resulting Compound to EvaluateCompound. There EvaluateSequence tests the head by chaining the
 * MatchKeyword tests lazily through GenericPromise objects and the call dispatcher. Each frame the
 * head yields then goes through a continuation that calls EvaluateSegment and BindSegment on the
 * tail. The constructor registers the instance in its environment under SecondaryEffectsExp, so
 * env must be set before that registration.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
   /// <summary>
   /// A pattern-matching property whose results are streams of frames. An empty stream means no
   /// match, and a frame means a match together with the bindings it carries. The class also
   /// implements call, the hook through which GenericPromise and GenericInternalFunction resume its
   /// deferred steps.
   /// </summary>
   public  class SegmentForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
    	  /// <summary>
    	  /// Entry point below smatch. wfeCheckExpression returns either the expression to use or
    	  /// null. Null yields the empty stream, so the expression fails to match without an
    	  /// exception being thrown.
    	  /// </summary>
    	  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment replaces exp with the checked value before the cast. A non-null
            // result is treated as a Compound, and any other Sexp type fails the cast.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
          /// <summary>
          /// Splits the list into head and tail: the head must pass one of the keyword tests, and
          /// the tail is bound as a segment in each frame the head produces. Example: for a list
          /// whose car is PlusAssign and whose cdr is (a b), MatchKeyword17 yields the frame, so
          /// the continuation runs with it and the result is that frame extended with Rest bound to
          /// a segment built from (a b). If the car matches no keyword, the head stream is empty
          /// and flatmap yields nothing.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Compound.nil, the empty list, has no head to test. It therefore fails with the empty
            // stream instead of reaching exp.car.
            if ((exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The head is tested against the incoming frame. The keyword tests add no
                // bindings, so each frame in headStream is cframe itself.
                var headStream = EvaluateSequence(exp.car, cframe, env, globals);
                {
                    // Label 16 in call resumes at EvaluateSegment. Only the tail, env and globals
                    // are captured here, because call takes the frame from its arg parameter, one
                    // head frame at a time.
                    var continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 16, new object[]{exp.cdr, env, globals});
                        // flatmap runs the continuation once for each frame in headStream and
                        // joins the resulting streams, so an empty head stream gives an empty
                        // result.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReturn = headStream.flatmap(continuation as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
                        return matchReturn;
                }

            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
       /// <summary>
       /// Called from label 16 with the list tail. It passes the tail through to BindSegment as
       /// both of its list arguments.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	// The same Compound is given for exp and iseg, and only exp determines the binding
        	// that BindSegment creates.
        	return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Adds one binding to cframe. TranslatorSymbols.Rest is mapped to a SegmentAtom built from
        /// exp and Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The return value is whatever addBinding yields. It becomes one of the streams that
            // flatmap joins in EvaluateCompound, so the caller sees the extended frame rather than
            // cframe.
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Builds the stream of frames in which the head matches one of the eighteen keywords.
        /// MatchKeyword18 runs at once. Label 17 in call then runs MatchKeyword17 and defers label
        /// 15, and each further label n runs MatchKeyword(n + 1) and defers n - 1. The chain ends
        /// at label 0, which runs MatchKeyword01 and defers nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // frame is the same reference as cframe. It is the frame stored in the promise state,
            // so the deferred tests return the same frame as the eager one.
            var frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch = null;
            // DivideAssign is tested first, outside the promise chain. It is the only keyword that
            // has no label in call.
            firstMatch = MatchKeyword18(exp, cframe, env, globals);
            // Only the first alternative is evaluated now. The other seventeen are wrapped in a
            // promise and combined with interleave, so the stream can yield a result without every
            // keyword test having run first.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReturn =
                firstMatch.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 17, new object[]{exp, frame, env, globals}));
            return matchReturn;
        }

        /// <summary>
        /// Matches when exp equals NewToken, or when exp is a typed expression whose inner
        /// expression equals it. A match returns cframe unchanged as a one-frame result; otherwise
        /// the empty stream is returned. Reached through label 0, the last link of the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword01(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The bare symbol is checked first. A typed wrapper is unwrapped only when that check
            // fails.
            if (!(exp.equalp( TranslatorSymbols.NewToken))) {
                // The short-circuit order matters: getExpression is called only after
                // typedExpressionp is true. A plain atom that doesn't match goes straight to the
                // empty stream.
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.NewToken))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // No binding is added. The keyword is matched but not captured, so the head leaves no
            // trace in the frame.
            return cframe;
        }

        /// <summary>
        /// The same test for Call. Reached through label 1, which interleaves it with the deferred
        /// NewToken test under label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword02(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.Call))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.Call))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for PosDecrement. Reached through label 2, which defers label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword03(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.PosDecrement))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.PosDecrement))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for PreDecrement. Reached through label 3, which defers label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword04(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.PreDecrement))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.PreDecrement))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for PosIncrement. Reached through label 4, which defers label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword05(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.PosIncrement))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.PosIncrement))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for PreIncrement. Reached through label 5, which defers label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword06(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.PreIncrement))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.PreIncrement))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for PercentAssign. Reached through label 6, which defers label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword07(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.PercentAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.PercentAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for BitXorAssign. Reached through label 7, which defers label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword08(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.BitXorAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.BitXorAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for BitOrAssign. Reached through label 8, which defers label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword09(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.BitOrAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.BitOrAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for BitAndAssign. Reached through label 9, which defers label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword10(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.BitAndAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.BitAndAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for UnsignedShiftRightAssign. Reached through label 10, which defers label
        /// 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.UnsignedShiftRightAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.UnsignedShiftRightAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for ShiftRightAssign. Reached through label 11, which defers label 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.ShiftRightAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.ShiftRightAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for ShiftLeftAssign. Reached through label 12, which defers label 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword13(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.ShiftLeftAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.ShiftLeftAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for ModuloAssign. Reached through label 13, which defers label 12.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword14(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.ModuloAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.ModuloAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for MultiplyAssign. Reached through label 14, which defers label 13.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword15(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.MultiplyAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.MultiplyAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for MinusAssign. Reached through label 15, which defers label 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword16(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.MinusAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.MinusAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for PlusAssign. Reached through label 17 rather than 16, and that label
        /// defers label 15.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword17(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.PlusAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.PlusAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The same test for DivideAssign. It is called directly from EvaluateSequence, which
        /// defers label 17 behind it, so it is the only test that runs before any promise is
        /// forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword18(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp( TranslatorSymbols.DivideAssign))) {
                if ((!(exp.typedExpressionp())) || (!((exp.getExpression()).equalp( TranslatorSymbols.DivideAssign))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Dispatch for the promises and continuations created in this class. The label says which
        /// step to resume, and state holds the arguments captured when the promise or continuation
        /// was built. Labels 0 to 15 must stay in step with the MatchKeyword numbering, where label
        /// n calls MatchKeyword(n + 1). Label 16 is the continuation that binds the operands after
        /// the head has matched; label 17 calls MatchKeyword17.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReturn = null;
            // Every keyword case except 0 returns its own test interleaved with a promise for the
            // next lower label. Each forced promise therefore builds at most one more, and the
            // chain is unrolled one step at a time.
            switch( label)
            {
                // Label 0 ends the chain. MatchKeyword01 is returned on its own, with no further
                // promise.
                case 0:
                    {
                        matchReturn = MatchKeyword01((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                case 1:
                    {
                        // Each promise receives a fresh four-item array holding the same exp,
                        // frame, env and globals. Every deferred test therefore sees the arguments
                        // that EvaluateSequence captured, in that order.
                        matchReturn = MatchKeyword02((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 0, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 2:
                    {
                        matchReturn = MatchKeyword03((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 1, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 3:
                    {
                        matchReturn = MatchKeyword04((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 2, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 4:
                    {
                        matchReturn = MatchKeyword05((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 3, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 5:
                    {
                        matchReturn = MatchKeyword06((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 4, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 6:
                    {
                        matchReturn = MatchKeyword07((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 5, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 7:
                    {
                        matchReturn = MatchKeyword08((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 6, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 8:
                    {
                        matchReturn = MatchKeyword09((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 7, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 9:
                    {
                        matchReturn = MatchKeyword10((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 8, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 10:
                    {
                        matchReturn = MatchKeyword11((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 9, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 11:
                    {
                        matchReturn = MatchKeyword12((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 10, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 12:
                    {
                        matchReturn = MatchKeyword13((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 11, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 13:
                    {
                        matchReturn = MatchKeyword14((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 12, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 14:
                    {
                        matchReturn = MatchKeyword15((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 13, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                case 15:
                    {
                        matchReturn = MatchKeyword16((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 14, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
                // Label 16 is the flatmap continuation. Its state holds only three items, the
                // tail, env and globals, so its indexes differ from those of the keyword cases.
                case 16:
                    {
                        // The frame comes from arg, which is cast to Frame and is the head frame
                        // flatmap is currently processing. The tail in state[0] must be a Compound
                        // for the cast to succeed.
                        matchReturn = EvaluateSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Label 17 defers label 15, not 16, because 16 is the continuation. Label 15 then
                // runs MatchKeyword16, so no keyword is skipped.
                case 17:
                    {
                        matchReturn = MatchKeyword17((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 15, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                        break;
                    }
            }
            // For a label outside 0 to 17 no case runs, and null is returned rather than a stream.
            return matchReturn;
        }
        /// <summary>
        /// Constructs the form and registers it. The env, globals and type fields are inherited
        /// from Property.
        /// </summary>
        public SegmentForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) 
        {
            // This must come before defineVariable below. Inside this constructor env names the
            // field, since the parameter is called e, so the registration goes through this
            // assignment.
            this.env = e;
            this.globals = g;
            // type and the name registered below are the same symbol, SecondaryEffectsExp.
            type = TranslatorSymbols.SecondaryEffectsExp;
            // Binds SecondaryEffectsExp to this instance in e. Creating the form is therefore
            // enough to make it available under that name.
            env.defineVariable(TranslatorSymbols.SecondaryEffectsExp, this);
          }
        /// <summary>
        /// The Property entry point, which matches exp starting from a frame with no bindings. Here
        /// env and globals are the parameters for this match, not the fields the constructor set.
        /// The result is the stream MatchExpression builds, which is empty when nothing matches.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReturn = null;
            // PairFrame.nil is the empty frame, so any binding in a result frame, such as Rest,
            // was added during this match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            matchReturn = MatchExpression(exp, emptyFrame, env, globals);
        	return matchReturn;
        }
    }
}
