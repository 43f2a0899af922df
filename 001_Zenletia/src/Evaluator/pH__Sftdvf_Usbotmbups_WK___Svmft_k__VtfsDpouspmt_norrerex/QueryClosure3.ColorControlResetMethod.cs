/*
 * Pattern-matching rules over the syntax trees of property declarations that, when they succeed,
 * append a generated public virtual reset method to the current class's extra declarations.
 * EvaluateRuleForm takes the first property declaration and either builds the method at once,
 * using an m-prefixed field name, or defers to EvaluateBodyRule. EvaluateBodyRule looks at the
 * first get accessor and builds the same method around the field that its match bound.
 * RunAllSolutions drives the whole search for its side effects, then builds a selection term from
 * environment variables. The keyword matchers return the incoming frame as their single solution,
 * or the empty stream when nothing matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    public partial class QueryClosure3 : ClosureAtom {
        /// <summary>
        /// Matches a list element by element: the head goes through EvaluateAfterFunctor, and each
        /// frame it yields is flatmapped into continuation 39, which is given the rest of the list
        /// together with env and globals.
        /// </summary>
        public Flowable EvaluateSequence2(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An exhausted list yields no solutions rather than a frame.
            if (exp != Compound.nil) {
                
                return EvaluateAfterFunctor(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals }));
            } else
                return KStream.theEmptyStream;

        }
        
        /// <summary>
        /// Succeeds only on a one-element list whose element is equal (by equalp) to
        /// ColorControlName; lists with more elements fail, and the frame is passed on unchanged.
        /// </summary>
        public Flowable MatchKeywordForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.ColorControlName)) 
                return cframe;
            

            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts an expression only when its functor passes the check against IdDeclSymbol.
        /// </summary>
        public Flowable EvaluateAfterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            // The checked expression replaces exp, so the cast below applies to the returned value
            // and not to the argument as passed in.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null) {
                // Only the argument list, the cdr after the functor, is matched against the
                // keyword.
                return MatchAlternateKeywordForm(((Compound) exp).cdr, cframe, env, globals);
            } else
                return KStream.theEmptyStream;

        }
        
        /// <summary>
        /// Works like MatchKeywordForm, but the one element it accepts is
        /// DefaultValueAttributeName.
        /// </summary>
        public Flowable MatchAlternateKeywordForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.DefaultValueAttributeName)) {
                return cframe;

            }
            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Entry point that runs EvaluateRuleForm to completion and then returns a separately built
        /// result.
        /// </summary>
        public Flowable RunAllSolutions(Environment env, Globals globals) {

                // All solutions are forced so that every reset method the rules generate is added
                // to the class before the result term is built.
                EvaluateRuleForm(env, globals).forceAllSolutions();
                // Builds SelectPropertyAttributes applied to a two-element list: Segment applied
                // to MappedAttributes appended to nil, followed by the Rest value.
                return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);

        }

        /// <summary>
        /// Only the first property declaration is examined. When MatchSegmentAtom2 matches, the decision moves
        /// on to the get accessor; otherwise the reset method is emitted directly with an
        /// m-prefixed field.
        /// </summary>
        public Flowable EvaluateRuleForm(Environment env, Globals globals) {

                // getHead takes the first declaration only, so any later declarations are not
                // examined in this call.
                Sexp drv = env.lookupVariable(SymbolAtoms.PropertyDeclarationsSymbol).getHead();
                Flowable res = null;
                Frame frame = PairFrame.nil;
                // Only the first frame of the match is adjoined, so any further solutions from
                // MatchSegmentAtom2 are dropped.
                if ((res = MatchSegmentAtom2(drv, frame, env, globals)) != KStream.theEmptyStream) {
                    // Adjoining the frame makes the match's bindings visible to the lookups in
                    // EvaluateBodyRule.
                    env = env.adjoin((Frame) res.getHead());

                        return EvaluateBodyRule(env, globals);
                } else if ((res = ReturnFrameUnchanged(drv, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame) res.getHead());
                    // Passes SetClassExtraDeclarations, run on CurrentClass, a method term made of
                    // the name StringAppend(ResetName, CurrentPropertyName), a void return, empty
                    // args, and a body that assigns to StringAppend(FieldPrefixM,
                    // CurrentPropertyName) the dotted chain of SystemName, DrawingName,
                    // SystemColorsName and ControlName, nested from the left. After these come the
                    // public and virtual markers and embedded comments wrapping an empty Segment.
                    return MUtils.theexecuting(new Compound(SymbolAtoms.SetClassExtraDeclarationsSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).apply(env.lookupVariable(SymbolAtoms.MethodMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.ResetName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.VoidMarkerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignPercentSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.FieldPrefixM.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.SystemName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AnalysisConstants.DrawingName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AnalysisConstants.SystemColorsName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AnalysisConstants.ControlName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PublicMarkerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                }

                // Reached when neither match produced a solution.
                return Globals.FALSE;
 }

        /// <summary>
        /// Ignores expr and hands back the frame it was given, so it acts as a fallback match that
        /// adds no bindings.
        /// </summary>
        public Flowable ReturnFrameUnchanged(Sexp expr, Frame cframe, Environment env, Globals globals) {

                return cframe;
 }

        /// <summary>
        /// Inspects the first property get accessor. When MatchSequenceRule matches, the field it bound is
        /// reset; when KeepFrame matches instead, the work goes to EvaluateRule; otherwise the result
        /// is FALSE.
        /// </summary>
        public Flowable EvaluateBodyRule(Environment env, Globals globals) {

                // As above, only the first get accessor is considered.
                Sexp drv = env.lookupVariable(SymbolAtoms.PropertyGetSymbol).getHead();
                Flowable res = null;
                Frame frame = PairFrame.nil;
                // MatchSequenceRule is tried first, so KeepFrame is consulted only when it
                // produces no solutions.
                if ((res = MatchSequenceRule(drv, frame, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame) res.getHead());

                        // Same method term as in EvaluateRuleForm, except that the assignment
                        // target is the FieldName value bound by the match, not a name derived
                        // from the property.
                        return MUtils.theexecuting(new Compound(SymbolAtoms.SetClassExtraDeclarationsSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).apply(env.lookupVariable(SymbolAtoms.MethodMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.ResetName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.VoidMarkerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignPercentSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.FieldNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.SystemName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AnalysisConstants.DrawingName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AnalysisConstants.SystemColorsName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AnalysisConstants.ControlName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PublicMarkerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                } else if ((res = KeepFrame(drv, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    // Only the first KeepFrame solution is kept, in the same way as in the branch
                    // above.
                    env = env.adjoin((Frame) res.getHead());
                    return EvaluateRule(env, globals);
                }

                return Globals.FALSE;

        }
    }
}
