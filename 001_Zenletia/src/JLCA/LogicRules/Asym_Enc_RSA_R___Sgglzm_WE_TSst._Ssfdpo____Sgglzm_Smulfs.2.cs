/*
 * Computes and caches three properties of the current handle as closures of a rule runtime: its
 * parent, its path and its from-user flag. Closure ids 0, 2 and 4 are entry points. Each builds a
 * sibling BindingFormAtom with id 1, 3 or 5 over the same environment and applies it to an empty
 * argument list. Each of those ids runs a Reduce method that copies one cached variable into Temp
 * and tests it with NullPredicate. It then hands the outcome to ifmethod through an
 * ifinternalfunction, whose two labels either refresh the variable from GetHandle or return Temp.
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
    
    public class BindingFormAtom : ClosureAtom
    {
        /// <summary>
        /// Runs the branch named by label for the ifinternalfunction objects built in the Reduce
        /// methods; the pairs are 1536/1535 for Parent, 1538/1537 for Path and 1540/1539 for
        /// FromUserPredicate. Labels 1535, 1537 and 1539 return the value already copied into Temp,
        /// the other three recompute and store the property, and any other label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable r = default(Flowable);
            switch (label)
            {
                case 1539:
                    r = env.lookupVariable(SymbolCatalog.Temp);
                    break;
                case 1540:
                    // GetHandle is applied to no arguments, cross with consFunc wraps its result
                    // into the one-element list (handle), and StIsFromUser is applied to that
                    // list; the branch returns whatever setVariable yields after storing
                    // FromUserPredicate. Cases 1536 and 1538 repeat this shape with StGetParent
                    // and StGetPath.
                    r = env.setVariable(SymbolCatalog.FromUserPredicate,env.lookupVariable(SymbolCatalog.StIsFromUser).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil ,null,globals).cross(Compound.consFunc,Compound.nil) ,null,globals));
                    break;
                case 1537:
                    r = env.lookupVariable(SymbolCatalog.Temp);
                    break;
                case 1538:
                    r = env.setVariable(SymbolCatalog.Path,env.lookupVariable(SymbolCatalog.StGetPath).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil ,null,globals).cross(Compound.consFunc,Compound.nil) ,null,globals));
                    break;
                case 1535:
                    r = env.lookupVariable(SymbolCatalog.Temp);
                    break;
                case 1536:
                    r = env.setVariable(SymbolCatalog.Parent,env.lookupVariable(SymbolCatalog.StGetParent).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil ,null,globals).cross(Compound.consFunc,Compound.nil) ,null,globals));
                    break;
                default:
                    break;
                    
            }
            return r;
        }

        public Flowable EvaluateSecondaryForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Builds a fresh closure with id 5 over this environment and applies it to the empty
            // list, so apply takes case 5 and runs ReduceWithPrimary; the other two Evaluate
            // methods do the same with ids 3 and 1.
            return ((Sexp)new BindingFormAtom(5,env,globals)).apply(Compound.nil ,null,globals);
        }

        public Flowable ReduceWithPrimary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp,env.lookupVariable(SymbolCatalog.FromUserPredicate))).forceAllSolutions();
            // Temp is defined and forced on the line above so that it exists before this lookup;
            // NullPredicate receives the one-element list (Temp), and its result stream is
            // flatmapped into labels 1540 and 1539. ReduceWithSecondary and ReduceWithTertiary
            // keep the same order for Path and Parent.
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc,Compound.nil) ,null,globals).flatmap(new ifinternalfunction(1540,1539,this,env,globals));
        }

        public Flowable EvaluateTertiaryForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return ((Sexp)new BindingFormAtom(3,env,globals)).apply(Compound.nil ,null,globals);
        }

        public Flowable ReduceWithSecondary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp,env.lookupVariable(SymbolCatalog.Path))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc,Compound.nil) ,null,globals).flatmap(new ifinternalfunction(1538,1537,this,env,globals));
        }

        public Flowable EvaluateInitialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return ((Sexp)new BindingFormAtom(1,env,globals)).apply(Compound.nil ,null,globals);
        }

        public Flowable ReduceWithTertiary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp,env.lookupVariable(SymbolCatalog.Parent))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc,Compound.nil) ,null,globals).flatmap(new ifinternalfunction(1536,1535,this,env,globals));
        }

        /// <summary>
        /// Chooses which body apply runs: 0 leads to 1 (Parent), 2 to 3 (Path) and 4 to 5
        /// (FromUserPredicate).
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// Only the environment is handed to the base closure; globals is not kept, so each apply
        /// call supplies its own.
        /// </summary>
        public BindingFormAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public  override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable r = default(Flowable);
            Flowable match = default(Flowable);
            // Every case accepts only the empty argument list, compared by identity with
            // Compound.nil. In that case match becomes PairFrame.nil, and the body runs in the
            // environment adjoined with the frame taken from it.
            switch (closureid)
            {
                case 5:
                    if ((object)args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        r = ReduceWithPrimary((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    }
                    else
                        match = KStream.theEmptyStream;
                    break;
                case 3:
                    if ((object)args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        r = ReduceWithSecondary((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    }
                    else
                        match = KStream.theEmptyStream;
                    break;
                case 1:
                    if ((object)args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        r = ReduceWithTertiary((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    }
                    else
                        match = KStream.theEmptyStream;
                    break;
                case 4:
                    if ((object)args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        r = EvaluateSecondaryForm((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    }
                    else
                        match = KStream.theEmptyStream;
                    break;
                case 2:
                    if ((object)args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        r = EvaluateTertiaryForm((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    }
                    else
                        match = KStream.theEmptyStream;
                    break;
                case 0:
                    if ((object)args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        r = EvaluateInitialForm((env).adjoin(((Frame)(Sexp)match.getHead())),globals);
                    }
                    else
                        match = KStream.theEmptyStream;
                    break;
                // An unknown closureid leaves match and r at null, so the fallback below is
                // skipped and null is returned.
                default:
                    break;
                    
            }
            // When the arguments did not match, CallXOperator as exp yields the empty stream and
            // any other SymbolAtom is returned unchanged. Anything else throws
            // UnknownErrorException carrying exp's text, or "Out of the language" when exp is
            // null.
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
