/*
 * Builds new-instance call expressions for an inner-class constructor reference, adding an outer
 * receiver and, where present, an anonymous class body. The expressions are built as lazy Flowable
 * streams. apply picks one of four entry rules by closureid. Each rule matches its arguments into
 * a Frame, adjoins that Frame to the closure's environment and runs a body method. A body method
 * defines or sets environment variables in a fixed order, forcing each with forceAllSolutions,
 * then applies functions looked up by symbol and chains the results with flatmap and cross.
 * Matchers return a Frame on success and KStream.theEmptyStream on failure; deferred branches and
 * continuations come back as integer labels handled by ifmethod and call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
    /// <summary>
    /// A closure whose behaviour is chosen by closureid. The same instance also serves as the
    /// target of every ifinternalfunction, GenericInternalFunction and GenericPromise it creates,
    /// so those callbacks re-enter ifmethod or call on it.
    /// </summary>
    public class RelationalClosure : ClosureAtom
    {
        /// <summary>
        /// Runs the code for one branch label of an ifinternalfunction built in this class. Each
        /// ifinternalfunction carries two labels, and the matching pairs are 2425/2426, 2427/2428,
        /// 2429/2430, 2431/2432, 2433/2434 and 2435/2436. Any other label leaves retval null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable retval = null;
            switch (label)
            {
                // Reached from SolveWithDefinitions after the NullCheck of AnonymousClass. This is
                // the branch that reads the AnonymousClass binding.
                case 2437:
                    retval = BuildAppendRelation(env, globals);
                    break;
                    // The other branch of the same NullCheck. It runs the closure-3 rule on an
                    // empty argument list, which always matches, so control goes to
                    // SolveFirstRelation with the current environment.
                    case 2438:
                    retval = new RelationalClosure(3, env, globals).apply(Compound.nil, null, globals);
                    break;
                    // Branch of the NullCheck on Temp in SolveFirstRelation. It returns Temp
                    // unchanged.
                    case 2435:
                    retval = env.lookupVariable(TranslationSymbols.TempSymbol);
                    break;
                    // The other branch of the Temp NullCheck. It builds the full new-instance
                    // call.
                    case 2436:
                    retval = EvaluateRelationBody(env, globals);
                    break;
                    // Parameter list with a receiver consed in front. Equal(OuterTemp, Super())
                    // picks 2431 or 2432 for that receiver, and the result of Arrow applied to
                    // Params is appended after it.
                    case 2433:
                    retval = env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.OuterTempSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.SuperSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2432, 2431, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals);
                    break;
                    // Parameter list holding only Arrow applied to Params, with no receiver.
                    case 2434:
                    retval = env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals);
                    break;
                    // Receiver is Arrow applied to OuterTemp.
                    case 2431:
                    retval = env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.OuterTempSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                    // Receiver is the `this` value cast to the result of sending GetParent to
                    // CurrentClassRef, then passed through Arrow.
                    case 2432:
                    retval = env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.CastSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetParentSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.CurrentClassRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ThisKeywordSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                    // The 2427/2428 result chosen by the IsJspClass flatmap in
                    // EvaluateRelationBody decides between 2429 and 2430.
                    case 2429:
                    // Qualified form: the renamed method name is prefixed with the resolved outer
                    // type through the dot operator. The name, its classification (constructor-name,
                    // set in execbody), complete name and handle are the method reference's: the
                    // $new-dot object defines no context-classification or get-complete-name.
                    retval = env.lookupVariable(TranslationSymbols.PercentDotSymbol).apply(env.lookupVariable(TranslationSymbols.ResOuterTypeSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.RenameIfNeededSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.NameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.ContextClassificationSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteNameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NoWarningSymbol).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                    // Unqualified form. It passes the same five arguments to RenameIfNeeded as
                    // 2429 and wraps the result in Id, with no outer-type prefix.
                    case 2430:
                    retval = env.lookupVariable(TranslationSymbols.IdSymbol).apply(env.lookupVariable(TranslationSymbols.RenameIfNeededSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.NameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.ContextClassificationSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteNameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NoWarningSymbol).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                    // Constant false, so the following 2429/2430 choice is made on FALSE.
                    case 2427:
                    retval = Globals.FALSE;
                    break;
                    // Compares ResOuterType with Id applied to the first segment element of
                    // InnerClassStack.
                    case 2428:
                    retval = env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.ResOuterTypeSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.IdSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentFirstSymbol).apply(env.lookupVariable(TranslationSymbols.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                    // Same expression as 2431, used by BuildAppendRelation.
                    case 2425:
                    retval = env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.OuterTempSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                    // Same expression as 2432, used by BuildAppendRelation.
                    case 2426:
                    retval = env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.CastSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetParentSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.CurrentClassRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ThisKeywordSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Matches an argument list of exactly one element and binds it to Tl. For example (t)
        /// gives Tl=t, while () and (a b) give the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.TlSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of the closure-2 rule. The variable definitions run in a fixed order because later
        /// ones read earlier ones. The method then ends in a deferred branch on whether an
        /// anonymous class was found.
        /// </summary>
        public Flowable SolveWithDefinitions(Environment env, Globals globals)
        {
            // Constructor and CallKeyword get initial values here. The later setVariable calls in
            // ExtendEnvironmentWithBinding then have bindings to update.
            env.defineVariable(TranslationSymbols.ConstructorSymbol, env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(TranslationSymbols.CallKeywordSymbol, env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
            // The result is discarded; the GetExpType message is sent to Self only for its effect.
            MUtils.theexecuting(new Compound(TranslationSymbols.GetExpTypeSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.SelfSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
            // OuterTemp becomes OuterThing with one Parenthesis wrapper removed, or OuterThing
            // itself when there is no wrapper.
            env.defineVariable(TranslationSymbols.OuterTempSymbol, ResolveBindingOrFalse(env, globals)).forceAllSolutions();
            // This must follow the OuterTemp definition, since it reads OuterTemp.
            env.defineVariable(TranslationSymbols.OuterTypeSymbol, env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.OuterTempSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            // IsStaticMethod is TRUE only when the current method's leading modifiers list
            // contains an argument-free Static form.
            env.defineVariable(TranslationSymbols.IsStaticMethodSymbol, EvaluateTruthRelation(env, globals)).forceAllSolutions();
            // AnonymousClass is Compound.nil when BlockOpt carries no single anonymous-class
            // segment.
            env.defineVariable(TranslationSymbols.AnonymousClassSymbol, SolveSegmentRelation(env, globals)).forceAllSolutions();
            // Compound.nil counts as the null case of AnonymousClass here, which is the value
            // SolveSegmentRelation yields for no match.
            return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2438, 2437, this, env, globals));
        }

        /// <summary>
        /// Body of the closure-3 rule. Temp holds the result of matching the method reference's
        /// head.
        /// </summary>
        public Flowable SolveFirstRelation(Environment env, Globals globals)
        {
            env.defineVariable(TranslationSymbols.TempSymbol, BindFrameFromHead(env, globals)).forceAllSolutions();
            // When Temp is null-like, for example the Compound.nil from the pass-through match,
            // Temp is returned as is; otherwise EvaluateRelationBody runs.
            return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.TempSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2436, 2435, this, env, globals));
        }

        /// <summary>
        /// Builds NewInstance(Call(name, params)). The name and the params each come from a chain
        /// of deferred branches. ResOuterType is defined first because both 2428 and 2429 read it.
        /// </summary>
        public Flowable EvaluateRelationBody(Environment env, Globals globals)
        {
            env.defineVariable(TranslationSymbols.ResOuterTypeSymbol, env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.OuterTypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            // The first Call argument starts from IsJspClass and passes through 2427/2428 and then
            // 2429/2430. The second Call argument sends GetHandle to the expression type, tests it
            // with IsStatic and reduces that to a constant through label 4. It then picks the
            // 2433/2434 parameter list.
            Flowable retval9 = env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.IsJspClassSymbol).flatmap(new ifinternalfunction(2428, 2427, this, env, globals)).flatmap(new ifinternalfunction(2430, 2429, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.IsStaticSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.GetExpTypeSymbol).apply(Compound.nil, null, globals)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 4, env, globals)).flatmap(new ifinternalfunction(2434, 2433, this, env, globals)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            return retval9;
        }

        /// <summary>
        /// Turns a condition into a constant before it picks a branch. A symbolic value throws,
        /// FALSE stays FALSE, and any other value passes through unchanged.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE) return Globals.FALSE;
            return arg;
        }

        /// <summary>
        /// Matches the head of MethodRef against (DollarId innerClassName). On a match it binds
        /// InnerClassName and goes on to ExtendEnvironmentWithBinding; otherwise the pass-through
        /// match yields Compound.nil.
        /// </summary>
        public Flowable BindFrameFromHead(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(TranslationSymbols.MethodRefSymbol).getHead();
            Flowable evalresult;
            Frame cframe = PairFrame.nil;
            // The binding frame is adjoined to a new environment. Only that environment sees
            // InnerClassName.
            if ((evalresult = MatchFunctorFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
                return ExtendEnvironmentWithBinding(env.adjoin((Frame)evalresult.getHead()), globals);
            else if ((evalresult = PassThroughFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // PassThroughFrame always returns the empty frame it is given, so this branch adds
                // no bindings.
                env = env.adjoin((Frame)evalresult.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Always succeeds and returns cframe unchanged. This makes it the catch-all after
        /// MatchFunctorFrame.
        /// </summary>
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Builds the constructor call for a $id reference. Its steps must run in this order:
        /// Constructor is read by the CallKeyword line and tagged by the classification line.
        /// </summary>
        public Flowable ExtendEnvironmentWithBinding(Environment env, Globals globals)
        {
            // Constructor becomes Dot(OuterTemp, InnerClassName).
            env.setVariable(TranslationSymbols.ConstructorSymbol, env.lookupVariable(TranslationSymbols.DotSymbol).apply(env.lookupVariable(TranslationSymbols.OuterTempSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.InnerClassNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            // Params is spliced through appendFunc after Constructor, so a parameter list (a b)
            // gives CallOperator(Constructor, a, b).
            env.setVariable(TranslationSymbols.CallKeywordSymbol, env.lookupVariable(TranslationSymbols.CallOperatorSymbol).apply(env.lookupVariable(TranslationSymbols.ConstructorSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals)).forceAllSolutions();
            // Sends SetContextClassification to the new Constructor value, with ConstructorName as
            // its argument.
            MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.ConstructorSymbol)).apply(env.lookupVariable(TranslationSymbols.ConstructorNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is MtMap applied to the finished call, and it becomes the value of Temp.
            return env.lookupVariable(TranslationSymbols.MtMapSymbol).apply(env.lookupVariable(TranslationSymbols.CallKeywordSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Succeeds only for a form headed by DollarIdSymbol, passing its arguments to
        /// BindSingleFrame.
        /// </summary>
        public Flowable MatchFunctorFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarIdSymbol)) != null)
                return BindSingleFrame(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly one argument and binds it to InnerClassName.
        /// </summary>
        public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.InnerClassNameSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the anonymous-class instance. The name defaults to
        /// Constants.DefaultAnonymousName, and an Epair result replaces the defaults with its own
        /// name and parameters.
        /// </summary>
        public Flowable BuildAppendRelation(Environment env, Globals globals)
        {
            env.defineVariable(TranslationSymbols.AnonymousResultSymbol, env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            // Default name, used when CheckRelationOrder finds no Epair.
            env.defineVariable(TranslationSymbols.AnonymousNameSymbol, (Flowable)Constants.DefaultAnonymousName).forceAllSolutions();
            env.defineVariable(TranslationSymbols.NewParamsSymbol, env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
            // Runs only for its effect on NewParams and AnonymousName; the returned value is
            // discarded.
            CheckRelationOrder(env, globals).forceAllSolutions();
            // Call(Id(AnonymousName), Param(receiver ++ Arrow(Params))), wrapped in NewInstance.
            // The receiver comes from the 2425/2426 choice on Equal(OuterTemp, Super()). Unlike
            // 2433, the receiver here is spliced with appendFunc, not consed.
            return env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.OuterTempSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.SuperSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2426, 2425, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Matches the head of AnonymousResult against (Epair params name). On no match it returns
        /// FALSE and leaves the defaults in place.
        /// </summary>
        public Flowable CheckRelationOrder(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(TranslationSymbols.AnonymousResultSymbol).getHead();
            Flowable evalresult;
            Frame cframe = PairFrame.nil;
            if ((evalresult = MatchPairFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
                return AssignPairResult(env.adjoin((Frame)evalresult.getHead()), globals);
            return Globals.FALSE;
        }

        /// <summary>
        /// Copies the matched Params and Name into NewParams and AnonymousName. setVariable updates
        /// the bindings defined in BuildAppendRelation.
        /// </summary>
        public Flowable AssignPairResult(Environment env, Globals globals)
        {
            env.setVariable(TranslationSymbols.NewParamsSymbol, env.lookupVariable(TranslationSymbols.ParamsSymbol)).forceAllSolutions();
            return env.setVariable(TranslationSymbols.AnonymousNameSymbol, env.lookupVariable(TranslationSymbols.NameSymbol));
        }

        /// <summary>
        /// Succeeds only for a form headed by EpairSymbol.
        /// </summary>
        public Flowable MatchPairFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.EpairSymbol)) != null)
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly two arguments. It binds the first to Params and the second to Name, so
        /// (Epair p n) gives Params=p and Name=n.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.ParamsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TranslationSymbols.NameSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Looks for an anonymous class in BlockOpt. If one is found, it returns the
        /// anonymous-class translation; otherwise it returns Compound.nil.
        /// </summary>
        public Flowable SolveSegmentRelation(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(TranslationSymbols.BlockOptSymbol).getHead();
            Flowable evalresult;
            Frame cframe = PairFrame.nil;
            if ((evalresult = MatchSegmentAtom(expr, cframe, env, globals)) != KStream.theEmptyStream)
                return ConsumeSegmentBindings(env.adjoin((Frame)evalresult.getHead()), globals);
            else if ((evalresult = PassThroughSegment(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The pass-through frame is empty, so this path only produces Compound.nil.
                env = env.adjoin((Frame)evalresult.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable PassThroughSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Initialises the anonymous class under InternalName and defines MethodType from TheType.
        /// It then calls AnonymousClassTrans.
        /// </summary>
        public Flowable ConsumeSegmentBindings(Environment env, Globals globals)
        {
            // Applies InitAnonymousClass to InternalName and discards the result.
            env.lookupVariable(TranslationSymbols.InitAnonymousClassSymbol).apply(env.lookupVariable(TranslationSymbols.InternalNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.defineVariable(TranslationSymbols.MethodTypeSymbol, env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.TheTypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            // AnonymousClassTrans receives AnonymousClassName, MethodType and the elements of
            // GetParamList() spliced in, followed by Body as the last argument.
            return env.lookupVariable(TranslationSymbols.AnonymousClassTransSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassNameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MethodTypeSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.GetParamListSymbol).apply(Compound.nil, null, globals).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.BodySymbol).cross(Compound.consFunc, Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Accepts only a SegmentAtom and matches on the list it holds.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchSingleSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The segment must hold exactly one element.
        /// </summary>
        public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchFunctorSegment(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// That element must be a form headed by DollarAnonymousClassSymbol.
        /// </summary>
        public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarAnonymousClassSymbol)) != null)
                return BindSegmentPair(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly two arguments. It binds the first to InternalName and the second to Body.
        /// </summary>
        public Flowable BindSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.InternalNameSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TranslationSymbols.BodySymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns TRUE when CurrentMethod's head matches (MethodDecl (Modifiers ... (Static) ...)
        /// ...). Otherwise BindFalseFrame, which always succeeds, leads to FALSE.
        /// </summary>
        public Flowable EvaluateTruthRelation(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(TranslationSymbols.CurrentMethodSymbol).getHead();
            Flowable evalresult;
            Frame cframe = PairFrame.nil;
            if ((evalresult = MatchTruthFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)evalresult.getHead());
                return Globals.TRUE;
            }
            else if ((evalresult = BindFalseFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Else is bound to the whole expression, but the result is FALSE either way.
                env = env.adjoin((Frame)evalresult.getHead());
                return Globals.FALSE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all match that binds the whole expression to Else.
        /// </summary>
        public Flowable BindFalseFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.ElseSymbol, expr));
            return cframe;
        }

        /// <summary>
        /// Requires the MethodDecl functor and passes its argument list to SolveConjunction.
        /// </summary>
        public Flowable MatchTruthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.MethodDeclSymbol)) != null)
                return SolveConjunction(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first MethodDecl argument as a Modifiers form. For each solution, label 3
        /// then binds Rest to the remaining arguments.
        /// </summary>
        public Flowable SolveConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable firstpass = MatchGoalFunctor(exp.car, cframe, env, globals);
                // Label 3 of call takes exp.cdr from the state array and the solution frame as
                // arg.
                return firstpass.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Rest to the whole of exp, through AddSegmentBinding.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The Rest segment runs from exp to the end of the list.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslationSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Requires the Modifiers functor. Its argument list becomes both the list to scan and the
        /// start of Segment1.
        /// </summary>
        public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ModifiersSymbol)) != null)
                return SolveGoalArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the segment search with the start of the segment and the scan position both at
        /// the head of the list.
        /// </summary>
        public Flowable SolveGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return SolveSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches the modifiers for a Static form, with Segment1 binding the modifiers before it.
        /// For example, in ((Public) (Static) (Final)) the search stops at (Static) with
        /// Segment1=[(Public)] and Segment2=[(Final)].
        /// </summary>
        public Flowable SolveSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame before Segment1 was added is kept, so that a resumed search can bind a new
            // Segment1 to it.
            Frame rsegpattern = cframe;
            Flowable evalresult = null;
            // Segment1 starts at iseg and ends at exp. The loop moves its end forward with setEnd
            // as exp advances.
            SegmentAtom rsegterm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslationSymbols.Segment1Symbol, rsegterm));
            // Returns at the first position where a Static form matches. The promise with label 2
            // resumes the search one element further on, so later Static occurrences are produced
            // lazily through interleave.
            for (; exp != Compound.nil; exp = exp.cdr, rsegterm.setEnd(exp))
                if ((evalresult = SolveGoalSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return evalresult.interleave(new GenericPromise(this, 2, exp, iseg, rsegpattern, env, globals));
            // exp is Compound.nil at this point, so this returns the empty stream.
            return SolveGoalSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car as an argument-free Static form, then uses label 1 to bind Segment2 to
        /// the elements after it.
        /// </summary>
        public Flowable SolveGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable firstpass = MatchSequenceFunctor(exp.car, cframe, env, globals);
                return firstpass.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Segment2 to the whole of exp.
        /// </summary>
        public Flowable BindTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddTailBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The Segment2 segment runs from exp to the end of the list.
        /// </summary>
        public Flowable AddTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslationSymbols.Segment2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Requires the Static functor, then checks that it has no arguments.
        /// </summary>
        public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StaticSymbol)) != null)
                return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the form has no arguments, so (Static) matches and (Static x) does
        /// not.
        /// </summary>
        public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Strips one Parenthesis layer from OuterThing's head. For example (Parenthesis e) gives
        /// New=e and returns e, while any other expression x is bound to X and returned.
        /// </summary>
        public Flowable ResolveBindingOrFalse(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(TranslationSymbols.OuterThingSymbol).getHead();
            Flowable evalresult;
            Frame cframe = PairFrame.nil;
            if ((evalresult = MatchBindingFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The value returned is the New binding, which can only be seen through this
                // adjoined environment.
                env = env.adjoin((Frame)evalresult.getHead());
                return env.lookupVariable(TranslationSymbols.NewSymbol);
            }
            else if ((evalresult = BindFallbackFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // BindFallbackFrame always succeeds, so this branch handles every expression that
                // is not a Parenthesis form.
                env = env.adjoin((Frame)evalresult.getHead());
                return env.lookupVariable(TranslationSymbols.XSymbol);
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all match that binds the whole expression to X.
        /// </summary>
        public Flowable BindFallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol, expr));
            return cframe;
        }

        /// <summary>
        /// Requires the Parenthesis functor with exactly one argument.
        /// </summary>
        public Flowable MatchBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ParenthesisSymbol)) != null)
                return BindSingleName(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly one argument and binds it to New.
        /// </summary>
        public Flowable BindSingleName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.NewSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of the closure-1 rule. MethodType is defined from TheType and read on the next
        /// line.
        /// </summary>
        public Flowable SolveEnvironmentBinding(Environment env, Globals globals)
        {
            env.defineVariable(TranslationSymbols.MethodTypeSymbol, env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.TheTypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            // Sends Name to MethodType and passes the result with Params to GetConstructorHandle.
            // It then applies GetOriginalParamTypes to the handle.
            return env.lookupVariable(TranslationSymbols.GetOriginalParamTypesSymbol).apply(env.lookupVariable(TranslationSymbols.GetConstructorHandleSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.NameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodTypeSymbol)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Matches an argument list of exactly two elements, (leftSide (Dot x y)). For example (a
        /// (Dot b c)) binds LeftSide=a, X=b and Y=c, while a list of any other length fails.
        /// </summary>
        public Flowable BindFirstPair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.LeftSideSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // After LeftSide is taken, exactly one element must remain.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchLastArgument(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The last argument must be a form headed by DollarDot... specifically DotSymbol, passed
        /// on to BindTwoVariables.
        /// </summary>
        public Flowable MatchLastArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DotSymbol)) != null)
                return BindTwoVariables(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly two arguments. It binds the first to X and the second to Y.
        /// </summary>
        public Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TranslationSymbols.YSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Moves the left side inside the dot. With LeftSide=a, X=b and Y=c, the result is
        /// Dot(AddLeftSideReference(a, b), c).
        /// </summary>
        public Flowable JoinEnvironments(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslationSymbols.DotSymbol).apply(env.lookupVariable(TranslationSymbols.AddLeftSideReferenceSymbol).apply(env.lookupVariable(TranslationSymbols.LeftSideSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.XSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.YSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Continuation entry for the GenericInternalFunction and GenericPromise objects built
        /// here. state holds the values captured at creation, in constructor order, and arg holds
        /// the solution passed in. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                // Used by closure 0 when exp is CallXOperator. The frame arriving as arg is
                // adjoined to this closure's own env, and the result is stored in the static
                // InternalFunction.addjoinresult before the join runs.
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = JoinEnvironments(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    // Continues SolveGoalSequence with the Static-match frame, binding the
                    // remaining modifiers to Segment2.
                    case 1:
                    retval = BindTailSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    // Resumes the Static search one element past the previous match. It keeps the
                    // original segment start and uses the frame that has no Segment1.
                    case 2:
                    retval = SolveSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    // Continues SolveConjunction with the Modifiers-match frame, binding the
                    // remaining MethodDecl arguments to Rest.
                    case 3:
                    retval = BindTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    // Forces the IsStatic result to a constant before the 2433/2434 branch.
                    case 4:
                    retval = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
            }
            return retval;
        }

        /// <summary>
        /// cid chooses the rule that apply runs; the environment goes to the base ClosureAtom.
        /// </summary>
        public RelationalClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }

        /// <summary>
        /// Closure id, from 0 to 3, read by apply.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// Runs the rule chosen by closureid on args. If the arguments do not match and exp is
        /// CallXOperator, the result is the empty stream. If exp is a SymbolAtom, it is returned
        /// unchanged; otherwise an UnknownErrorException is thrown. An id outside 0 to 3 leaves
        /// both values null, so apply returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable evalresult = null;
            switch (closureid)
            {
                // Rule 3 takes no arguments and runs SolveFirstRelation.
                case 3:
                    if (args == Compound.nil)
                    {
                        evalresult = PairFrame.nil;
                        retval = SolveFirstRelation(env.adjoin((Frame)evalresult.getHead()), globals);
                    }
                    else evalresult = KStream.theEmptyStream;
                    break;
                    // Rule 2 takes one argument, bound to Tl, and runs SolveWithDefinitions.
                    case 2:
                    evalresult = BindSingleArgument(args, env, globals);
                    if (evalresult != KStream.theEmptyStream)
                        retval = SolveWithDefinitions(env.adjoin((Frame)evalresult.getHead()), globals);
                    break;
                    // Rule 1 takes no arguments and runs SolveEnvironmentBinding.
                    case 1:
                    if (args == Compound.nil)
                    {
                        evalresult = PairFrame.nil;
                        retval = SolveEnvironmentBinding(env.adjoin((Frame)evalresult.getHead()), globals);
                    }
                    else evalresult = KStream.theEmptyStream;
                    break;
                    // Rule 0 joins a left side into a dot expression. For CallXOperator it defers
                    // the join per solution through label 0; otherwise it joins at once.
                    case 0:
                    evalresult = BindFirstPair(args, env, globals);
                    if (evalresult != KStream.theEmptyStream)
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                            retval = JoinEnvironments(env.adjoin((Frame)evalresult.getHead()), globals);
                        else retval = evalresult.flatmap(new GenericInternalFunction(this, 0, globals));
                    break;
            }
            // Each else binds to the nearest if, so this chain runs only on a failed match. It is
            // also why a null exp reaches the throw with the message "Out of the language".
            if (evalresult == KStream.theEmptyStream)
                if (exp == TranslationSymbols.CallXOperatorSymbol)
                    retval = KStream.theEmptyStream;
            else if (exp is SymbolAtom)
                retval = exp;
            else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return retval;
        }
    }
}
