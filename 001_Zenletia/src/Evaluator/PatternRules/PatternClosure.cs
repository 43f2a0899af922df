/*
 * Matches s-expressions against fixed nested patterns and returns a stream of Frames recording
 * what each pattern variable bound, with KStream.theEmptyStream meaning no match. Each method
 * checks one level of shape, such as a head symbol via WfeHelper, a list length or a literal via
 * equalp. It then hands the remaining list and the growing Frame to the next method, so MatchRoot,
 * MatchBindingPair and MatchTopLevelPattern each start a chain. Steps that may yield several
 * frames pack this closure, a call id and pending arguments into a GenericInternalFunction or
 * GenericPromise for the stream library to resume. Segment steps try each split of a list and bind
 * the prefix as a SegmentAtom.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
    public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point for a ModifiersSymbol form. Its operands must be exactly one element,
        /// handled by MatchSingleOperand. Nothing along this chain adds a binding, so a success
        /// returns cframe as it was given, and any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper's result replaces exp. A non-null value is cast to Compound and only its
            // cdr goes on, so the head never reaches the next step. Null means the form did not
            // fit, and the empty stream is returned.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.ModifiersSymbol)) != null)
                return MatchSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a list of exactly one element: the list must not be nil and its cdr must be nil.
        /// For example, (x) passes x to MatchInnerExpression, while () and (x y) fail at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both tests compare by reference against the shared Compound.nil object, so an empty
            // list has to be that very instance to count as empty.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchInnerExpression(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The single operand must itself be a PublicDeclSymbol form. Its cdr goes to
        /// MatchEmptyTail3, which requires nil, so only a public-decl form with no operands
        /// succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.PublicDeclSymbol)) != null)
                return MatchEmptyTail3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Terminal check of the chain. A nil remainder succeeds by returning the frame itself,
        /// which is usable as a Flowable here. Any leftover element means the form had extra
        /// operands, and the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for a ClassDeclSymbol form; its operands are matched positionally by
        /// MatchTwoBindingsThenTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.ClassDeclSymbol)) != null)
                return MatchTwoBindingsThenTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes the class-decl operands in order: the first is bound as ClassInfoModsSymbol, the
        /// second as ClassInfoNameSymbol, and the third must satisfy MatchHeadExpression. Whatever
        /// follows goes to a continuation. Running out of elements before the third fails. Example:
        /// operands (m n h r1 r2) bind mods=m and name=n, match h, and hand (r1 r2) on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoBindingsThenTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The bound value is the raw element cast to Flowable, not evaluated. Reassigning
                // cframe carries the binding into every later step of this match.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.ClassInfoModsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Second positional slot. A list with a single operand stops here with the empty
            // stream, and the mods binding made above is simply dropped with the local frame.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.ClassInfoNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // A third element is required, since the head expression must be present for the form
            // to match.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame already holding both bindings is passed in, so every frame that
                // MatchHeadExpression returns includes mods and name.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchHeadExpression(exp.car, cframe, env, globals);
                PatternClosure target = this;
                // This closure, call id 56 and args (the remaining list, env and globals) form a
                // GenericInternalFunction that flatmap applies to the frames in matches. No frame
                // is stored in args, because each frame comes from matches itself. The id and the
                // order of args have to stay in step with how this closure's DelayedCallInterface
                // reads them.
                int callId = 56;
                object[] args = new object[3];
                args[0] = exp.cdr;
                args[1] = env;
                args[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a list whose first element is an ImplementsSymbol form with no operands. The
        /// rest of the list continues through a flatmap continuation with call id 55, and an empty
        /// list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchSegmentFunctor2 adds no bindings, so matches is either cframe itself or the
                // empty stream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchSegmentFunctor2(exp.car, cframe, env, globals);
                PatternClosure target = this;
                int callId = 55;
                object[] args = new object[3];
                args[0] = exp.cdr;
                args[1] = env;
                args[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one element, and that element must be a BlockSymbol form. The block's
        /// operands, however many there are, become one ClassInfoStatementsSymbol binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The single-element test runs before exp.car is read, so an empty list never has its
            // car taken.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchArgumentFunctor(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// After the BlockSymbol head check, the cdr holds the block's operands and goes straight
        /// to the segment binder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.BlockSymbol)) != null)
                return MatchSegmentArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The list is passed as both the current position and the segment start. No split search
        /// happens here: the whole operand list is captured in one step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentToFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Unlike the split-searching segment methods, this one returns no empty stream. It binds
        /// ClassInfoStatementsSymbol to a SegmentAtom running from exp to Compound.nil, which
        /// covers the whole remaining list, including an empty one. The extended frame is the
        /// single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.ClassInfoStatementsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Checks for an ImplementsSymbol head and then requires nothing after it, through
        /// MatchEmptyTailFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.ImplementsSymbol)) != null)
                return MatchEmptyTailFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same terminal rule as MatchEmptyTail3: nil succeeds with cframe unchanged, and anything
        /// else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The third class-decl element must be an ExtendsSymbol form with exactly one operand, and
        /// that operand must be a DotSymbol form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.ExtendsSymbol)) != null)
                return MatchSingleHeadArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one operand is allowed. For example, an extends form with two operands fails
        /// here, before any dot check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchHeadFunctor2(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The operands of the Dot form go to MatchRestSequence2, whose first element must be an
        /// IdDeclSymbol form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.DotSymbol)) != null)
                return MatchRestSequence2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The first dot operand must satisfy MatchTargetFunctor, and the remaining operands are
        /// resumed by the continuation with call id 54. An empty operand list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchTargetFunctor adds no bindings; it yields cframe or the empty stream,
                // depending on whether the literal check passes.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchTargetFunctor(exp.car, cframe, env, globals);
                PatternClosure target = this;
                // args carries exp.cdr, env and globals, the same layout as the other flatmap
                // continuations in this class. Only the id differs.
                int callId = 54;
                object[] args = new object[3];
                args[0] = exp.cdr;
                args[1] = env;
                args[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a one-element list whose element equalp AnalysisConstants.ClassInfoName. It adds
        /// no binding and returns cframe on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The element is compared with equalp instead of the reference checks used for nil,
            // and only after the length test guarantees that car exists.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants.ClassInfoName))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an IdDeclSymbol form whose sole operand equalp
        /// AnalysisConstants.UserControlName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTargetFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.IdDeclSymbol)) != null)
                return MatchKeywordLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Success returns cframe unchanged. A missing operand, extra operands or a different
        /// literal all fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants.UserControlName))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Second entry point. It starts from the empty PairFrame.nil rather than a caller's frame
        /// and binds ClassInfoSymbol to the first element. Exactly one more element must follow,
        /// and it is matched as a PropertyMarkerSymbol form. Example: (c p) binds ClassInfoSymbol
        /// to c and goes on with p; (c) and (c p q) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.ClassInfoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // After the first element is consumed, exactly one element must remain.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchPatternFunctor(exp.car, frame, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The operands of the PropertyMarkerSymbol form go to a split search through
        /// MatchPatternSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyMarkerSymbol)) != null)
                return MatchPatternSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// exp is both the remaining list and the segment start, so the first split tried has an
        /// empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds ways to split the list into a prefix bound to PropertyModsSymbol and a remainder
        /// accepted by MatchExpressionSequence. Splits are tried from the shortest prefix upward.
        /// Example: for (a b c) it tries () with (a b c), then (a) with (b c), then (a b) with (c).
        /// The first split that gives frames is returned, interleaved with a promise carrying where
        /// the search stopped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The promise receives initialFrame, the frame from before the PropertyModsSymbol
            // binding, not the extended cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            // The segment starts at iseg and at first ends at exp, the same place, so it begins
            // empty. The frame binds this one SegmentAtom object, and the loop widens it in place
            // through setEnd.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyModsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // The update runs exp = exp.cdr before segment.setEnd(exp), so the segment always ends
            // exactly where the remainder being tried begins. Swapping the two would leave the
            // segment one element short.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((object)(results = MatchExpressionSequence(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Success is tested by reference against theEmptyStream, so a failing step
                    // must return that exact instance.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = results;
                    PatternClosure target = this;
                    // args holds the current position, iseg, initialFrame, env and globals, which
                    // is enough to continue past this split. interleave mixes the promise's frames
                    // with those already found.
                    int callId = 52;
                    object[] args = new object[5];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = initialFrame;
                    args[3] = env;
                    args[4] = globals;
                    return first.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
                }
            // Reached only when no split produced frames. exp is nil at this point, so
            // MatchExpressionSequence returns the empty stream.
            return MatchExpressionSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches a remainder: its first element is bound as PropertyNameSymbol and must pass the
        /// predicate check in ApplyMatchResult3. The rest of the list goes to the continuation with
        /// call id 51 for each surviving frame. An empty remainder fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // BindExpression2 always returns a non-empty frame, so filtering happens only in
                // ApplyMatchResult3.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = ApplyMatchResult3(BindExpression2(exp.car, cframe, env, globals), env, globals);
                PatternClosure target = this;
                int callId = 51;
                object[] args = new object[3];
                args[0] = exp.cdr;
                args[1] = env;
                args[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds PropertyTypeSymbol and PropertyArgsSymbol to the first two elements in order,
        /// failing if either is missing, and sends the rest to MatchSegmentTail. Example: (t a i1 g
        /// s) binds type=t and args=a, then searches (i1 g s).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The rest serves as both position and segment start, so the PropertyImpsSymbol
            // segment begins empty.
            return MatchSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same split search as MatchSegmentSequence, but the prefix is bound to PropertyImpsSymbol
        /// and the remainder must have exactly two elements. Example: for (i1 i2 g s), prefixes ()
        /// and (i1) fail with remainders of four and three elements. Prefix (i1 i2) succeeds with
        /// remainder (g s), and that result is interleaved with a promise built from this position,
        /// iseg and initialFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyImpsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // As in MatchSegmentSequence, the remainder is advanced before setEnd, keeping the
            // prefix and remainder adjacent.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((object)(results = MatchLengthTwo(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = results;
                    PatternClosure target = this;
                    int callId = 50;
                    object[] args = new object[5];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = initialFrame;
                    args[3] = env;
                    args[4] = globals;
                    return first.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
                }
            // Reached only when no split matched. exp is nil here, and MatchLengthTwo decides
            // through its Length test.
            return MatchLengthTwo(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts a list of exactly two elements, binding the first to PropertyGetSymbol and the
        /// second to PropertySetSymbol. Any other length fails. The length test comes first, so the
        /// two cdr steps cannot run past the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLengthTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyGetSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertySetSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Filters a candidate frame through a predicate. An empty candidate fails at once.
        /// Otherwise the frame is adjoined to env so that the predicate lookup can see its
        /// bindings, and the predicate's result decides the outcome.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult3(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Checked first so that an empty stream is never cast to a Frame below.
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The cast requires matchresult to be a Frame; the BindExpression2 result passed
                // in by MatchExpressionSequence is one.
                result = LookupAndApplyProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                // Outcomes: an empty result fails; a singleton other than Globals.FALSE keeps the
                // original frame; a singleton FALSE fails; several values are flatmapped below.
                // The singleton stream itself is compared to FALSE by reference.
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = matchresult;
                    else
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    // With several predicate values, matchresult travels in args under call id 49,
                    // because the continuation receives only the values from source.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    PatternClosure target = this;
                    int callId = 49;
                    object[] args = new object[1];
                    args[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
                }
                return result;
            }
        }

        /// <summary>
        /// Looks up the procedure bound to StringPredicateSymbol and the value bound to
        /// PropertyNameSymbol in env, which now includes the candidate frame. cross with
        /// Compound.consFunc onto Compound.nil forms the argument list, and apply runs the
        /// procedure on it with a null third argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAndApplyProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringPredicateSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Binds PropertyNameSymbol to exp with no check and returns the extended frame, so this
        /// step never fails. The name is judged afterwards by the predicate in ApplyMatchResult3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
    }
}
