/*
 * Builds a closure that the Kablok evaluator can apply. Each closure id binds its argument list
 * into a fresh frame, adjoins that frame to the captured environment, and runs a body made of
 * environment lookups. Branch points go through ifinternalfunction and come back through ifmethod
 * by label. The nested pattern matcher resumes through call by label. Ids 0, 1 and 2 share the
 * OriginalParamTypes variable: id 0 defines it, recomputes it by mapping closure 1 over method
 * parameter handles, then maps closure 2 over the types and ParamList pairwise. Id 3 checks the
 * parent class name against AppletClassName and then pattern-matches a Call expression to rebuild
 * it.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_jowplbujpo_gvodujpot_norrerex {
	using KnownStrings = Zenletia.Evaluator.InvocationFunctions.KnownStrings;
	using SymbolNames = Zenletia.Evaluator.InvocationFunctions.SymbolNames;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    /// <summary>
    /// A closure atom whose closureid picks both the argument binder and the body that apply runs.
    /// Instances with ids 1 and 2 are created inside this class and handed to MapSegment as
    /// per-element functions.
    /// </summary>
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Callback for the label pairs given to ifinternalfunction in this class. Each label maps
        /// to the code of one branch, evaluated in the environment captured when that
        /// ifinternalfunction was built. A label not listed leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                // Paired with 4222 after the second test in EvaluateGoal. It hands back the
                // TransCall expression unchanged.
                case 4221: 
                    result = env.lookupVariable(SymbolNames.TransCallSymbol);
                    break;
                // The other branch of that same test. ResolveHead pattern-matches the first
                // element of TransCall and may rebuild it.
                case 4222: 
                    result = ResolveHead(env, globals);
                    break;
                // Paired with 4220 after the parent-class name test in EvaluateGoal, so the goal
                // goes on as FALSE.
                case 4219: 
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                // Second test of EvaluateGoal: Equal compares the left side of CompleteMethodName
                // with AppletClassName. Its result feeds the 4222/4221 branch point.
                case 4220: 
                    result = env.lookupVariable(SymbolNames.EqualSymbol).apply(env.lookupVariable(SymbolNames.GetLeftSideSymbol).apply(env.lookupVariable(SymbolNames.CompleteMethodNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownStrings.AppletClassName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                // Paired with 4218 after the SegmentIncludes test in DefineAndQuery. It returns
                // ParamList wrapped by Arrow, with no type mapping.
                case 4217: 
                    result = env.lookupVariable(SymbolNames.ArrowSymbol).apply(env.lookupVariable(SymbolNames.ParamListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    break;
                // Branch of the SegmentIncludes test in DefineAndQuery that goes on to recompute
                // OriginalParamTypes and compare segment lengths.
                case 4218: 
                    result = ExecuteDefinition(env, globals);
                    break;
                // Paired with 4216 after the length comparison in ExecuteDefinition. It wraps
                // ParamList with Arrow, the same as 4217.
                case 4215: 
                    result = env.lookupVariable(SymbolNames.ArrowSymbol).apply(env.lookupVariable(SymbolNames.ParamListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    break;
                // Maps a new closure with id 2 over OriginalParamTypes and ParamList together.
                // Each call receives one original type and one parameter, because closure 2 only
                // accepts exactly two arguments.
                case 4216: 
                    result = env.lookupVariable(SymbolNames.MapSegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure(2, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.OriginalParamTypesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ParamListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Argument binder for closure id 3. The list (t c) yields a frame with TransCall = t and
        /// CompleteMethodName = c. Any other length yields the empty stream, which apply handles as
        /// a failed bind. addBinding returns the extended frame, so each call starts fresh from
        /// PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.TransCallSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.CompleteMethodNameSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Gets the parent of the current class reference, takes its name, and compares it with
        /// AppletClassName using Equal. The two flatmaps chain branch points. Labels 4220/4219
        /// choose between a second name test and FALSE, and that value then passes through
        /// 4222/4221 to either ResolveHead or the unchanged TransCall. Both ifinternalfunction
        /// objects capture the environment that holds the goal bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolNames.EqualSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.NameSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetParentSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.CurrentClassRefSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownStrings.AppletClassName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4220, 4219, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4222, 4221, this, env, globals));
        }
        /// <summary>
        /// Takes the first element of TransCall and tries two patterns in order: the Call shape
        /// through MatchFunctor, then a catch-all that binds the whole expression. The first result
        /// that is not the empty stream wins. Its head is the binding frame, which is adjoined to
        /// env before the branch body runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1 = env.lookupVariable(SymbolNames.TransCallSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A non-empty result here means MethodName and Params are bound in the frame that
            // ProcessResults reads after it is adjoined.
            if ((!((res = MatchFunctor(expr1, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                return ProcessResults(env, globals);
            }
            else
                if ((!((res = BindExpression(expr1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    // BindExpression never returns the empty stream, so any expression that is not
                    // a matching Call form comes back unchanged through the Variable binding.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                    return env.lookupVariable(SymbolNames.VariableSymbol);
                }
                else {
                    // Returned only if both pattern attempts yield the empty stream.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
        }
        /// <summary>
        /// Catch-all pattern: binds Variable to the expression without inspecting it and extends
        /// whatever frame it is given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.VariableSymbol, expr));
            return cframe;
        }
        /// <summary>
        /// Runs in an environment where the Call pattern has bound MethodName and Params.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Side effect first: LogWrongInvocation is passed through PrintWarning, and the result
            // is handed to the AddPreStats method of StatementsControl. forceAllSolutions makes
            // this lazy stream run now, before the rebuilt call is returned, and its value is
            // discarded.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AddPreStatsSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.StatementsControlSymbol)).apply(env.lookupVariable(SymbolNames.PrintWarningSymbol).apply(env.lookupVariable(SymbolNames.LogWrongInvocationSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Rebuilds the expression as Call(Dot(Id(BaseString), MethodName), ParamMarker(...)).
            // Params is joined with appendFunc rather than consFunc, so the elements of its
            // segment become ParamMarker's arguments instead of one nested item.
            return env.lookupVariable(SymbolNames.CallSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownStrings.BaseString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ParamMarkerSymbol).apply(env.lookupVariable(SymbolNames.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Outer step of the Call matcher: wfeFunctorCheckExpression returns null unless the
        /// functor is Call. On a match, the arguments after the functor go to MatchArguments with
        /// the frame built so far.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CallSymbol)) == null)))
                return MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first Call argument as a Dot form. For each frame that yields, matching
        /// resumes through call label 1 with the remaining arguments packed in the state array. A
        /// Call with no arguments fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                return MatchHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] {exp.cdr, env, globals}));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument must remain after the Dot form. For (Call d p) the rest is (p) and
        /// matching goes on. (Call d) and (Call d p q) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                return MatchFirstArgument(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The last Call argument must be a ParamMarker form. Its arguments, however many there
        /// are, become the Params segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParamMarkerSymbol)) == null)))
                return BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the same argument list as both exp and iseg to BindSegmentFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Wraps the whole ParamMarker argument list in a SegmentAtom bound to Params. A
            // ParamMarker with no arguments therefore still matches and binds Params over nil.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ParamsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The first Call argument must be a Dot form; its arguments go on to MatchTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotSymbol)) == null)))
                return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first Dot argument must match the Id receiver. Each frame from that resumes through
        /// call label 0 with the remaining Dot arguments. A Dot form with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                return MatchTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] {exp.cdr, env, globals}));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// After the receiver, exactly one Dot argument must remain, and it is bound as MethodName.
        /// (Dot r m) binds m, while (Dot r) and (Dot r m n) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.MethodNameSymbol, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The Dot receiver must be an Id form; its arguments go to MatchNil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdSymbol)) == null)))
                return MatchNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts an Id whose single argument equals BaseString under equalp. It returns the
        /// incoming frame unchanged because nothing is bound here. (Id BaseString) passes; (Id
        /// other) and (Id BaseString x) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownStrings.BaseString))))))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Argument binder for closure id 0. The list (m p) binds MethodRef = m and ParamList = p.
        /// Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.MethodRefSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ParamListSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure id 0. It defines OriginalParamTypes in the adjoined environment as
        /// Segment applied to no arguments, and forces it. This happens before the branch because
        /// ExecuteDefinition, which runs with the same captured environment, overwrites it with
        /// setVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.OriginalParamTypesSymbol, env.lookupVariable(SymbolNames.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // Tests whether the segment of MethodName and ConstructorName includes the
            // ContextClassification of MethodRef. Labels 4218/4217 then choose between
            // ExecuteDefinition and returning ParamList through Arrow.
            return env.lookupVariable(SymbolNames.SegmentIncludesSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.ContextClassificationSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.MethodRefSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ConstructorNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4218, 4217, this, env, globals));
        }
        /// <summary>
        /// Binds FirstSlot to a SegmentAtom over every argument after the Cast functor. The Cast
        /// branch of RunQuery therefore succeeds for any argument count, including none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FirstSlotSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Runs after the SegmentIncludes branch in DefineAndQuery, in the environment where
        /// MethodRef, ParamList and OriginalParamTypes are bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Gets the handle of MethodRef and passes it to StGetOriginalParamTypes. It then maps
            // closure id 1 over the result, so each element goes through HandleToType. The forced
            // mapped segment replaces OriginalParamTypes.
            env.setVariable(SymbolNames.OriginalParamTypesSymbol, env.lookupVariable(SymbolNames.MapSegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure(1, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.StGetOriginalParamTypesSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetHandleSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.MethodRefSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Compares the SegmentLength of the new OriginalParamTypes with the SegmentLength of
            // ParamList. Labels 4216/4215 then either pair them element by element through closure
            // 2 or return ParamList through Arrow.
            return env.lookupVariable(SymbolNames.EqualSymbol).apply(env.lookupVariable(SymbolNames.SegmentLengthSymbol).apply(env.lookupVariable(SymbolNames.OriginalParamTypesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.SegmentLengthSymbol).apply(env.lookupVariable(SymbolNames.ParamListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4216, 4215, this, env, globals));
        }
        /// <summary>
        /// Argument binder for closure id 2, which MapSegment calls with one type and one
        /// parameter. The list (t p) binds OriginalType = t and Param = p; any other length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.OriginalTypeSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ParamSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure id 2; delegates to RunQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunQuery(env, globals);
        }
        /// <summary>
        /// Inspects the first element of Param. A Cast form is kept as it is and returned through
        /// Arrow. Anything else goes to ForceType together with OriginalType. For a parameter whose
        /// head is (Cast x), FirstSlot is bound to (x) and Param is returned wrapped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1 = env.lookupVariable(SymbolNames.ParamSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only a Cast functor matches. Its frame, holding FirstSlot, is adjoined before Arrow
            // reads Param.
            if ((!((res = MatchDefinition(expr1, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                return env.lookupVariable(SymbolNames.ArrowSymbol).apply(env.lookupVariable(SymbolNames.ParamSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
                if ((!((res = EmptyFrame(expr1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    // EmptyFrame returns PairFrame.nil for any expression, so every parameter that
                    // is not a Cast form takes this branch, and the adjoined frame adds no
                    // bindings.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                    return env.lookupVariable(SymbolNames.ForceTypeSymbol).apply(env.lookupVariable(SymbolNames.OriginalTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ParamSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else {
                    // Returned only if both pattern attempts yield the empty stream.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
        }
        /// <summary>
        /// Catch-all pattern that binds nothing and passes the given frame through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Succeeds when the expression's functor is Cast. The arguments after the functor go to
        /// BindRestSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CastSymbol)) == null)))
                return BindRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the same argument list as both exp and iseg to BindRestFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRestFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Argument binder for closure id 1, which MapSegment calls once per element. Exactly one
        /// argument becomes Param; an empty list or two or more arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ParamSymbol, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure id 1: converts the single Param through HandleToType. In
        /// ExecuteDefinition this turns each original parameter handle into a type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolNames.HandleToTypeSymbol).apply(env.lookupVariable(SymbolNames.ParamSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Continuation entry for GenericInternalFunction. MatchTail (label 0) and MatchArguments
        /// (label 1) pack state as {remaining arguments, env, globals}. arg is the frame yielded by
        /// the preceding match step, which the next step extends. An unlisted label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 0: 
                    result = BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1: 
                    result = MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Chooses which binder and body apply runs. It is set once by the constructor and read
        /// only in apply.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// The environment goes to the base closure, and apply reads it back as env. globals is not
        /// kept, because apply and call receive it or carry it in their state.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Binds args with the binder for closureid, adjoins the resulting frame to the captured
        /// environment, and runs the matching body there. exp is read only when binding fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable foo = null;
            switch (this.closureid) {
                // Two arguments per call, as supplied by MapSegment in branch 4216.
                case 2: 
                    foo = BindPairTerms(args, env, globals);
                    if ((!((foo == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                        result = Run(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(foo.getHead()))), globals);
                    break;
                // One argument per call, as supplied by MapSegment in ExecuteDefinition.
                case 1: 
                    foo = BindSingleFrame(args, env, globals);
                    if ((!((foo == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                        result = ApplyConsQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(foo.getHead()))), globals);
                    break;
                // Two arguments, the TransCall and CompleteMethodName, leading to the applet-name
                // goal.
                case 3: 
                    foo = BindGoalArguments(args, env, globals);
                    if ((!((foo == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                        result = EvaluateGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(foo.getHead()))), globals);
                    break;
                // Two arguments, the MethodRef and ParamList, leading to the definition check.
                case 0: 
                    foo = BindTwoTerms(args, env, globals);
                    if ((!((foo == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                        result = DefineAndQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(foo.getHead()))), globals);
                    break;
            }
            // A failed bind sets foo to the empty stream. Then, if exp is CallXOperatorSymbol, the
            // result is the empty stream; a SymbolAtom exp is returned as it is; anything else
            // throws UnknownErrorException with exp's text, or with "Out of the language" when exp
            // is null. A closureid outside 0 to 3 leaves foo null, so this block is skipped and
            // null is returned.
            if ((foo == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolNames.CallXOperatorSymbol))
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                        result = exp;
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((exp) == null) ? "Out of the language" : (exp).ToString());
            }
            // Either the body's stream from a successful bind or the value chosen in the failure
            // block.
            return result;
        }
    }
}
