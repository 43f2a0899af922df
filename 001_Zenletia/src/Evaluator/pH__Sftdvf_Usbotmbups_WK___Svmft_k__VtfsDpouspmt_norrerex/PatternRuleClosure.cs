/*
 * Rewrites attribute lists through four rules, and the closure id given at construction picks the
 * rule. Each rule matches its argument list in continuation style: a matcher returns a stream of
 * binding frames, or KStream.theEmptyStream on failure. Later steps are chained with flatmap or
 * interleave through GenericInternalFunction and GenericPromise objects, and their integer labels
 * are dispatched back into this class by call. apply runs the chosen matcher, then builds one
 * output from the first frame, or, when exp is CallXOperatorSymbol, maps a builder over every
 * frame. The builders look up SelectPropertyAttributesSymbol and related functions in the
 * environment and call them with lists built by cross with consFunc or appendFunc.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace   Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    
    
    /// <summary>
    /// The env read by call's labels 4, 7, 12 and 15 is the field inherited from ClosureAtom, which
    /// the constructor passes to the base class.
    /// </summary>
    public class PatternRuleClosure : ClosureAtom
    {
        
        /// <summary>
        /// Used by rule 3. The arguments must be exactly two: the first is bound to
        /// MappedAttributesSymbol, and the second must be a segment. For example, (m s) with s a
        /// SegmentAtom continues with the frame {MappedAttributesSymbol: m}, while (), (m) and (m s
        /// t) give the empty stream.
        /// </summary>
        public Flowable MatchHeadBinding(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)(PairFrame.nil);
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // exp now holds the arguments after the first, so a one-element remainder means
            // exactly two arguments in total.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSegmentOperand(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Any non-segment second argument fails here, before the segment's contents are looked at.
        /// </summary>
        public Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchSegmentRemainder(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The segment's first element must match the DotSymbol pattern. Label 14 then gets each
        /// frame that match produces, along with the remaining elements in state[0], so those
        /// elements become the rest binding. An empty segment fails.
        /// </summary>
        public Flowable MatchSegmentRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchFunctorHeadOne(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentFromHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExtendWithSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a segment that runs from exp to the end of the list. This step never
        /// fails, so the extended frame itself is returned as the single solution.
        /// </summary>
        public Flowable ExtendWithSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Flowable)new SegmentAtom(exp, Compound.nil))));
        }
        
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns the form when it is headed by DotSymbol, or
        /// null otherwise. On success only its operands (cdr) go on.
        /// </summary>
        public Flowable MatchFunctorHeadOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return MatchFunctorRemainder(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first operand must be (IdDeclSymbol LocalizableAttributeName). Label 13 then
        /// requires the other operands to be exactly YesKeyword, so the whole element is (DotSymbol
        /// (IdDeclSymbol LocalizableAttributeName) YesKeyword).
        /// </summary>
        public Flowable MatchFunctorRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchFunctorHeadTwo(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes the frame through unchanged only when exactly one operand is left and it is
        /// equalp to YesKeyword. (Yes) succeeds; () and (Yes Yes) fail.
        /// </summary>
        public Flowable MatchLiteralOperandOne(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.YesKeyword))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Checks that the form is headed by IdDeclSymbol and passes its operands to the
        /// single-literal test.
        /// </summary>
        public Flowable MatchFunctorHeadTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchLiteralOperandTwo(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchLiteralOperandTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the IdDeclSymbol form has the single operand
            // LocalizableAttributeName.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.LocalizableAttributeName))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Output for rule 3, read from inside out, with MappedAttributesSymbol bound to m and
        /// RestSymbol to r. It calls IdMarkerSymbol on (TrueKeyword) to get i, then
        /// AttributeMarkerSymbol on (LocalizableName i) to get a, then SegmentSymbol on m appended
        /// with (a) to get s. The result is SelectPropertyAttributesSymbol applied to (s r). Each
        /// apply passes null as its exp argument.
        /// </summary>
        public Flowable BuildHeadTemplate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Flowable)AnalysisConstants.LocalizableName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(((Flowable)AnalysisConstants.TrueKeyword).cross(Compound.consFunc, ((Flowable)(Compound.nil))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Used by rule 2. It takes the same two-argument shape as MatchHeadBinding and differs
        /// only in how the segment's first element is matched and in its continuation labels.
        /// </summary>
        public Flowable MatchHeadBindingAlt(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)(PairFrame.nil);
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSegmentOperandAlt(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentOperandAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchSegmentRemainderAlt(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 11 binds the segment elements after the first element as the rest, for every frame
        /// that MatchWithInterleave yields.
        /// </summary>
        public Flowable MatchSegmentRemainderAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchWithInterleave(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentFromHeadAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExtendWithSegmentBindingAlt(exp, exp, cframe, env, globals);
        }
        
        public Flowable ExtendWithSegmentBindingAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Flowable)new SegmentAtom(exp, Compound.nil))));
        }
        
        /// <summary>
        /// Offers two alternatives for the first element, both starting from the same incoming
        /// frame. The YesKeyword variant is computed now; the DefaultKeyword variant waits in a
        /// label 10 promise. interleave merges the two solution streams, so an element with either
        /// value is accepted.
        /// </summary>
        public Flowable MatchWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfRest1 keeps the frame as it was on entry, so the deferred alternative starts from
            // the same bindings as the first one.
            Frame wfRest1 = cframe;
            Flowable alternative1 = null;
            alternative1 = MatchFunctorChainHead(exp, cframe, env, globals);
            return ((Flowable)(alternative1)).interleave(new GenericPromise(this, 10, new object[]{exp, wfRest1, env, globals}));
        }
        
        public Flowable MatchAnyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchExpressionCheck(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Deferred alternative: a DotSymbol form whose first operand is (IdDeclSymbol
        /// PersistableAttributeName) and whose remaining operands, checked by label 9, must be
        /// exactly DefaultKeyword.
        /// </summary>
        public Flowable MatchExpressionCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchFunctorCheckAlt(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Ends the deferred alternative; it succeeds only on a single DefaultKeyword operand.
        /// </summary>
        public Flowable MatchLiteralOperandThree(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.DefaultKeyword))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFunctorCheckAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchLiteralOperandFour(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchLiteralOperandFour(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.PersistableAttributeName))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Immediate alternative: the same DotSymbol and PersistableAttributeName shape, but label
        /// 8 requires the remaining operands to be exactly YesKeyword.
        /// </summary>
        public Flowable MatchFunctorChainHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return MatchFunctorChainRemainder(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFunctorChainRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchFunctorCheckThird(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchLiteralOperandFive(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.YesKeyword))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFunctorCheckThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchLiteralOperandSix(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchLiteralOperandSix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.PersistableAttributeName))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Output for rule 2. It has the same structure as BuildHeadTemplate, but the attribute
        /// marker is built from DesignerSerializationVisibilityAttributeName, and the
        /// IdMarkerSymbol call gets DesignerSerializationVisibleValue.
        /// </summary>
        public Flowable BuildChainTemplate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Flowable)AnalysisConstants.DesignerSerializationVisibilityAttributeName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(((Flowable)AnalysisConstants.DesignerSerializationVisibleValue).cross(Compound.consFunc, ((Flowable)(Compound.nil))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Used by rule 1. It takes the same two-argument shape, and the segment's first element
        /// must be (DotSymbol (IdDeclSymbol PersistableAttributeName) NoKeyword).
        /// </summary>
        public Flowable MatchPrefixOperands(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)(PairFrame.nil);
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchPrefixSegment(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchPrefixSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchPrefixSegmentRemainder(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 6 binds the segment elements after the matched first element as the rest.
        /// </summary>
        public Flowable MatchPrefixSegmentRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchPrefixFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchPrefixFromHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExtendWithPrefixSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable ExtendWithPrefixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Flowable)new SegmentAtom(exp, Compound.nil))));
        }
        
        public Flowable MatchPrefixFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
                return MatchPrefixFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 5 checks the DotSymbol form's remaining operands once the IdDeclSymbol operand has
        /// matched.
        /// </summary>
        public Flowable MatchPrefixFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchPrefixFunctorCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when the single remaining operand is equalp to NoKeyword.
        /// </summary>
        public Flowable MatchPrefixLiteralOne(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.NoKeyword))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchPrefixFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchPrefixLiteralTwo(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchPrefixLiteralTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.PersistableAttributeName))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Output for rule 1. It is built the same way as BuildChainTemplate, but with
        /// DesignerSerializationHiddenValue in place of the visible value.
        /// </summary>
        public Flowable BuildPrefixTemplate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Flowable)AnalysisConstants.DesignerSerializationVisibilityAttributeName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(((Flowable)AnalysisConstants.DesignerSerializationHiddenValue).cross(Compound.consFunc, ((Flowable)(Compound.nil))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Used by rule 0. The segment's first element must be (NewSymbol (CallSymbol (IdDeclSymbol
        /// CategoryAttributeName) c)), and c is captured as CatSymbol.
        /// </summary>
        public Flowable MatchRuleOperands(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)(PairFrame.nil);
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchRuleSegment(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchRuleSegmentRemainder(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 3 binds whatever follows the NewSymbol element as the rest.
        /// </summary>
        public Flowable MatchRuleSegmentRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchRuleFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleFromHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExtendWithRuleSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable ExtendWithRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Flowable)new SegmentAtom(exp, Compound.nil))));
        }
        
        public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.NewSymbol)) != null)
                return MatchRuleFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The NewSymbol form must have exactly one operand, the CallSymbol form; a missing or
        /// extra operand fails.
        /// </summary>
        public Flowable MatchRuleFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchRuleFunctorCheck(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null)
                return MatchRuleFunctorRest(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 2 gets the CallSymbol operands that follow the IdDeclSymbol operand and captures
        /// the last of them.
        /// </summary>
        public Flowable MatchRuleFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchRuleLiteral(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one operand may be left, and it is bound to CatSymbol. For example, CallSymbol
        /// operands ((IdDeclSymbol CategoryAttributeName) c) leave (c) here, so CatSymbol becomes
        /// c; zero or two leftovers fail.
        /// </summary>
        public Flowable BindRuleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.CatSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
                return MatchRuleLiteralTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only the literal CategoryAttributeName is accepted as the IdDeclSymbol operand.
        /// </summary>
        public Flowable MatchRuleLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.CategoryAttributeName))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable ResolveRuleEnvironment(Environment env, Globals globals)
        {
            return RewriteWithEnvironment(env, globals);
        }
        
        /// <summary>
        /// Finishes rule 0 in one of two ways. If the head of the value bound to
        /// MappedAttributesSymbol already contains an (AttributeMarkerSymbol CategoryName v) entry,
        /// the attributes and rest are handed to SelectPropertyAttributesSymbol without adding a
        /// marker. Otherwise a marker is built from CatSymbol and appended.
        /// </summary>
        public Flowable RewriteWithEnvironment(Environment env, Globals globals)
        {
            // bd must be a SegmentAtom for the first branch to match.
            Sexp bd = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
            Flowable result = null;
            Frame emptyFrame = (Frame)(PairFrame.nil);
            // Only the first frame of the scan is adjoined. Its bindings (StatementSlotOne,
            // CategorySymbol, StatementSlotTwo) are not read by the builder below.
            if ((result = MatchExpressionSegment(bd, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)result.getHead()));
                return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
            }
            else
                if ((result = ReturnFrame(bd, (Frame)(PairFrame.nil), env, globals)) != KStream.theEmptyStream)
                {
                    // ReturnFrame returns the empty frame, so adjoining it adds no bindings.
                    // CatSymbol and RestSymbol still resolve from the environment that apply or
                    // label 4 built.
                    env = env.adjoin(((Frame)result.getHead()));
                    // Builds SelectPropertyAttributesSymbol applied to (s r). s is SegmentSymbol
                    // applied to the mapped attributes appended with (AttributeMarkerSymbol
                    // applied to (CategoryName cat)), where cat is the CatSymbol value. r is the
                    // rest.
                    return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Flowable)AnalysisConstants.CategoryName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CatSymbol).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, ((Flowable)(Compound.nil)))), null, globals);
                }
                else
                    return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts any expression: it ignores expr and returns the given frame as the only
        /// solution.
        /// </summary>
        public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable MatchExpressionSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The scan starts with both the moving position and the segment start at the first
        /// element.
        /// </summary>
        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentValueRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans the segment for the first (AttributeMarkerSymbol CategoryName v) element.
        /// StatementSlotOne is bound to the elements before it, CategorySymbol to v, and
        /// StatementSlotTwo to the elements after it. For example, (a b (AttributeMarkerSymbol
        /// CategoryName x) c) gives StatementSlotOne (a b), CategorySymbol x and StatementSlotTwo
        /// (c).
        /// </summary>
        public Flowable MatchSegmentValueRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The label 1 promise later resumes from wfRest1, the frame saved before
            // StatementSlotOne is bound, and builds a new seg there. Its own prefix binding
            // therefore does not alias this one.
            Frame wfRest1 = cframe;
            Flowable alternative1 = null;
            // seg runs from iseg up to exp. It is bound once before the loop and then widened in
            // place with setEnd, so when a match returns, the binding covers exactly the elements
            // skipped so far.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, ((Flowable)seg)));
            // exp moves on first and setEnd then takes the new exp. After skipping a and b, seg
            // covers (a b).
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((alternative1 = MatchSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return alternative1.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, wfRest1, env, globals}));
            // This is reached only when no position matched. MatchSegmentTail on nil returns the
            // empty stream.
            return MatchSegmentTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 0 receives the elements after the matched marker and binds them to
        /// StatementSlotTwo.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchSegmentTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExtendWithSegmentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Never fails: it binds StatementSlotTwo to the segment from exp to the end of the list.
        /// </summary>
        public Flowable ExtendWithSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, ((Flowable)new SegmentAtom(exp, Compound.nil))));
        }
        
        /// <summary>
        /// The element must be a form headed by AttributeMarkerSymbol.
        /// </summary>
        public Flowable MatchSegmentTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol)) != null)
                return MatchSegmentTailArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The form needs exactly two operands, and the first must be equalp to CategoryName. For
        /// example, (CategoryName x) binds CategorySymbol to x, while (CategoryName) or (Other x)
        /// fail.
        /// </summary>
        public Flowable MatchSegmentTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
                if (!exp.car.equalp(AnalysisConstants.CategoryName))
                    return KStream.theEmptyStream;
                else
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Resumes a chained step from its label. In flatmap labels, arg is the frame yielded by
        /// the previous step, and state holds the remainder plus env and globals captured when the
        /// step was chained. Promise labels 1 and 10 do not use arg and rebuild everything from
        /// state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                
                case 0: 
                    retval = MatchSegmentFromStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                // Resumes the segment scan one element after the current match, using the original
                // segment start and the saved frame.
                case 1: 
                    retval = MatchSegmentValueRemainder(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                
                case 2: 
                    retval = BindRuleVariable((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                case 3: 
                    retval = MatchRuleFromHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                // Labels 4, 7, 12 and 15 finish apply's CallXOperatorSymbol path. Each adjoins the
                // closure's env with the first element of arg as a frame and runs the rule's
                // builder; state[0] holds globals. The adjoined env is also stored in the static
                // InternalFunction.addjoinresult.
                case 4: 
                    InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                    retval = ResolveRuleEnvironment(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                
                case 5: 
                    retval = MatchPrefixLiteralOne((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                case 6: 
                    retval = MatchPrefixFromHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                case 7: 
                    InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                    retval = BuildPrefixTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                
                case 8: 
                    retval = MatchLiteralOperandFive((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                case 9: 
                    retval = MatchLiteralOperandThree((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                // Deferred DefaultKeyword alternative for rule 2, started with the frame saved
                // before the YesKeyword attempt.
                case 10: 
                    retval = MatchAnyExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                
                case 11: 
                    retval = MatchSegmentFromHeadAlt((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                case 12: 
                    InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                    retval = BuildChainTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                
                case 13: 
                    retval = MatchLiteralOperandOne((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                case 14: 
                    retval = MatchSegmentFromHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                
                case 15: 
                    InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                    retval = BuildHeadTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
            }
            return retval;
        }
        
        /// <summary>
        /// Chooses the rule in apply: 3 is the LocalizableAttributeName rule, 2 the
        /// PersistableAttributeName with Yes or Default rule, 1 the PersistableAttributeName with
        /// No rule, and 0 the category rule.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// Only cid is kept; env goes to the base class, and globals is not stored.
        /// </summary>
        public PatternRuleClosure(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the chosen matcher on args. When exp is not CallXOperatorSymbol, only the first
        /// frame of the match is used to build a single result. When it is, the label 15, 12, 7 or
        /// 4 builder is flatmapped over every frame, so every solution yields an output.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable ar = null;
            switch (closureid)
            {
                
                case 3: 
                    ar = MatchHeadBinding(args, env, globals);
                    if (ar != KStream.theEmptyStream)
                        if (exp != SymbolAtoms.CallXOperatorSymbol)
                            ret = BuildHeadTemplate(env.adjoin(((Frame) ar.getHead())), globals);
                        else
                            ret = ar.flatmap(new GenericInternalFunction(this, 15, new object[]{globals}));
                    break;
                
                case 2: 
                    ar = MatchHeadBindingAlt(args, env, globals);
                    if (ar != KStream.theEmptyStream)
                        if (exp != SymbolAtoms.CallXOperatorSymbol)
                            ret = BuildChainTemplate(env.adjoin(((Frame) ar.getHead())), globals);
                        else
                            ret = ar.flatmap(new GenericInternalFunction(this, 12, new object[]{globals}));
                    break;
                
                case 1: 
                    ar = MatchPrefixOperands(args, env, globals);
                    if (ar != KStream.theEmptyStream)
                        if (exp != SymbolAtoms.CallXOperatorSymbol)
                            ret = BuildPrefixTemplate(env.adjoin(((Frame) ar.getHead())), globals);
                        else
                            ret = ar.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
                    break;
                
                case 0: 
                    ar = MatchRuleOperands(args, env, globals);
                    if (ar != KStream.theEmptyStream)
                        if (exp != SymbolAtoms.CallXOperatorSymbol)
                            ret = ResolveRuleEnvironment(env.adjoin(((Frame) ar.getHead())), globals);
                        else
                            ret = ar.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
                    break;
                }
            // On a failed match, CallXOperatorSymbol gets the empty stream (no solutions) and any
            // other symbol exp is returned as it came in. A null exp throws with "Out of the
            // language", and any other value throws with its text.
            if (ar == KStream.theEmptyStream)
                if (exp == SymbolAtoms.CallXOperatorSymbol)
                    ret = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        ret = exp;
                    else
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return ret;
        }
    }
}
