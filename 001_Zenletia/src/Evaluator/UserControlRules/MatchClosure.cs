/*
 * Implements four rewrite rules in one closure. apply picks a rule by closureid and runs that
 * rule's chain of matchers over the argument list. When the chain succeeds, apply expands a
 * template in the environment extended with the bindings found. Each matcher takes the frame of
 * bindings built so far and returns either a frame, extended or unchanged, or the shared
 * KStream.theEmptyStream for failure. Steps that follow a matcher are chained through flatmap with
 * a GenericInternalFunction whose integer label routes back into call, carrying the remaining
 * list, the environment and the globals in its state array. The templates look up the symbols the
 * matchers bound: MappedAttributesSymbol, RestSymbol and, in one rule, DescriptionSymbol.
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

namespace Zenletia.Evaluator.UserControlRules
{
	using AnalysisConstants = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants;
    /// <summary>
    /// A closure over the environment passed to the base constructor; one instance serves whichever
    /// rule closureid names and is also the callback target of its own flatmap continuations.
    /// </summary>
    public class MatchClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule in apply: 3, 2, 1 and 0 run the A, B, C and D matcher chains
        /// respectively.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// globals is not stored; matchers and templates receive globals through each apply call
        /// instead.
        /// </summary>
        public  MatchClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }
        /// <summary>
        /// Entry matcher of rule A. The argument list must have exactly two elements: the first is
        /// bound to MappedAttributesSymbol in a fresh frame and the second goes to
        /// MatchAtomSegment. For example (m s) binds m and goes on to match s, while (), (m) and (m
        /// s t) fail with the empty stream.
        /// </summary>
        public Flowable MatchHeadPair(Compound exp, Environment env, Globals globals)
        {
            // Each call starts from the empty frame, so the rule's bindings are built only from
            // this argument list.
            Frame frame = PairFrame.nil;
            // Creating a new frame
            if (exp != Compound.nil)
            {
                Binding bind = new Binding(SymbolAtoms.MappedAttributesSymbol, exp.car);
                // Binding functors
                frame = frame.addBinding(bind);
                // Binding parameters to values
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // After the first element is dropped exactly one must remain; the cdr test rejects
            // longer lists.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchAtomSegment(exp.car, frame, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second argument must be a SegmentAtom, and its segmentValue list is what the rest of
        /// the chain walks; any other expression fails.
        /// </summary>
        public Flowable MatchAtomSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return this.MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The segment's first element must pass MatchFunctorHead; each frame that yields is
        /// passed, through label 10 in call, to MatchWholeList with the remaining elements. An
        /// empty segment fails.
        /// </summary>
        public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return this.MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds whatever elements remain, including none, so this step succeeds for any frame it
        /// is given.
        /// </summary>
        public Flowable MatchWholeList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining list in a new SegmentAtom bound to RestSymbol; the template places
        /// this value after the rewritten head.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression against DotSymbol is cast to Compound,
        /// and its cdr, the elements after the head, goes to MatchRestList; null means no match.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return MatchRestList(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Dot form's first operand must pass MatchFunctorTarget; each resulting frame
        /// continues through label 9 to MatchSingleListA with the operands after it.
        /// </summary>
        public Flowable MatchRestList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return this.MatchFunctorTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns the frame unchanged only when exactly one operand remains and it is equalp to
        /// ZeroName, so the Dot form must have exactly two operands.
        /// </summary>
        public Flowable MatchSingleListA(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.ZeroName))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Dot form's first operand must be an IdDeclSymbol form, whose operands
        /// MatchSingleListB checks.
        /// </summary>
        public Flowable MatchFunctorTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchSingleListB(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an IdDecl form with exactly one operand equal to DefaultValueAttributeName. Rule
        /// A therefore needs a segment head that is a Dot form whose two operands are that IdDecl
        /// form and ZeroName.
        /// </summary>
        public Flowable MatchSingleListB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.DefaultValueAttributeName))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds rule A's result from env, which must already hold the match bindings.
        /// AttributeMarkerSymbol's value is applied to the list (DefaultValueName IntegerZero), and
        /// that one-element list is appended to the MappedAttributesSymbol value. SegmentSymbol's
        /// value is applied to the appended list. SelectPropertyAttributesSymbol's value is then
        /// applied to the two-element list of that result and the RestSymbol value. Lists are
        /// assembled through cross with consFunc and appendFunc.
        /// </summary>
        public Flowable ExpandTemplateA(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.DefaultValueName.cross(Compound.consFunc, AnalysisConstants.IntegerZero.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule B, run for closureid 2, repeats rule A's chain step for step; it differs only in
        /// the keyword MatchSingleListC checks and the value ExpandTemplateB inserts.
        /// </summary>
        public Flowable MatchHeadPairB(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Creating a new frame
            if (exp != Compound.nil)
            {
                Binding bind = new Binding(SymbolAtoms.MappedAttributesSymbol, exp.car);
                // Binding functors
                frame = frame.addBinding(bind);
                // Binding parameters to values
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchAtomSegmentB(exp.car, frame, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// As in rule A, only a SegmentAtom continues the chain.
        /// </summary>
        public Flowable MatchAtomSegmentB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return this.MatchSegmentListB(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Frames from the head check continue through label 7 to MatchWholeListB.
        /// </summary>
        public Flowable MatchSegmentListB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return this.MatchFunctorHeadB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Flowable MatchWholeListB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrameB(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the rest of the segment to RestSymbol for ExpandTemplateB.
        /// </summary>
        public Flowable BindSegmentFrameB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The segment head must again be a DotSymbol form.
        /// </summary>
        public Flowable MatchFunctorHeadB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return MatchRestListB(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Frames from the IdDecl check continue through label 6 to MatchSingleListC.
        /// </summary>
        public Flowable MatchRestListB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return this.MatchFunctorTargetB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule B requires FalseUpperKeyword here where rule A requires ZeroName.
        /// </summary>
        public Flowable MatchSingleListC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.FalseUpperKeyword))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first Dot operand must be an IdDecl form.
        /// </summary>
        public Flowable MatchFunctorTargetB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchSingleListD(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same DefaultValueAttributeName requirement as in rule A.
        /// </summary>
        public Flowable MatchSingleListD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.DefaultValueAttributeName))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as ExpandTemplateA, but the marker receives (DefaultValueName FalseKeyword).
        /// </summary>
        public Flowable ExpandTemplateB(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.DefaultValueName.cross(Compound.consFunc, AnalysisConstants.FalseKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule C, run for closureid 1, is the same chain again; it requires TrueUpperKeyword as
        /// the second Dot operand.
        /// </summary>
        public Flowable MatchHeadPairC(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Creating a new frame
            if (exp != Compound.nil)
            {
                Binding bind = new Binding(SymbolAtoms.MappedAttributesSymbol, exp.car);
                // Binding functors
                frame = frame.addBinding(bind);
                // Binding parameters to values
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchAtomSegmentC(exp.car, frame, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a SegmentAtom argument continues.
        /// </summary>
        public Flowable MatchAtomSegmentC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return this.MatchSegmentListC(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Frames continue through label 4 to MatchWholeListC.
        /// </summary>
        public Flowable MatchSegmentListC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return this.MatchFunctorHeadC(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Flowable MatchWholeListC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrameC(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the rest of the segment to RestSymbol for ExpandTemplateC.
        /// </summary>
        public Flowable BindSegmentFrameC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The segment head must be a DotSymbol form.
        /// </summary>
        public Flowable MatchFunctorHeadC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return MatchRestListC(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Frames from the IdDecl check continue through label 3 to MatchSingleListE.
        /// </summary>
        public Flowable MatchRestListC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return this.MatchFunctorTargetC(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule C's distinguishing check: the operand must equal TrueUpperKeyword.
        /// </summary>
        public Flowable MatchSingleListE(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.TrueUpperKeyword))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first Dot operand must be an IdDecl form.
        /// </summary>
        public Flowable MatchFunctorTargetC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchSingleListF(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same DefaultValueAttributeName requirement as in rules A and B.
        /// </summary>
        public Flowable MatchSingleListF(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.DefaultValueAttributeName))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as ExpandTemplateA, but the marker receives (DefaultValueName TrueKeyword).
        /// </summary>
        public Flowable ExpandTemplateC(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.DefaultValueName.cross(Compound.consFunc, AnalysisConstants.TrueKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry for rule D, run for closureid 0. The arguments have the same two-element shape as
        /// in the other rules. Here the segment head must be a New form wrapping a single Call
        /// form, and one Call operand is captured into its own binding.
        /// </summary>
        public Flowable MatchHeadPairD(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Creating a new frame
            if (exp != Compound.nil)
            {
                Binding bind = new Binding(SymbolAtoms.MappedAttributesSymbol, exp.car);
                // Binding functors
                frame = frame.addBinding(bind);
                // Binding parameters to values
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchAtomSegmentD(exp.car, frame, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchAtomSegmentD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return this.MatchSegmentListD(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Frames from the New form match continue through label 1 to MatchWholeListD with the
        /// segment's remaining elements.
        /// </summary>
        public Flowable MatchSegmentListD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return this.MatchFunctorHeadD(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Flowable MatchWholeListD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrameD(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the rest of the segment to RestSymbol for ExpandTemplateD.
        /// </summary>
        public Flowable BindSegmentFrameD(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Unlike the other rules, the head is checked against NewSymbol instead of DotSymbol.
        /// </summary>
        public Flowable MatchFunctorHeadD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.NewSymbol)) != null)
                return MatchRestListD(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The New form takes exactly one operand, which goes straight to MatchFunctorTargetD; no
        /// flatmap is needed because nothing follows it inside the form.
        /// </summary>
        public Flowable MatchRestListD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchFunctorTargetD(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// That operand must be a CallSymbol form, whose operands MatchSegmentListE matches.
        /// </summary>
        public Flowable MatchFunctorTargetD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null)
                return MatchSegmentListE(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Call form's first operand must be an IdDecl form naming DescriptionAttributeName;
        /// each frame from that check goes through label 0 to BindBindingFrame with the remaining
        /// operands.
        /// </summary>
        public Flowable MatchSegmentListE(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return this.MatchFunctorTargetE(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one operand after the IdDecl form and binds it to DescriptionSymbol.
        /// For Call operands (idDecl v) the frame gains DescriptionSymbol bound to v; zero, two or
        /// more remaining operands fail.
        /// </summary>
        public Flowable BindBindingFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.DescriptionSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Call form's first operand must be an IdDecl form.
        /// </summary>
        public Flowable MatchFunctorTargetE(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchSingleListG(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a single operand equal to DescriptionAttributeName.
        /// </summary>
        public Flowable MatchSingleListG(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.DescriptionAttributeName))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same outer shape as the other templates, but the marker receives (DescriptionName x),
        /// where x is ArrowSymbol's value applied to the one-element list holding the
        /// DescriptionSymbol binding.
        /// </summary>
        public Flowable ExpandTemplateD(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.DescriptionName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.DescriptionSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects built in this class.
        /// label picks the step, state holds what the creating call site stored, and arg is the
        /// frame produced by the step before. Matching labels expect state as [remaining list,
        /// environment, globals]; expansion labels 2, 5, 8 and 11 expect state as [globals].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                // Labels 0 and 1 continue rule D, 3 and 4 rule C, 6 and 7 rule B, and 9 and 10
                // rule A.
                case 0:
                    res = this.BindBindingFrame(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                 case 1:
                    res = this.MatchWholeListD(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                 // Expansion step for rule D: arg's head is taken as the matched frame and
                 // adjoined to this closure's env. The extended environment is kept in
                 // InternalFunction.addjoinresult and then passed to the template.
                 case 2:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    res = this.ExpandTemplateD(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                 case 3:
                    res = this.MatchSingleListE(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                 case 4:
                    res = this.MatchWholeListC(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                 // Same expansion step for rule C.
                 case 5:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    res = this.ExpandTemplateC(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                 case 6:
                    res = this.MatchSingleListC(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                 case 7:
                    res = this.MatchWholeListB(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                 // Same expansion step for rule B.
                 case 8:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    res = this.ExpandTemplateB(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                 case 9:
                    res = this.MatchSingleListA(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                 case 10:
                    res = this.MatchWholeList(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                 // Same expansion step for rule A.
                 case 11:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    res = this.ExpandTemplateA(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
            }
            return res;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. When exp is not CallXOperatorSymbol, only the
        /// first frame, from getHead, is adjoined to env and expanded at once. When exp is
        /// CallXOperatorSymbol, every frame is expanded through flatmap with the rule's expansion
        /// label. A failed match is handled after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable tem = null;
            switch (closureid)
            {
            case 3:
                tem = this.MatchHeadPair(args, env, globals);
                // On success the chain returns a frame, so a reference comparison with the shared
                // empty stream tells success from failure.
                if (tem != KStream.theEmptyStream)
                    if (exp != SymbolAtoms.CallXOperatorSymbol)
                        res = ExpandTemplateA(env.adjoin((Frame)tem.getHead()), globals);
                    else
                        res = tem.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                break;
            case 2:
                tem = this.MatchHeadPairB(args, env, globals);
                // Rule B uses expansion label 8.
                if (tem != KStream.theEmptyStream)
                    if (exp != SymbolAtoms.CallXOperatorSymbol)
                        res = ExpandTemplateB(env.adjoin((Frame)tem.getHead()), globals);
                    else
                        res = tem.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
                break;
            case 1:
                tem = this.MatchHeadPairC(args, env, globals);
                // Rule C uses expansion label 5.
                if (tem != KStream.theEmptyStream)
                    if (exp != SymbolAtoms.CallXOperatorSymbol)
                        res = ExpandTemplateC(env.adjoin((Frame)tem.getHead()), globals);
                    else
                        res = tem.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                break;
            case 0:
                tem = this.MatchHeadPairD(args, env, globals);
                // Rule D uses expansion label 2.
                if (tem != KStream.theEmptyStream)
                    if (exp != SymbolAtoms.CallXOperatorSymbol)
                        res= ExpandTemplateD(env.adjoin((Frame)tem.getHead()), globals);
                    else
                        res = tem.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                break;
            }
            // No match: under CallXOperatorSymbol the caller gets an empty stream. Otherwise a
            // SymbolAtom exp is returned as it is, and anything else raises UnknownErrorException
            // carrying exp's text, or "Out of the language" when exp is null.
            if(tem == KStream.theEmptyStream)
                if (exp == SymbolAtoms.CallXOperatorSymbol)
                    res = KStream.theEmptyStream;
                else
                if (exp is SymbolAtom)
                    res= exp;
                else
                    throw new UnknownErrorException((exp==null)?"Out of the language":exp.ToString());
            // res is the expansion, the flatmapped stream, or the fallback chosen above.
            return res;
        }
    }
}
