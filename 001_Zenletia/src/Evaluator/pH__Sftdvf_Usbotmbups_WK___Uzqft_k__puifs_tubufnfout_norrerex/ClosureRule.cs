namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	using SymbolTableDotNet = Zenletia.JLCA.SymbolTableDotNet;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.kni;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Class that represents a Closure Atom in sexpression library.
    /// </summary>
    public class ClosureRule : ClosureAtom
    {
        private int closureid = 0;
        
        /// <summary>
        /// Initializes a new instance of the ClosureRule class.
        /// </summary>
        /// <param name="cid">Integer that represents the closure ID.</param>
        /// <param name="env">The environment where this closure is defined.</param>
        /// <param name="globals">Kablok's globals variables.</param>
        public ClosureRule(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Internal function that represents IF functionality.
        /// </summary>
        /// <param name="label">The If label to evaluate.</param>
        /// <param name="env">Represents the current environment.</param>
        /// <param name="globals">Represents the globals variables.</param>
        /// <returns>A Flowable structure that represents the result of an IF evaluation.</returns>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable evalresult = null;
            // The labels arrive in pairs from the ifinternalfunction objects built in
            // DefineRuleBindings and ResolveBindings: 2101/2102, 2103/2104 and 2105/2106. Each
            // pair picks between two results, so a label number must match the one passed at the
            // construction site.
            switch (label)
            {
                // This branch is used when the type does not implement the collection interface.
                // The translated expression is then used unchanged as the synchronized target.
                case 2105:
                    evalresult = env.lookupVariable(StatementSymbols.ResultExpressionSymbol);
                    break;
                // This branch is taken when ImplementsICollectionSymbol holds. It builds the
                // two-element argument list (ResultExpression, SyncRootString) for DotMarker, so
                // the synchronized target becomes the sync-root member of the collection
                // expression instead of the expression itself.
                case 2106:
                    evalresult = env.lookupVariable(StatementSymbols.DotMarkerSymbol).apply(
                                env.lookupVariable(StatementSymbols.ResultExpressionSymbol).cross(
                                    Compound.consFunc, 
                                    CollectionStrings.SyncRootString.cross(
                                        Compound.consFunc, 
                                        Compound.nil)), 
                                        null, 
                                        globals);
                    break;
                // Together with 2104 this inverts IsFromUserSymbol for ResolveBindings. A user
                // type yields FALSE and any other type yields TRUE, so only non-user types reach
                // the native collection check.
                case 2103:
                    evalresult = Globals.TRUE;
                    break;
                case 2104:
                    evalresult = Globals.FALSE;
                    break;
                case 2101:
                    evalresult = Globals.TRUE;
                    break;
                // This branch sends GetHandle with no arguments to the expression type and applies
                // the result to nothing. The handle is then wrapped as the single argument of
                // IsFromUserSt. It runs when the classification comparison in DefineRuleBindings
                // holds; otherwise label 2101 gives TRUE.
                case 2102:
                    evalresult = env.lookupVariable(StatementSymbols.IsFromUserStSymbol).apply(
                                    MUtils.theexecuting(new Compound(
                                            StatementSymbols.GetHandleSymbol, 
                                            Compound.nil),
                                            env.lookupVariable(StatementSymbols.ExpressionTypeSymbol))
                                        .apply(Compound.nil, null, globals)
                                        .cross(Compound.consFunc, Compound.nil),
                                    null, 
                                    globals);
                    break;
            }
            return evalresult;
        }
        
        /// <summary>
        /// Matches an argument list that holds exactly one element.
        /// </summary>
        /// <param name="exp">The arguments for this method.</param>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>An empty frame when the arguments match; otherwise the empty stream.</returns>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The argument list must hold exactly one element. Both an empty list and a list of
            // two or more elements fall through to the empty stream, which apply treats as no
            // match.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                     return cframe;
            }
            else
            {
                     return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Defines the variables used by this rule and builds its result.
        /// </summary>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>A flowable structure with the result of this rule.</returns>
        public Flowable DefineRuleBindings(Environment env, Globals globals)
        {
            // Inhibit requests are switched on for the type computations below and switched off
            // again before ResolveBindings. Keep the definitions of ExpressionType, IsFromUser and
            // ResultantExpressionType between these two calls. Each step is forced with
            // forceAllSolutions so its effects occur at this point and in this order, not when a
            // lazy stream is later read.
            MUtils.theexecuting(new Compound(
                                        StatementSymbols.EnableInhibitRequestsSymbol, 
                                        Compound.nil), 
                                    env.lookupVariable(StatementSymbols.StatementsControlSymbol))
                                .apply(Compound.nil, null, globals)
                                .forceAllSolutions();
            env.defineVariable(StatementSymbols.ExpressionTypeSymbol, 
                    env.lookupVariable(StatementSymbols.GetTypeSymbol).apply(
                        env.lookupVariable(StatementSymbols.ExpressionSymbol).cross(
                            Compound.consFunc, 
                            Compound.nil), 
                        null, 
                        globals)).forceAllSolutions();
            // IsFromUser is the result of IsFromUserSt on the type's handle when the type's context
            // classification equals TypeNameSymbol. Otherwise it is TRUE, through labels 2102
            // and 2101.
            env.defineVariable(StatementSymbols.IsFromUserSymbol, 
                env.lookupVariable(StatementSymbols.EqualSymbol).apply(
                    MUtils.theexecuting(new Compound(
                                        StatementSymbols.ContextClassificationSymbol, 
                                        Compound.nil), 
                                    env.lookupVariable(StatementSymbols.ExpressionTypeSymbol))
                                .cross(
                                    Compound.consFunc, 
                                    env.lookupVariable(StatementSymbols.TypeNameSymbol).cross(
                                        Compound.consFunc, 
                                        Compound.nil)), 
                                    null, 
                                    globals)
                                .flatmap(
                                    new ifinternalfunction(2102, 2101, this, env, globals))).forceAllSolutions();
            env.defineVariable(StatementSymbols.ResultantExpressionTypeSymbol, 
                env.lookupVariable(StatementSymbols.ArrowSymbol).apply(
                    env.lookupVariable(StatementSymbols.ExpressionTypeSymbol).cross(
                        Compound.consFunc, 
                        Compound.nil), 
                    null, 
                    globals)).forceAllSolutions();
            MUtils.theexecuting(new Compound(
                                        StatementSymbols.DisableInhibitRequestsSymbol, 
                                        Compound.nil),
                                    env.lookupVariable(StatementSymbols.StatementsControlSymbol))
                                .apply(Compound.nil, null, globals)
                                .forceAllSolutions();
            // This must come after ResultantExpressionType and IsFromUser are defined, because
            // ResolveBindings reads both.
            env.defineVariable(StatementSymbols.ImplementsICollectionSymbol, 
                ResolveBindings(env, globals)).forceAllSolutions();
            env.defineVariable(StatementSymbols.ResultExpressionSymbol, 
                env.lookupVariable(StatementSymbols.ArrowSymbol).apply(
                    env.lookupVariable(StatementSymbols.ExpressionSymbol).cross(
                        Compound.consFunc,
                        Compound.nil),
                        null, 
                        globals)).forceAllSolutions();
            // The result is Synchronized(target, Arrow(Block), Arrow(embedded comments)). The
            // target is either the plain result expression or its sync-root access, depending on
            // ImplementsICollectionSymbol.
            return env.lookupVariable(StatementSymbols.SynchronizedMarkerSymbol).apply(
                        env.lookupVariable(StatementSymbols.ImplementsICollectionSymbol).flatmap(
                                new ifinternalfunction(2106, 2105, this, env, globals))
                                .cross(
                                    Compound.consFunc, 
                                    env.lookupVariable(StatementSymbols.ArrowSymbol).apply(
                                        env.lookupVariable(StatementSymbols.BlockSymbol)
                                            .cross(
                                                Compound.consFunc,
                                                Compound.nil),
                                                null, 
                                                globals)
                                            .cross(
                                                Compound.consFunc,
                                                env.lookupVariable(StatementSymbols.ArrowSymbol).apply(
                                                    env.lookupVariable(StatementSymbols.GetEmbeddedCommentsSymbol).apply(
                                                        Compound.nil,
                                                        null, 
                                                        globals)
                                                    .cross(
                                                        Compound.consFunc,
                                                        Compound.nil),
                                                    null, 
                                                    globals)
                                                .cross(
                                                    Compound.consFunc, 
                                                    Compound.nil))),
                        null, 
                        globals);
        }
        
        /// <summary>
        /// Evaluates whether the expression type implements the collection interface.
        /// </summary>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>TRUE or FALSE as the result of the evaluation.</returns>
        public Flowable ResolveBindings(Environment env, Globals globals)
        {
            // This builds Threesome(resultant type, reference-type flag, not-from-user flag) and
            // takes its head. MatchFunctorCall then requires both flags to be TRUE before the
            // symbol table is consulted. For example, Threesome(T, TRUE, FALSE) falls to
            // MatchFallback and yields FALSE.
            Sexp results = env.lookupVariable(StatementSymbols.ThreesomeSymbol).apply(
                                env.lookupVariable(StatementSymbols.ResultantExpressionTypeSymbol).cross(
                                    Compound.consFunc, 
                                    MatchHeadPattern(env, globals).cross(
                                        Compound.consFunc, 
                                        env.lookupVariable(StatementSymbols.IsFromUserSymbol).flatmap(
                                            new ifinternalfunction(2104, 2103, this, env, globals))
                                            .cross(
                                                Compound.consFunc,
                                                Compound.nil))),
                                                null, 
                                                globals)
                                            .getHead();
            Flowable result;
            Frame frame = PairFrame.nil;
            // The first matching pattern wins. MatchFunctorCall binds DotnetNameSymbol to the
            // resultant type, which InvokeNativeMethod reads from the adjoined environment.
            if((result = MatchFunctorCall(results, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return InvokeNativeMethod(env, globals);
            }
            else if((result = MatchFallback(results, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Globals.FALSE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Fallback pattern that matches any expression.
        /// </summary>
        /// <param name="expr">The expression to match.</param>
        /// <param name="cframe">The current frame.</param>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>The given frame.</returns>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Evaluates whether the expression is of the expected reference type.
        /// </summary>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>TRUE or FALSE as the result of the evaluation.</returns>
        public Flowable MatchHeadPattern(Environment env, Globals globals)
        {
            // Only the head of the expression stream is examined.
            Sexp expr = env.lookupVariable(StatementSymbols.ExpressionSymbol).getHead();
            Flowable result;
            Frame cframe = PairFrame.nil;
            // If the type check fails, MatchHeadFallback always matches. The result is therefore
            // TRUE only for an expression of the reference type named by VjNamesReferenceSymbol,
            // and FALSE otherwise.
            if((result = MatchTypeCheck(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env.adjoin((Frame)result.getHead());
                return Globals.TRUE;
            }
            else if((result = MatchHeadFallback(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env.adjoin((Frame)result.getHead());
                return Globals.FALSE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Fallback pattern that matches any expression.
        /// </summary>
        /// <param name="expr">The expression to match.</param>
        /// <param name="cframe">The current frame.</param>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>The given frame.</returns>
        public Flowable MatchHeadFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Matches the expression when it is of the expected reference type.
        /// </summary>
        /// <param name="expr">The expression to match.</param>
        /// <param name="cframe">The current frame.</param>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>The given frame, or the empty stream when the type does not match.</returns>
        public Flowable MatchTypeCheck(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if(!AMHelper.isType(StatementSymbols.VjNamesReferenceSymbol, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Asks the .NET symbol table whether the type implements the collection interface.
        /// </summary>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>TRUE or FALSE as returned by the symbol table.</returns>
        public Flowable InvokeNativeMethod(Environment env, Globals globals)
        {
            // The symbol table variable must hold a native wrapper around a SymbolTableDotNet. Any
            // other value throws instead of answering FALSE.
            if(env.lookupVariable(StatementSymbols.DotnetSymbolTableSymbol) is NativeTypedExpression)
            {
                // Both the type name, after TempPatchContract, and the interface name are
                // unwrapped to plain strings before the native check. The boolean result is mapped
                // back to Globals.TRUE or Globals.FALSE.
                return ((SymbolTableDotNet)((NativeTypedExpression)env.lookupVariable(StatementSymbols.DotnetSymbolTableSymbol))
                            .getNativeInstance())
                            .ImplementThis(ImportUtils.unWrapString(
                                env.lookupVariable(StatementSymbols.TempPatchContractSymbol).apply(
                                    env.lookupVariable(StatementSymbols.DotnetNameSymbol).cross(
                                        Compound.consFunc, 
                                        Compound.nil),
                                        null, 
                                        globals)), 
                                ImportUtils.unWrapString(CollectionStrings.ICollectionTypeNameString)) ? Globals.TRUE : Globals.FALSE;
            }
            throw new UnknownErrorException("calling a method to a invalid type");
        }
        
        /// <summary>
        /// Matches a functor expression and its arguments.
        /// </summary>
        /// <param name="exp">The expression to match.</param>
        /// <param name="cframe">The current frame.</param>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>The resulting frame, or the empty stream when it does not match.</returns>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This only matches a compound whose functor is ThreesomeSymbol. Anything else gives
            // the empty stream without inspecting its arguments.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.ThreesomeSymbol)) != null)
            {
                return MatchTriple(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a three element list whose last two elements are TRUE.
        /// </summary>
        /// <param name="exp">The arguments to match.</param>
        /// <param name="cframe">The current frame.</param>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>The frame with the name binding, or the empty stream when it does not match.</returns>
        public Flowable MatchTriple(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The list must hold exactly three elements. The first, the type, is bound without any
            // check. The second and third must both equal TRUE, tested with equalp rather than by
            // reference.
            if(exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(StatementSymbols.DotnetNameSymbol, exp.car));
                exp = exp.cdr;
                if(!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if(!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the embedded comments variable.
        /// </summary>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>The value of the embedded comments variable.</returns>
        public Flowable GetResultVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
        }
        
        /// <summary>
        /// Binds the single argument of the list to the comments variable.
        /// </summary>
        /// <param name="exp">The arguments for this method.</param>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>The frame with the binding, or the empty stream when it does not match.</returns>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // This requires exactly one argument, which is bound to CommentsSymbol for
            // StoreSingleArgument.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(StatementSymbols.CommentsSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Stores the comments into the embedded comments variable.
        /// </summary>
        /// <param name="env">The current environment.</param>
        /// <param name="globals">The global values from Kablok.</param>
        /// <returns>The new value of the embedded comments variable.</returns>
        public Flowable StoreSingleArgument(Environment env, Globals globals)
        {
            // This uses setVariable, not defineVariable, so it updates the existing embedded
            // comments variable in an outer scope that closure 1 later reads back.
            env.setVariable(StatementSymbols.EmbeddedCommentsSymbol, 
                env.lookupVariable(StatementSymbols.CommentsSymbol)).forceAllSolutions();
            return env.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
        }
        
        /// <summary>
        /// Represents Kablok's apply method.
        /// </summary>
        /// <param name="args">The arguments for this closure.</param>
        /// <param name="exp">The expression to evaluate in this closure.</param>
        /// <param name="globals">Globals variables for Kablok.</param>
        /// <returns>A flowable structure with the result from this closure.</returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable evalresult = null;
            Flowable cframeresult = null;
            
            // The closure id selects the behavior. Id 0 stores embedded comments from a single
            // argument. Id 1 takes no arguments and returns the stored comments. Id 2 takes a
            // single argument and runs the rule. Any other id leaves both results null and returns
            // null.
            switch (this.closureid)
            {
                case 2:
                    if(((cframeresult = MatchSingleArgument(args, env, globals)) != KStream.theEmptyStream))
                    {
                        evalresult = DefineRuleBindings(env.adjoin((Frame)cframeresult.getHead()), globals);
                    }
                    break;
                case 1:
                    // Closure 1 accepts only an empty argument list. Any argument counts as a
                    // failed match.
                    if(args == Compound.nil)
                    {
                        cframeresult = PairFrame.nil;
                        evalresult = GetResultVariable(env.adjoin((Frame)cframeresult.getHead()), globals);
                    }
                    else
                    {
                        cframeresult = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if(((cframeresult = BindSingleArgument(args, env, globals)) != KStream.theEmptyStream))
                    {
                        evalresult = StoreSingleArgument(env.adjoin((Frame)cframeresult.getHead()), globals);
                    }
                    break;
            }
            
            
            // This runs only when the arguments did not match. The outcome depends on exp. For the
            // CallX operator, the empty stream is returned so the caller can treat the call as
            // having no solutions. For a symbol, that symbol is returned as the result. Anything
            // else throws, with a fixed message when exp is null.
            if(cframeresult == KStream.theEmptyStream)
            {
                if(exp == StatementSymbols.CallXOperatorSymbol)
                {
                    evalresult = KStream.theEmptyStream;
                }
                else
                {
                    if(exp is SymbolAtom)
                    {
                        evalresult = exp;
                    }
                    else
                    {
                        throw new UnknownErrorException( ((exp == null) ? "Out of the language" : exp.ToString()) );
                    }
                }
            }
            
            return evalresult;
        }
    }
}
