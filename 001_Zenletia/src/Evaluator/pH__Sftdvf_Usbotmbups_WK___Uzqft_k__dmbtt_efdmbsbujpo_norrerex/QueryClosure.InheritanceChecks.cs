/*
 * Runs a chain of inheritance checks on a class implementation and its parent inside a rule-based
 * query evaluator. Type handles are derived from the bound Impl and Parent values, Inherits is
 * applied to a handle paired with a named target handle, and each answer is passed to continuation
 * objects that pick the next step. Matcher helpers test an expression's shape and return either a
 * frame of new bindings or theEmptyStream, and callers adjoin a successful frame to the
 * environment. Defer methods take a constant condition: FALSE moves on to another check, and any
 * other value is returned as the result. A handle variable must be defined before any step looks
 * it up.
 */
#pragma warning disable 109
#pragma warning disable 1591

using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using parser = Zenletia.Kablok.Runtime.parser;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using matcher = Zenletia.Kablok.Runtime.matcher;
using utils = Zenletia.Kablok.Runtime.utils;
using exceptions = Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
    public partial class QueryClosure : atoms.ClosureAtom
    {
        /// <summary>
        /// Matches any expression without adding bindings. Returning cframe unchanged counts as
        /// success, because callers only test the result against theEmptyStream.
        /// </summary>
        public streams.Flowable PassThroughFrame(parser.sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Builds ImplHandle from the bound Impl, then asks whether it inherits from
        /// JavaUtilEnumerationHandle.
        /// </summary>
        public streams.Flowable DefineAndApplyRule(environments.Environment env, evaluator.Globals globals)
        {
            ((parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ImplHandleSymbol, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(matcher.MUtils.theexecuting(new parser.sexpressions.compounds.Compound(SymbolCatalog.GetCompleteNameSymbol, parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.ImplSymbol)).apply(parser.sexpressions.compounds.Compound.nil, null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The argument list is built right to left: JavaUtilEnumerationHandle consed onto nil,
            // then ImplHandle consed in front, giving (ImplHandle JavaUtilEnumerationHandle). Each
            // result from Inherits is flatmapped into an ifinternalfunction that holds this, env
            // and globals.
            return env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ImplHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaUtilEnumerationHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new utils.ifinternalfunction(288, 287, this, env, globals));
        }
        
        /// <summary>
        /// A continuation that receives a condition value. A symbolic condition cannot choose a
        /// branch, so it throws instead of guessing.
        /// </summary>
        public streams.Flowable DeferWithFirstRule(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            // FALSE means the earlier check failed, so Inherits is tried next with ImplHandle and
            // JavaxIterationTagHandle. Any other constant is returned as it is, so the first
            // non-FALSE answer ends the chain, much like an or.
            if (arg == evaluator.Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ImplHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaxIterationTagHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new utils.GenericInternalFunction(this, 19, new object[] { env, globals }));
            else
                return arg;
        }
        
        /// <summary>
        /// Same shape as DeferWithFirstRule, except a FALSE condition checks ImplHandle against
        /// JavaxBodyTagHandle and continues through the internal function with index 18.
        /// </summary>
        public streams.Flowable DeferWithSecondRule(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == evaluator.Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ImplHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaxBodyTagHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new utils.GenericInternalFunction(this, 18, new object[] { env, globals }));
            else
                return arg;
        }
        
        /// <summary>
        /// Same shape again: on FALSE, ImplHandle is checked against JavaxBodyContentHandle, and
        /// the result goes to the internal function with index 17.
        /// </summary>
        public streams.Flowable DeferWithThirdRule(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == evaluator.Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ImplHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaxBodyContentHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new utils.GenericInternalFunction(this, 17, new object[] { env, globals }));
            else
                return arg;
        }
        
        /// <summary>
        /// Both branches return a value equal to arg. What the method adds is the rule that the
        /// condition must already be a constant.
        /// </summary>
        public streams.Flowable SimplifyCondition(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == evaluator.Globals.FALSE)
                return evaluator.Globals.FALSE;
            else
                return arg;
        }
        
        /// <summary>
        /// Succeeds only when exp is a compound headed by the DoubleDollarImplements functor. In
        /// that case its argument list (the cdr) goes on to BindSingleArgument2.
        /// </summary>
        public streams.Flowable MatchFunctorBody(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleDollarImplementsSymbol)) != null)
                return BindSingleArgument2(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts exactly one argument. For example, the argument list (X) binds Impl to X, while
        /// () or (X Y) yields theEmptyStream.
        /// </summary>
        public streams.Flowable BindSingleArgument2(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            if (exp != parser.sexpressions.compounds.Compound.nil
                 && exp.cdr == parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new environments.Binding(SymbolCatalog.ImplSymbol, exp.car));
                return cframe;
            }
            else
                return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tries two patterns in order against the first value of Extends. The $extends pattern is
        /// tried first because BindExpression3 accepts any expression and would otherwise always
        /// win.
        /// </summary>
        public streams.Flowable SolveAlternatives(environments.Environment env, evaluator.Globals globals)
        {
            parser.sexpressions.Sexp partfile = env.lookupVariable(SymbolCatalog.ExtendsSymbol).getHead();
            streams.Flowable test;
            environments.Frame frame;
            
            // Each attempt starts from the empty PairFrame, so bindings from a failed match do not
            // leak into the next alternative.
            frame = environments.PairFrame.nil;
            if ((test = MatchPredicateHead(partfile, frame, env, globals)) != streams.KStream.theEmptyStream)
            {
                // A successful $extends match has bound Parent, and ApplyIfChain needs that
                // binding in the adjoined environment.
                return ApplyIfChain(env.adjoin((environments.Frame)test.getHead()), globals);
            }
            else if ((test = BindExpression3(partfile, environments.PairFrame.nil, env, globals)) != streams.KStream.theEmptyStream)
            {
                env = env.adjoin((environments.Frame)test.getHead());
                return env.lookupVariable(SymbolCatalog.XSymbol);
            }
            else return evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Binds X to the expression with no shape test, and returns the extended frame as a
        /// success.
        /// </summary>
        public streams.Flowable BindExpression3(parser.sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new environments.Binding(SymbolCatalog.XSymbol, expr));
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with cframe unchanged only when expr is equalp to Keywords.z18369. Any other
        /// expression yields theEmptyStream.
        /// </summary>
        public streams.Flowable CheckEqualsLiteral(parser.sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            if (!(expr.equalp(Keywords.z18369)))
                return streams.KStream.theEmptyStream;
            else
                return cframe;
        }
        
        /// <summary>
        /// Defines ParentHandle from Parent in the same way DefineAndApplyRule defines ImplHandle.
        /// The definition is forced before ResolveTruthValue runs, and the later checks read
        /// ParentHandle.
        /// </summary>
        public streams.Flowable ApplyIfChain(environments.Environment env, evaluator.Globals globals)
        {
            ((parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ParentHandleSymbol, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(matcher.MUtils.theexecuting(new parser.sexpressions.compounds.Compound(SymbolCatalog.GetCompleteNameSymbol, parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.ParentSymbol)).apply(parser.sexpressions.compounds.Compound.nil, null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The starting truth value flows through three ifinternalfunction continuations one
            // after another, each built with this, env and globals.
            return ResolveTruthValue(env, globals).flatmap(new utils.ifinternalfunction(278, 277, this, env, globals)).flatmap(new utils.ifinternalfunction(280, 279, this, env, globals)).flatmap(new utils.ifinternalfunction(282, 281, this, env, globals));
        }
        
        public streams.Flowable ResolveTruthValue(environments.Environment env, evaluator.Globals globals)
        {
            // GetRightSide is applied to Parent's complete name, which is wrapped as a one-element
            // list, and only the head of the resulting stream is kept.
            parser.sexpressions.Sexp value = env.lookupVariable(SymbolCatalog.GetRightSideSymbol).apply(matcher.MUtils.theexecuting(new parser.sexpressions.compounds.Compound(SymbolCatalog.GetCompleteNameSymbol, parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.ParentSymbol)).apply(parser.sexpressions.compounds.Compound.nil, null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            streams.Flowable test;
            
            // The literal check comes first and gives TRUE. PassThroughExpression accepts
            // anything, so any other value falls to the second branch and gives FALSE.
            if ((test = CheckEqualsLiteral(value, environments.PairFrame.nil, env, globals)) != streams.KStream.theEmptyStream)
            {
                env = env.adjoin((environments.Frame)test.getHead());
                return evaluator.Globals.TRUE;
            }
            else if ((test = PassThroughExpression(value, environments.PairFrame.nil, env, globals)) != streams.KStream.theEmptyStream)
            {
                env = env.adjoin((environments.Frame)test.getHead());
                return evaluator.Globals.FALSE;
            }
            else return evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// A catch-all matcher: it adds no bindings and returns cframe as a success.
        /// </summary>
        public streams.Flowable PassThroughExpression(parser.sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Chooses a value from the first value of CurrentMethod. If m8328 matches,
        /// OldInsideFunction is looked up in the environment extended with that match's frame.
        /// Otherwise the result is FALSE.
        /// </summary>
        public streams.Flowable EvaluateRuleHead(environments.Environment env, evaluator.Globals globals)
        {
            parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.CurrentMethodSymbol).getHead();
            streams.Flowable test;
            environments.Frame frame;
            
            frame = environments.PairFrame.nil;
            // Starts from the empty PairFrame, just as in SolveAlternatives.
            if ((test = m8328(expr, frame, env, globals)) != streams.KStream.theEmptyStream)
            {
                env = env.adjoin((environments.Frame)test.getHead());
                // The lookup runs after adjoin, so a binding from m8328's frame for
                // OldInsideFunction would be found.
                return env.lookupVariable(SymbolCatalog.OldInsideFunctionSymbol);
            }
            else if ((test = PassThroughRule(expr, environments.PairFrame.nil, env, globals)) != streams.KStream.theEmptyStream)
            {
                env = env.adjoin((environments.Frame)test.getHead());
                return evaluator.Globals.FALSE;
            }
            else return evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// On FALSE, asks whether ParentHandle inherits from ComMsWfcCoreComponentHandle. That
        /// result goes first to an ifinternalfunction and then to the internal function with index
        /// 15. Any other constant is returned unchanged.
        /// </summary>
        public streams.Flowable DeferWithLookupRule(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == evaluator.Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ParentHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ComMsWfcCoreComponentHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new utils.ifinternalfunction(276, 275, this, env, globals)).flatmap(new utils.GenericInternalFunction(this, 15, new object[] { env, globals }));
            else
                return arg;
        }
        
        /// <summary>
        /// Like SimplifyCondition: it rejects symbolic input and otherwise returns a value equal to
        /// arg.
        /// </summary>
        public streams.Flowable ReduceToFalse2(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == evaluator.Globals.FALSE)
                return evaluator.Globals.FALSE;
            else
                return arg;
        }
        
        /// <summary>
        /// Records a positive outcome for the class: it sets the AppletVar variable and then marks
        /// IsAppletClass as TRUE.
        /// </summary>
        public streams.Flowable MarkAsTrue(environments.Environment env, evaluator.Globals globals)
        {
            // GetNewVar is called with AppletVarName and the result of calling DollarBoolean with
            // no arguments, and its result is stored in AppletVar. forceAllSolutions evaluates
            // this assignment before IsAppletClass is set.
            env.setVariable(SymbolCatalog.AppletVarSymbol, env.lookupVariable(SymbolCatalog.GetNewVarSymbol).apply(env.lookupVariable(SymbolCatalog.AppletVarNameSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarBooleanSymbol).apply(parser.sexpressions.compounds.Compound.nil, null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The stream from setVariable is returned as the method's result.
            return env.setVariable(SymbolCatalog.IsAppletClassSymbol, evaluator.Globals.TRUE);
        }
        
        /// <summary>
        /// On FALSE, checks ParentHandle against JavaxBodyTagSupportHandle and continues with the
        /// internal function with index 13. Any other constant is returned unchanged.
        /// </summary>
        public streams.Flowable DeferWithCountRule(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == evaluator.Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ParentHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaxBodyTagSupportHandleSymbol).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new utils.GenericInternalFunction(this, 13, new object[] { env, globals }));
            else
                return arg;
        }
        
        /// <summary>
        /// Same as ReduceToFalse2: it throws on a symbolic condition and otherwise gives back a
        /// value equal to arg.
        /// </summary>
        public streams.Flowable NormalizeFalseResult(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == evaluator.Globals.FALSE)
                return evaluator.Globals.FALSE;
            else
                return arg;
        }
        
        /// <summary>
        /// Records a negative outcome: UserControlClass is set to FALSE and forced first, then
        /// IsAppletClass is set to FALSE and its stream is returned.
        /// </summary>
        public streams.Flowable MarkAsFalse(environments.Environment env, evaluator.Globals globals)
        {
            env.setVariable(SymbolCatalog.UserControlClassSymbol, evaluator.Globals.FALSE).forceAllSolutions();
            return env.setVariable(SymbolCatalog.IsAppletClassSymbol, evaluator.Globals.FALSE);
        }
        
        /// <summary>
        /// Succeeds only for a compound headed by the DollarExtends functor, and passes that
        /// compound's argument list to BindPredicateArgument.
        /// </summary>
        public streams.Flowable MatchPredicateHead(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarExtendsSymbol)) != null)
                return BindPredicateArgument(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one argument and binds Parent to it. For example, the argument list (P)
        /// gives Parent = P, while an empty or longer list gives theEmptyStream.
        /// </summary>
        public streams.Flowable BindPredicateArgument(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            if (exp != parser.sexpressions.compounds.Compound.nil
                 && exp.cdr == parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new environments.Binding(SymbolCatalog.ParentSymbol, exp.car));
                return cframe;
            }
            else
                return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The fallback alternative for EvaluateRuleHead: it always matches and adds no bindings.
        /// </summary>
        public streams.Flowable PassThroughRule(parser.sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// On FALSE, evaluates EvaluateRuleHead and sends its value to the internal function with
        /// index 11. A symbolic condition throws, and any other constant is returned unchanged.
        /// </summary>
        public streams.Flowable DeferToRuleHead(parser.sexpressions.Sexp arg, environments.Environment env, evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == evaluator.Globals.FALSE)
                return EvaluateRuleHead(env, globals).flatmap(new utils.GenericInternalFunction(this, 11, new object[] { env, globals }));
            else
                return arg;
        }
    }
}
