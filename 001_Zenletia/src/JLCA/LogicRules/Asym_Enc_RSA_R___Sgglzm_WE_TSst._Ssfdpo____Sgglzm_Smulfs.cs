/*
 * Computes the cached VisualComponentPredicate and provides small argument-binding closures for a
 * rule runtime. Closure id 2 first runs TryMatchPattern, which checks whether the head of
 * CurrentClassSymbol is a DollarClassDecl form, and feeds that TRUE or FALSE through labels
 * 1542/1541 into TempInsideVisualClass. It then compares VisualComponentPredicate with -1 to
 * choose between recomputing it and returning it. Ids 0, 1 and 3 each accept exactly one argument
 * and bind it in a one-entry frame. Id 0 then discards the argument, id 1 stores it as
 * ParametersList and id 3 passes it to GeneralNameCorrection.
 */
namespace Zenletia.JLCA.LogicRules
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    
    public class ConnectiveAtom : ClosureAtom
    {
        /// <summary>
        /// Branch bodies for the ifinternalfunction pairs built in this class: 1550/1549 after the
        /// -1 test, 1546/1545 over InsideFunction, 1548/1547 over that first result, 1544/1543 over
        /// TempInsideVisualClass, and 1542/1541 over TryMatchPattern's answer. Five labels return a
        /// constant TRUE or FALSE, and an unknown label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable r = default(Flowable);
            switch (label)
            {
                case 1549:
                    r = env.lookupVariable(SymbolCatalog.VisualComponentPredicate);
                    break;
                case 1550:
                    // The predicate is rebuilt as a chain. InsideFunction is split by 1546/1545
                    // into FALSE or TRUE, and that value is split again by 1548/1547, where 1548
                    // goes on to test TempInsideVisualClass. The branch returns what setVariable
                    // yields.
                    r = env.setVariable(SymbolCatalog.VisualComponentPredicate,env.lookupVariable(SymbolCatalog.InsideFunction).flatmap(new ifinternalfunction(1546,1545,this,env,globals)).flatmap(new ifinternalfunction(1548,1547,this,env,globals)));
                    break;
                case 1547:
                    r = Globals.FALSE;
                    break;
                case 1548:
                    r = env.lookupVariable(SymbolCatalog.TempInsideVisualClass).flatmap(new ifinternalfunction(1544,1543,this,env,globals));
                    break;
                case 1545:
                    r = Globals.TRUE;
                    break;
                case 1546:
                    r = Globals.FALSE;
                    break;
                case 1543:
                    r = Globals.FALSE;
                    break;
                case 1544:
                    // Applies StInherits to the two-element list (handle,
                    // ComMsWfcCoreComponentHandle), where handle is the result of calling
                    // GetHandle with no arguments.
                    r = env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil ,null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.ComMsWfcCoreComponentHandle).cross(Compound.consFunc,Compound.nil)) ,null,globals);
                    break;
                case 1541:
                    r = Globals.FALSE;
                    break;
                case 1542:
                    r = MUtils.theexecuting(new Compound(SymbolCatalog.InsideVisualClass,Compound.nil),env.lookupVariable(SymbolCatalog.CurrentClassSymbol));
                    break;
                default:
                    break;
                    
            }
            return r;
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element: for (x) it returns a frame binding Name
        /// to x, while nil or (x y) give the empty stream, which apply treats as a failed match.
        /// BindFirstArgument and BindSingleMatch follow the same rule for Params and Value.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame frame;
            frame = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)(exp).cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Name,(exp).car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplyBoundList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Calls GeneralNameCorrection with the one-element list holding the bound Name and
            // returns its result unchanged.
            return env.lookupVariable(SymbolCatalog.GeneralNameCorrection).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc,Compound.nil) ,null,globals);
        }

        public Flowable DefineMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.TempInsideVisualClass,TryMatchPattern(env,globals).flatmap(new ifinternalfunction(1542,1541,this,env,globals)))).forceAllSolutions();
            // TempInsideVisualClass is defined and forced on the line above because label 1548
            // reads it. EqualPredicate then receives (VisualComponentPredicate, -1). Its result
            // decides between label 1550, which recomputes and stores the predicate, and label
            // 1549, which returns the stored value.
            return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VisualComponentPredicate).cross(Compound.consFunc,(InteropConstants.MinusOne).cross(Compound.consFunc,Compound.nil)) ,null,globals).flatmap(new ifinternalfunction(1550,1549,this,env,globals));
        }

        /// <summary>
        /// Returns TRUE when the head of CurrentClassSymbol passes the DollarClassDecl functor
        /// check in MatchFunctorBody, and FALSE on every other path.
        /// </summary>
        public Flowable TryMatchPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolCatalog.CurrentClassSymbol).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            if ((object)(result = MatchFunctorBody(head,frame,env,globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(Sexp)result.getHead()));
                return Globals.TRUE;
            }
            else
            {
                if ((object)(result = ReturnCurrentFrame(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(Sexp)result.getHead()));
                    return Globals.FALSE;
                }
            }
            return Globals.FALSE;
        }

        public Flowable ReturnCurrentFrame(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp is not a DollarClassDecl form.
            // Otherwise its result is cast to Compound, and only the arguments after the functor
            // go on to MatchCdrSegments.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DollarClassDecl)) != null)
                return MatchCdrSegments(((Compound)(object)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchCdrSegments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return AddSegmentBinding(exp,exp,cframe,env,globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Binds S1Symbol to a segment over the whole remaining list, so S1 covers every
            // argument after the functor, even when there are none; iseg is not read.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol,new SegmentAtom(exp,Compound.nil)));
            return cframe;
        }

        public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame frame;
            frame = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)(exp).cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Params,(exp).car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable StoreFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Copies the Params bound by BindFirstArgument into ParametersList and returns what
            // setVariable yields.
            return env.setVariable(SymbolCatalog.ParametersList,env.lookupVariable(SymbolCatalog.Params));
        }

        public Flowable BindSingleMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame frame;
            frame = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)(exp).cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Value,(exp).car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Value is bound in the environment but never read here, so id 0 only succeeds or
            // fails on the argument count and then yields nil.
            return Compound.nil;
        }

        /// <summary>
        /// Selects the body apply runs: 0 ReturnNil, 1 StoreFirstArgument, 2 DefineMatchResult, 3
        /// ApplyBoundList.
        /// </summary>
        private int closureid = 0;

        public ConnectiveAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public  override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable r = default(Flowable);
            Flowable match = default(Flowable);
            // For ids 0, 1 and 3 a Bind method decides the match, and its frame is adjoined before
            // the body runs. Id 2 instead requires the empty argument list.
            switch (closureid)
            {
                case 3:
                    match = BindSingleArgument(args,env,globals);
                    if ((object)match != KStream.theEmptyStream)
                        r = ApplyBoundList((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    break;
                case 2:
                    if ((object)args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        r = DefineMatchResult((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    }
                    else
                        match = KStream.theEmptyStream;
                    break;
                case 1:
                    match = BindFirstArgument(args,env,globals);
                    if ((object)match != KStream.theEmptyStream)
                        r = StoreFirstArgument((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    break;
                case 0:
                    match = BindSingleMatch(args,env,globals);
                    if ((object)match != KStream.theEmptyStream)
                        r = ReturnNil((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    break;
                // An unknown id leaves match at null, so neither a body nor the fallback runs and
                // null is returned.
                default:
                    break;
                    
            }
            // Same fallback as BindingFormAtom: the empty stream for CallXOperator, exp itself for
            // another SymbolAtom, otherwise UnknownErrorException.
            if ((object)match == KStream.theEmptyStream)
            {
                if ((object)exp == SymbolCatalog.CallXOperator)
                    r = KStream.theEmptyStream;
                else
                    if ((object)exp is SymbolAtom)
                    r = exp;
                else
                    throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
            }
            return r;
        }
    
    }
    

}
