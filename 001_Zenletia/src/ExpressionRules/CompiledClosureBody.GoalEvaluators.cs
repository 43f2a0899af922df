/*
 * Matches list-shaped expressions against fixed head atoms and produces streams of binding frames,
 * acting as goal evaluators on CompiledClosureBody. Each matcher walks a Compound by car and cdr,
 * binds list elements into the frame under fixed symbols (IdSymbol, P1Modif, P2), and returns
 * KStream.theEmptyStream on any shape mismatch. The Filter methods evaluate a predicate in the
 * environment extended with a candidate frame, then keep, drop or fan out that frame. Lists are
 * consumed head-first, with the tail handed to flatmap through a GenericInternalFunction. Two-way
 * choices use interleave with a GenericPromise that holds the second alternative.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.ExpressionRules
{
    public partial class CompiledClosureBody : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a list whose head equals FileDialogClassName and which has at least
        /// one more element. For example, (FileDialogClassName x y) sends x through
        /// InterleaveAlternatives, and each resulting frame is flatmapped with the tail (y).
        /// </summary>
        public Flowable EvaluateQuery(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != (Compound.nil)) && (exp.car.equalp(LiteralAtoms.FileDialogClassName))))
                return KStream.theEmptyStream;
            else exp = exp.cdr;
            if ((exp != (Compound.nil)))
                return ((InterleaveAlternatives(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,33,exp.cdr,env,globals)));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly two elements. For (a b), P2 is bound to a and b is passed as the rule
        /// body, while (a) and (a b c) give the empty stream. The binding is made before the length
        /// check, but it is discarded when the check fails.
        /// </summary>
        public Flowable ExtendAndEvaluate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != (Compound.nil)))
            {
                cframe = (cframe.addBinding(new Binding(SymbolAtoms.P2,exp.car)));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (!(((exp != (Compound.nil)) && ((exp.cdr == (Compound.nil))))))
                return KStream.theEmptyStream;
            return EvaluateRuleBody(exp.car,cframe,env,globals);
        }
        /// <summary>
        /// Handles the list head-first: the head is bound to IdSymbol and filtered by
        /// ApplyRuleSubgoal, and surviving frames are flatmapped with the remaining tail. An empty
        /// list yields no frames rather than the unchanged frame.
        /// </summary>
        public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != (Compound.nil)))
                return ((FilterMatchedFrame(BindQueryExpression(exp.car,cframe,env,globals),env,globals)).flatmap(new GenericInternalFunction(this,32,exp.cdr,env,globals)));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The functor check's result replaces exp. When it is non-null it is cast to Compound, and
        /// only its arguments (cdr) are passed on, so the caller must not need the original exp
        /// afterwards.
        /// </summary>
        public Flowable EvaluateRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol))) != null)))
                return EvaluateConjunction(((Compound)(exp)).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when the list holds exactly one element equal to SaveText. In that case
        /// the frame itself is returned as the single result.
        /// </summary>
        public Flowable MatchUnitKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((exp != (Compound.nil)) && ((exp.cdr == (Compound.nil))))))
                return KStream.theEmptyStream;
            if ((((exp.car)).equalp(LiteralAtoms.SaveText)))
                return cframe;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Precondition: a non-empty matchresult must be a Frame, because it is cast before being
        /// adjoined to env; the Bind methods return frames. If the predicate gives one value, the
        /// frame is kept unless that value is Globals.FALSE. If it gives several values, each value
        /// is handed with the frame to a GenericInternalFunction through flatmap.
        /// </summary>
        public Flowable FilterMatchedFrame(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == (KStream.theEmptyStream)))
                return KStream.theEmptyStream;
            else {
            Flowable result = ((Flowable)null);
            result = (ApplyRuleSubgoal(env.adjoin(((Frame)(matchresult))),globals));
            if ((result == (KStream.theEmptyStream))) result = KStream.theEmptyStream;
                else if ((result.isSingletonStream()))
            {
                if ((result != (Globals.FALSE))) result = matchresult;
                else result = KStream.theEmptyStream;
            }
            else result = (result.flatmap(new GenericInternalFunction(this,31,matchresult)));
            return result;
            }
        }
        /// <summary>
        /// Looks up StInheritsP and applies it to a two-element argument list built by cross with
        /// Compound.consFunc. The first element comes from calling, with no arguments, what
        /// MUtils.theexecuting returns for the list (GetHandle) and the value of IdSymbol. The
        /// second element is the value of JavaAwtFileDialogHandle.
        /// </summary>
        public Flowable ApplyRuleSubgoal(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StInheritsP).apply(((MUtils.theexecuting(((new Compound(SymbolAtoms.GetHandle,((Compound)(	Compound.nil))))),env.lookupVariable(SymbolAtoms.IdSymbol)).apply(((Compound)(Compound.nil)),((Flowable)(null)),globals)).cross(Compound.consFunc,(env.lookupVariable(SymbolAtoms.JavaAwtFileDialogHandle)).cross(Compound.consFunc,((Flowable)(Compound.nil)))))	,((Flowable)(null))	,globals));
        }
        /// <summary>
        /// Returns the extended frame as a one-frame Flowable, which is what the Filter methods
        /// cast back to Frame.
        /// </summary>
        public Flowable BindQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (cframe.addBinding(new Binding(SymbolAtoms.IdSymbol,exp)));
            return cframe;
        }
        /// <summary>
        /// Computes the first alternative now: P1Modif is bound and checked by the EqualP
        /// predicate. The GenericPromise holds the same expression and frame for the second
        /// alternative, and interleave merges the results of both.
        /// </summary>
        public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The frame is captured before the binding call, so the promised alternative starts
            // from the frame as passed in.
            Frame frameToUse = cframe;
            Flowable matchresult = ((Flowable)null);
            matchresult = (FilterSingleton((BindDelayedQuery(exp, cframe, env, globals)),env,globals));
            return (matchresult.interleave(new GenericPromise(this,30,exp,frameToUse,env,globals)));
        }
        /// <summary>
        /// Binds P1Modif and keeps only the frames for which the StInheritsP test against
        /// JavaAwtFrameHandle holds.
        /// </summary>
        public Flowable EvaluateAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return FilterWithSecondary((BindAlternative(exp, cframe, env, globals)),env,globals);
        }
        /// <summary>
        /// Follows the same keep, drop or fan-out rule as FilterMatchedFrame, but uses
        /// EvaluateSelfQuery as the predicate.
        /// </summary>
        public Flowable FilterWithSecondary(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == (KStream.theEmptyStream)))
                return KStream.theEmptyStream;
            else {
            Flowable result = ((Flowable)null);
            result = (EvaluateSelfQuery(env.adjoin(((Frame)(matchresult))),globals));
            if ((result == (KStream.theEmptyStream))) result = KStream.theEmptyStream;
                else if ((result.isSingletonStream()))
            {
                if ((result != (Globals.FALSE))) result = matchresult;
                else result = KStream.theEmptyStream;
            }
            else result = (result.flatmap(new GenericInternalFunction(this,29,matchresult)));
            return result;
            }
        }
        /// <summary>
        /// Works like ApplyRuleSubgoal, except that the handle comes from the value of P1Modif and
        /// the second argument is the value of JavaAwtFrameHandle.
        /// </summary>
        public Flowable EvaluateSelfQuery(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StInheritsP).apply(((MUtils.theexecuting(((new Compound(SymbolAtoms.GetHandle,((Compound)(	Compound.nil))))),env.lookupVariable(SymbolAtoms.P1Modif)).apply(((Compound)(Compound.nil)),((Flowable)(null)),globals)).cross(Compound.consFunc,(env.lookupVariable(SymbolAtoms.JavaAwtFrameHandle)).cross(Compound.consFunc,((Flowable)(Compound.nil)))))	,((Flowable)(null))	,globals));
        }
        public Flowable BindAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (cframe.addBinding(new Binding(SymbolAtoms.P1Modif,exp)));
            return cframe;
        }
        /// <summary>
        /// Follows the same keep, drop or fan-out rule, but uses EvaluateNegation as the predicate.
        /// </summary>
        public Flowable FilterSingleton(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == (KStream.theEmptyStream)))
                return KStream.theEmptyStream;
            else {
            Flowable result = ((Flowable)null);
            result = (EvaluateNegation(env.adjoin(((Frame)(matchresult))),globals));
            if ((result == (KStream.theEmptyStream))) result = KStream.theEmptyStream;
                else if ((result.isSingletonStream()))
            {
                if ((result != (Globals.FALSE))) result = matchresult;
                else result = KStream.theEmptyStream;
            }
            else result = (result.flatmap(new GenericInternalFunction(this,28,matchresult)));
            return result;
            }
        }
        /// <summary>
        /// Despite its name, applies EqualP to two arguments. The first is the value of P1Modif,
        /// and the second is the result of calling the NullType value with no arguments.
        /// </summary>
        public Flowable EvaluateNegation(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.EqualP).apply(((env.lookupVariable(SymbolAtoms.P1Modif)).cross(Compound.consFunc,(((env.lookupVariable(SymbolAtoms.NullType)).apply(((Compound)(Compound.nil)),((Flowable)(null)),globals)).cross(Compound.consFunc,((Flowable)(Compound.nil))))))	,((Flowable)(null))	,globals));
        }
        public Flowable BindDelayedQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (cframe.addBinding(new Binding(SymbolAtoms.P1Modif,exp)));
            return cframe;
        }
        /// <summary>
        /// When the Epair functor check passes, only the arguments of the checked expression are
        /// passed to ExtendSingleBinding2.
        /// </summary>
        public Flowable EvaluateAssertedRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.Epair))) != null)))
                return ExtendSingleBinding2(((Compound)(exp)).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Has the same shape rules as EvaluateQuery, but the first argument after the head goes
        /// through EvaluateDisjunction instead of InterleaveAlternatives.
        /// </summary>
        public Flowable ExtendSingleBinding2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != (Compound.nil)) && (exp.car.equalp(LiteralAtoms.FileDialogClassName))))
                return KStream.theEmptyStream;
            else exp = exp.cdr;
            if ((exp != (Compound.nil)))
                return ((EvaluateDisjunction(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,27,exp.cdr,env,globals)));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Mirrors ExtendAndEvaluate: P2 is bound to the first of exactly two elements, and the
        /// second goes to EvaluateSingleExpression.
        /// </summary>
        public Flowable ExtendSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != (Compound.nil)))
            {
                cframe = (cframe.addBinding(new Binding(SymbolAtoms.P2,exp.car)));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (!(((exp != (Compound.nil)) && ((exp.cdr == (Compound.nil))))))
                return KStream.theEmptyStream;
            return EvaluateSingleExpression(exp.car,cframe,env,globals);
        }
        /// <summary>
        /// Applies the same DotSymbol functor check as EvaluateRuleBody and passes the arguments on
        /// to EvaluateSequence.
        /// </summary>
        public Flowable EvaluateSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol))) != null)))
                return EvaluateSequence(((Compound)(exp)).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Mirrors EvaluateConjunction, using BindExpression and FilterUnlessFalse. An empty list
        /// again yields the empty stream.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != (Compound.nil)))
                return ((FilterUnlessFalse(BindExpression(exp.car,cframe,env,globals),env,globals)).flatmap(new GenericInternalFunction(this,26,exp.cdr,env,globals)));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a one-element list equal to LoadText, and returns the frame unchanged.
        /// </summary>
        public Flowable MatchEndMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((exp != (Compound.nil)) && ((exp.cdr == (Compound.nil))))))
                return KStream.theEmptyStream;
            if ((((exp.car)).equalp(LiteralAtoms.LoadText)))
                return cframe;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses the same keep, drop or fan-out rule as the other filters, with EvaluateSubgoal as
        /// the predicate.
        /// </summary>
        public Flowable FilterUnlessFalse(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == (KStream.theEmptyStream)))
                return KStream.theEmptyStream;
            else {
            Flowable result = ((Flowable)null);
            result = (EvaluateSubgoal(env.adjoin(((Frame)(matchresult))),globals));
            if ((result == (KStream.theEmptyStream))) result = KStream.theEmptyStream;
                else if ((result.isSingletonStream()))
            {
                if ((result != (Globals.FALSE))) result = matchresult;
                else result = KStream.theEmptyStream;
            }
            else result = (result.flatmap(new GenericInternalFunction(this,25,matchresult)));
            return result;
            }
        }
        /// <summary>
        /// Builds the same call as ApplyRuleSubgoal: StInheritsP is applied to the handle obtained
        /// for IdSymbol and to the value of JavaAwtFileDialogHandle.
        /// </summary>
        public Flowable EvaluateSubgoal(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StInheritsP).apply(((MUtils.theexecuting(((new Compound(SymbolAtoms.GetHandle,((Compound)(	Compound.nil))))),env.lookupVariable(SymbolAtoms.IdSymbol)).apply(((Compound)(Compound.nil)),((Flowable)(null)),globals)).cross(Compound.consFunc,(env.lookupVariable(SymbolAtoms.JavaAwtFileDialogHandle)).cross(Compound.consFunc,((Flowable)(Compound.nil)))))	,((Flowable)(null))	,globals));
        }
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (cframe.addBinding(new Binding(SymbolAtoms.IdSymbol,exp)));
            return cframe;
        }
        /// <summary>
        /// Has the same structure as InterleaveAlternatives, with BindNullCheckParam and
        /// FilterParamIsNull giving the first branch. The frame is captured before binding, for the
        /// GenericPromise that holds the other branch.
        /// </summary>
        public Flowable EvaluateDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frameToUse = cframe;
            Flowable matchresult = ((Flowable)null);
            matchresult = (FilterParamIsNull((BindNullCheckParam(exp, cframe, env, globals)),env,globals));
            return (matchresult.interleave(new GenericPromise(this,24,exp,frameToUse,env,globals)));
        }
        /// <summary>
        /// Binds through BindFrameCheckParam and filters through FilterParamInheritsFrame, without
        /// any list-shape checks.
        /// </summary>
        public Flowable EvaluateDeferred(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return FilterParamInheritsFrame((BindFrameCheckParam(exp, cframe, env, globals)),env,globals);
        }
    }
	
}
