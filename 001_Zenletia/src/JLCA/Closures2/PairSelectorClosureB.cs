/*
 * This closure has four fixed behaviours, and the integer id stored at construction chooses among
 * them. When called with no arguments, apply adjoins a frame to the captured environment. It then
 * has the helper for that id resolve EmptyRecord.m1970 and apply it to Placeholder.z12249 followed
 * by one id-specific Placeholder value. When arguments are supplied, no helper runs, and the exp
 * argument alone decides the outcome.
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
    public class PairSelectorClosureB
        : ClosureAtom
    {
        /// <summary>
        /// Selects the branch of apply: 3 runs ApplyNestedCarA, 2 runs B, 1 runs C and 0 runs D.
        /// Other values fall through every case.
        /// </summary>
        private int closureid = 0;
        public PairSelectorClosureB(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public Flowable ApplyNestedCarA(Environment env, Globals globals)
        {
            // The lookup uses the env parameter, not the captured field, so it sees the frame that
            // apply just adjoined. The argument is the two-item list (Placeholder.z12249
            // Placeholder.z12893), ended by Compound.nil, and exp is passed as null.
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12893).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCarB(Environment env, Globals globals)
        {
            // Differs from ApplyNestedCarA only in its second item, Placeholder.z12887; apply uses
            // it for closureid 2.
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12887).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCarC(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12883).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCarD(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12879).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable _return_value_ = null;
            Flowable t3 = null;
            // Example: closureid 0 with an empty args list calls ApplyNestedCarD. Any id other
            // than 0 to 3 leaves t3 and the result null, so apply returns null.
            switch (closureid)
            {
                case 3:
                    if (args == Compound.nil)
                    {
                        t3 = PairFrame.nil;
                        // Adjoins the head of PairFrame.nil, cast to Frame, onto the captured env.
                        // The cast throws if that head is not a Frame.
                        _return_value_ = ApplyNestedCarA(env.adjoin((Frame)t3.getHead()), globals);
                    }
                    else
                    {
                        // Sets the marker for supplied arguments, so the result comes from the
                        // test on exp below.
                        t3 = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        t3 = PairFrame.nil;
                        _return_value_ = ApplyNestedCarB(env.adjoin((Frame)t3.getHead()), globals);
                    }
                    else
                    {
                        t3 = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        t3 = PairFrame.nil;
                        _return_value_ = ApplyNestedCarC(env.adjoin((Frame)t3.getHead()), globals);
                    }
                    else
                    {
                        t3 = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        t3 = PairFrame.nil;
                        _return_value_ = ApplyNestedCarD(env.adjoin((Frame)t3.getHead()), globals);
                    }
                    else
                    {
                        t3 = KStream.theEmptyStream;
                    }
                    break;
            }
            // Entered only through the marker set when args is not Compound.nil.
            if (t3 == KStream.theEmptyStream)
            {
                if (exp == EmptyRecord.m5848)
                {
                    // An exp equal to EmptyRecord.m5848 turns into the empty stream.
                    _return_value_ = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is atoms.SymbolAtom)
                    {
                        // A symbol passes through unchanged as the result.
                        _return_value_ = exp;
                    }
                    else
                    {
                        // The exception message is exp's text, or the fixed text when exp is null.
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                    }
                }
            }
            return _return_value_;
        }
    }
}
