/*
 * Implements a closure whose behaviour is chosen by an integer id. Id 0 accepts exactly one
 * argument, binds it to TlAtom, sets ComClassVar to true in the extended environment and applies
 * the Segment variable. When the arguments do not match, the expression passed to apply decides
 * the result. The CallXOperator symbol gives the empty stream, other symbols come back unchanged,
 * and anything else raises an error.
 */
#pragma warning disable 108,162,219,414
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.ComInteropRules
{
    public class QueryClosure : ClosureAtom
    {
        private int closureid = 0;
        
        public  QueryClosure(int cid, Environment env, Globals globals):base(env)
        {
            closureid=cid;
        }
        
        public  override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable @return = null;
            // For any id other than 0, dblclik stays null, so the fallback below is skipped and
            // null is returned.
            Flowable dblclik = null;
            switch(closureid)
            {
                case 0:
                    dblclik = MatchArguments(args, env, globals);
                    if (dblclik != KStream.theEmptyStream)
                    {
                        // The match frame is adjoined to the environment given at construction, so
                        // TlAtom is bound while Evaluate runs.
                        @return = Evaluate(env.adjoin((Frame) dblclik.getHead()), globals);
                    }
                    break;
            }
            if (dblclik == KStream.theEmptyStream)
            {
                if (exp == ComSymbols.CallXOperator)
                {
                    @return = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    @return = exp;
                }
                else
                {
                    // A null exp reports the fixed message instead of calling ToString on null.
                    throw new UnknownErrorException((exp == null)?("Out of the language"):(exp.ToString()));
                }
            }
            return @return;
        }
        
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
        {
            Frame argsFrame = PairFrame.nil;
            // As in DeclaredType, only a single argument matches, and it is bound in a fresh
            // frame.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                argsFrame = argsFrame.addBinding(new Binding(ComSymbols.TlAtom, (Flowable) exp.car));
                return argsFrame;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // The result stream of the assignment is forced first, and Segment is then applied
            // with no arguments and a null expression.
            env.setVariable(ComSymbols.ComClassVar, (Flowable) Globals.TRUE).forceAllSolutions();
            return env.lookupVariable(ComSymbols.Segment).apply(Compound.nil, null, globals);
        }
    }
}
