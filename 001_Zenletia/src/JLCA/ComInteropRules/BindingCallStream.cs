using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.ComInteropRules
{
    /// <summary>
    /// Trans of the $com-interface directive (LetBindingForm binds id 0). Like the other directives'
    /// Trans it takes the one argument tl; it answers with the %com-interface form over the Guid and
    /// Type that the directive's match bound, the form AlternativeClosure looks for in a segment.
    /// </summary>
    public class BindingCallStream : ClosureAtom
    {
        private int closureid = 0;

        public BindingCallStream(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid)
            {
                case 0:
                    frame = MatchArguments(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                        result = Evaluate(env.adjoin((Frame) frame.getHead()), globals);
                    break;
            }
            if (frame == KStream.theEmptyStream)
            {
                if (exp == ComSymbols.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
            }
            return result;
        }

        /// <summary>Exactly one argument, bound to TlAtom.</summary>
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
        {
            Frame argsFrame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return argsFrame.addBinding(new Binding(ComSymbols.TlAtom, (Flowable) exp.car));
            return KStream.theEmptyStream;
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            return env.lookupVariable(ComSymbols.PercentComInterface).apply(env.lookupVariable(ComSymbols.Guid).cross(Compound.consFunc, env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
    }
}
