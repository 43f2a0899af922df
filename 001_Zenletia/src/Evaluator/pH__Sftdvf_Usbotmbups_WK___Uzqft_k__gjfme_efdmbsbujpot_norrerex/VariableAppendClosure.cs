/*
 * Provides four small closures over two comment variables, chosen by closure id. Id 0 appends to
 * HeaderComments and id 1 returns it; id 2 appends to FooterComments and id 3 returns it. The
 * append forms accept exactly one argument, bound as Comments. The getter forms accept only an
 * empty argument list. Both append forms rebuild the stored value through the Segment function and
 * write it back with setVariable. A refused call goes to the same exp-based fallback as the other
 * closures in this namespace.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public class VariableAppendClosure  : ClosureAtom
    {
        /// <summary>
        /// Id 3 body: returns the current FooterComments value, looked up when the closure is
        /// called rather than when it was created.
        /// </summary>
        public Flowable LookupAccumulator(Environment env, Globals globals)
        {
            return ((Flowable)(env.lookupVariable(SymbolRegistry.FooterCommentsSymbol)));
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to CommentsSymbol. Zero arguments, or two or
        /// more, give the empty stream, so the append does not run.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != ((Compound)(Compound.nil)) && exp.cdr == ((Compound)(Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.CommentsSymbol, ((Flowable)(exp.car))));
                return ((Flowable)(cframe));
            }
            else
            {
                return ((Flowable)(KStream.theEmptyStream));
            }
        }
        public Flowable AppendToAccumulator(Environment env, Globals globals)
        {
            // Combines the old footer value with the new comments using Compound.appendFunc, old
            // first. It passes the result to the Segment function and stores the result with
            // setVariable. For example, a footer holding a b with comments c becomes a segment of
            // a b c.
            return ((Flowable)(env.setVariable(SymbolRegistry.FooterCommentsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.FooterCommentsSymbol).cross(((InternalFunction)(Compound.appendFunc)), env.lookupVariable(SymbolRegistry.CommentsSymbol).cross(((InternalFunction)(Compound.appendFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals))));
        }
        public Flowable LookupResultList(Environment env, Globals globals)
        {
            // Id 1 body: returns HeaderComments as it stands when the closure is called.
            return ((Flowable)(env.lookupVariable(SymbolRegistry.HeaderCommentsSymbol)));
        }
        /// <summary>
        /// Same one-argument rule as BindSingleArgument, used by id 0.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != ((Compound)(Compound.nil)) && exp.cdr == ((Compound)(Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.CommentsSymbol, ((Flowable)(exp.car))));
                return ((Flowable)(cframe));
            }
            else
            {
                return ((Flowable)(KStream.theEmptyStream));
            }
        }
        public Flowable AppendToResultList(Environment env, Globals globals)
        {
            // Header counterpart of AppendToAccumulator: the old header value comes first, then
            // the new comments, and the rebuilt segment replaces HeaderComments.
            return ((Flowable)(env.setVariable(SymbolRegistry.HeaderCommentsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.HeaderCommentsSymbol).cross(((InternalFunction)(Compound.appendFunc)), env.lookupVariable(SymbolRegistry.CommentsSymbol).cross(((InternalFunction)(Compound.appendFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals))));
        }
        /// <summary>
        /// Fixed by the constructor; apply handles only 0 to 3 and returns null for any other id.
        /// </summary>
        private int closureid = 0;

        public VariableAppendClosure(int cid, Environment env, Globals globals):base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable pair = null;
            switch (closureid)
            {
                // Getter ids 3 and 1 bind nothing and accept only nil args. Any argument makes the
                // call a no-match.
                case 3:  if (args == ((Compound)(Compound.nil)))
                        {
                            pair = ((Flowable)(PairFrame.nil));
                            retval = LookupAccumulator(env.adjoin(((Frame)(pair.getHead()))), globals);
                        } else 
                        {
                            pair = ((Flowable)(KStream.theEmptyStream));
                        }
                    break;
                case 2:  pair = BindSingleArgument(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = AppendToAccumulator(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                case 1:  if (args == ((Compound)(Compound.nil)))
                        {
                            pair = ((Flowable)(PairFrame.nil));
                            retval = LookupResultList(env.adjoin(((Frame)(pair.getHead()))), globals);
                        } else 
                        {
                            pair = ((Flowable)(KStream.theEmptyStream));
                        }
                    break;
                case 0:  pair = BindSingleValue(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = AppendToResultList(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
            }
            // Same no-match rule as the other closures: CallXOperatorSymbol gives an empty stream,
            // another SymbolAtom is returned as is, and anything else throws
            // UnknownErrorException.
            if (pair == ((Flowable)(KStream.theEmptyStream)))
                if (exp == ((Flowable)(SymbolRegistry.CallXOperatorSymbol)))
                    retval = ((Flowable)(KStream.theEmptyStream));
                else if (exp is SymbolAtom)
                    retval = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return ((Flowable)(retval));
        }
    }
}
