/*
 * Dispatches a call on this closure to one of five handlers, chosen by the closure id fixed at
 * construction. For each id, the call's arguments are first bound into a frame, or for ids 1 and 2
 * accepted only when there are none. That frame is adjoined to the captured environment, and the
 * handler runs in the extended environment. A binding failure is signalled by the shared empty
 * stream, which sends control to a fallback that decides from the call expression what to return.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
    public partial class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the handler in apply; an id outside 0 to 4 skips every handler and leaves the
        /// result null.
        /// </summary>
        private int closureid = 0;
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Only the head of a successful binder stream becomes the new frame, so any later frames
        /// in that stream are ignored.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable _try = null; switch (closureid) { case 4: _try = BindSingleElement(args, env, globals); if (_try != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    result = EvaluateLookupBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_try.getHead()), globals);
                break; case 3: _try = BindSingleValue(args, env, globals); if (_try != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    result = EvaluateValueLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_try.getHead()), globals);
                // Ids 2 and 1 take no arguments: a nil argument list binds the empty PairFrame,
                // and any argument at all counts as a binding failure.
                break; case 2: if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { _try = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; result = AssertFact(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_try.getHead()), globals); } else
                    _try = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break; case 1: if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { _try = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; result = DefineRuleSet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_try.getHead()), globals); } else
                    _try = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break; case 0: _try = BindRunArguments(args, env, globals); if (_try != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    result = Run(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_try.getHead()), globals);
                // On binding failure, the call operator symbol yields the empty stream and any
                // other symbol is returned unchanged. Anything else throws, carrying exp's text,
                // or a fixed message when exp is null.
                break; }  if (_try == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());return result; }
        }
    }
}
