/*
 * Based on its stored id, this closure calls the procedure bound to EmptyRecord.m1970 with a
 * two-item list. The first item is always Placeholder.z12249, and the id chooses the second. The
 * constructor keeps the id and passes the environment to ClosureAtom. With no arguments, apply
 * adjoins a frame to that environment and runs the chosen helper. Supplied arguments skip the
 * helpers, and the result then comes from exp or an exception.
 */
using Zenletia.JLCA.Closures2;
using System;
namespace Zenletia.JLCA.Closures2
{
	
	using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    public class PairSelectorClosureC
        : ClosureAtom
    {
        /// <summary>
        /// Decides the branch taken in apply: 3, 2, 1 and 0 map to ApplyNestedCadrA, B, C and D,
        /// and other ids match nothing.
        /// </summary>
        private int closureid = 0;
        public PairSelectorClosureC(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public Flowable ApplyNestedCadrA(Environment env, Globals globals)
        {
            // Resolves EmptyRecord.m1970 in the env argument, which is the adjoined environment
            // from apply. It calls that procedure on (Placeholder.z12249 Placeholder.z12875),
            // built by two cross calls with Compound.consFunc ending in Compound.nil, with a null
            // exp.
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12875).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCadrB(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12869).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCadrC(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12865).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCadrD(Environment env, Globals globals)
        {
            // The last helper puts Placeholder.z12861 second; apply reaches it for closureid 0.
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12861).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable _return_value_ = null;
            Flowable t4 = null;
            // Example: closureid 3 with args equal to Compound.nil calls ApplyNestedCadrA. An id
            // of -1 matches no case, leaves t4 null, and makes apply return null.
            switch (closureid)
            {
                case 3:
                    if (args == Compound.nil)
                    {
                        t4 = PairFrame.nil;
                        // The new frame is the head of PairFrame.nil cast to Frame. A head of any
                        // other type makes the cast throw InvalidCastException.
                        _return_value_ = ApplyNestedCadrA(env.adjoin((Frame)t4.getHead()), globals);
                    }
                    else
                    {
                        // Sets the marker for supplied arguments, so exp determines the result
                        // after the switch.
                        t4 = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        t4 = PairFrame.nil;
                        _return_value_ = ApplyNestedCadrB(env.adjoin((Frame)t4.getHead()), globals);
                    }
                    else
                    {
                        t4 = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        t4 = PairFrame.nil;
                        _return_value_ = ApplyNestedCadrC(env.adjoin((Frame)t4.getHead()), globals);
                    }
                    else
                    {
                        t4 = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        t4 = PairFrame.nil;
                        _return_value_ = ApplyNestedCadrD(env.adjoin((Frame)t4.getHead()), globals);
                    }
                    else
                    {
                        t4 = KStream.theEmptyStream;
                    }
                    break;
            }
            // Reached only through the marker above, since a branch that runs a helper leaves t4
            // as PairFrame.nil.
            if (t4 == KStream.theEmptyStream)
            {
                if (exp == EmptyRecord.m5848)
                {
                    _return_value_ = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is atoms.SymbolAtom)
                    {
                        _return_value_ = exp;
                    }
                    else
                    {
                        // The message is exp's text, or the fixed text when exp is null, which
                        // avoids calling ToString on null.
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                    }
                }
            }
            // Returns the helper's result, the fallback's value, or null for an unmatched id.
            return _return_value_;
        }
    }
}
