/*
 * Applied with an empty argument list, this closure looks up the procedure bound to
 * EmptyRecord.m1970 and calls it on a two-item list that starts with Placeholder.z12249. The
 * integer id given at construction picks the second item. Before that call, apply extends the
 * environment captured by ClosureAtom with one new frame. A non-empty argument list instead leads
 * to a check on exp that returns the empty stream, returns exp, or throws.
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
    public class PairSelectorClosureA
        : ClosureAtom
    {
        /// <summary>
        /// Picks the helper that apply runs: 3, 2, 1 and 0 lead to ApplyNestedCdrA, B, C and D, and
        /// any other value matches no case.
        /// </summary>
        private int closureid = 0;
        public PairSelectorClosureA(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Looks up EmptyRecord.m1970 in the environment passed in, which apply gives as the
        /// adjoined one. It applies that procedure to the list (Placeholder.z12249
        /// Placeholder.z12911), built by two cross calls with Compound.consFunc and ended by
        /// Compound.nil. It passes a null exp and returns the result unchanged.
        /// </summary>
        public Flowable ApplyNestedCdrA(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12911).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same call with Placeholder.z12905 as the second item; apply reaches it when closureid is
        /// 2.
        /// </summary>
        public Flowable ApplyNestedCdrB(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12905).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCdrC(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12901).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCdrD(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12897).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable _return_value_ = null;
            Flowable t2 = null;
            // Example: closureid 1 with args equal to Compound.nil runs ApplyNestedCdrC. With
            // closureid 7, both locals stay null, the fallback is skipped, and apply returns null.
            switch (closureid)
            {
                case 3:
                    if (args == Compound.nil)
                    {
                        t2 = PairFrame.nil;
                        // The cast to Frame throws InvalidCastException if the head of
                        // PairFrame.nil is not a Frame.
                        _return_value_ = ApplyNestedCdrA(env.adjoin((Frame)t2.getHead()), globals);
                    }
                    else
                    {
                        // Marks that arguments were supplied, so the check after the switch
                        // produces the result.
                        t2 = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        t2 = PairFrame.nil;
                        _return_value_ = ApplyNestedCdrB(env.adjoin((Frame)t2.getHead()), globals);
                    }
                    else
                    {
                        t2 = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        t2 = PairFrame.nil;
                        _return_value_ = ApplyNestedCdrC(env.adjoin((Frame)t2.getHead()), globals);
                    }
                    else
                    {
                        t2 = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        t2 = PairFrame.nil;
                        _return_value_ = ApplyNestedCdrD(env.adjoin((Frame)t2.getHead()), globals);
                    }
                    else
                    {
                        t2 = KStream.theEmptyStream;
                    }
                    break;
            }
            // Only the empty-stream marker set for non-nil args leads here, and exp alone then
            // decides the result.
            if (t2 == KStream.theEmptyStream)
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
                        // Carries exp's text, or the fixed message when exp is null, so ToString
                        // is never called on null.
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                    }
                }
            }
            // Holds the helper's result, the fallback's value, or null for an unmatched id.
            return _return_value_;
        }
    }
}
