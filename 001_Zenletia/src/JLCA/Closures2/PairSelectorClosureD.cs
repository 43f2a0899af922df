/*
 * When called with an empty argument list, this closure extends the environment captured by
 * ClosureAtom with one frame. It then runs the helper selected by the id given at construction.
 * That helper applies the procedure bound to EmptyRecord.m1970 to Placeholder.z12249 followed by
 * an id-specific Placeholder value. Any supplied argument bypasses the helpers, and the value of
 * exp then settles the result.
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
    public class PairSelectorClosureD
        : ClosureAtom
    {
        /// <summary>
        /// Chooses among the four branches of apply: 3 runs ApplyNestedCaddrA, 2 runs B, 1 runs C
        /// and 0 runs D. Any other id runs none of them.
        /// </summary>
        private int closureid = 0;
        public PairSelectorClosureD(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public Flowable ApplyNestedCaddrA(Environment env, Globals globals)
        {
            // Performs the lookup in the env argument, so it sees the frame apply adjoined. It
            // then applies the procedure to (Placeholder.z12249 Placeholder.z12857), ended by
            // Compound.nil, passes a null exp, and returns the result as is.
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12857).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCaddrB(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12851).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCaddrC(Environment env, Globals globals)
        {
            // Same shape as the other helpers with Placeholder.z12847 second; apply selects it for
            // closureid 1.
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12847).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyNestedCaddrD(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12843).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable _return_value_ = null;
            Flowable t5 = null;
            // Example: closureid 2 with args equal to Compound.nil runs ApplyNestedCaddrB. An id
            // of 4 leaves t5 and the result null, so apply returns null.
            switch (closureid)
            {
                case 3:
                    if (args == Compound.nil)
                    {
                        t5 = PairFrame.nil;
                        // Adjoins the head of PairFrame.nil onto the captured env; the cast fails
                        // with InvalidCastException if that head is not a Frame.
                        _return_value_ = ApplyNestedCaddrA(env.adjoin((Frame)t5.getHead()), globals);
                    }
                    else
                    {
                        // Records that arguments were supplied, which sends control into the check
                        // on exp.
                        t5 = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        t5 = PairFrame.nil;
                        _return_value_ = ApplyNestedCaddrB(env.adjoin((Frame)t5.getHead()), globals);
                    }
                    else
                    {
                        t5 = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        t5 = PairFrame.nil;
                        _return_value_ = ApplyNestedCaddrC(env.adjoin((Frame)t5.getHead()), globals);
                    }
                    else
                    {
                        t5 = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        t5 = PairFrame.nil;
                        _return_value_ = ApplyNestedCaddrD(env.adjoin((Frame)t5.getHead()), globals);
                    }
                    else
                    {
                        t5 = KStream.theEmptyStream;
                    }
                    break;
            }
            // The marker is assigned only when args is not Compound.nil, so this fallback handles
            // every call that passes arguments.
            if (t5 == KStream.theEmptyStream)
            {
                if (exp == EmptyRecord.m5848)
                {
                    // An exp equal to EmptyRecord.m5848 gives the empty stream.
                    _return_value_ = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is atoms.SymbolAtom)
                    {
                        // A symbol exp is returned as the result itself.
                        _return_value_ = exp;
                    }
                    else
                    {
                        // Throws with exp's text, or the fixed message when exp is null.
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                    }
                }
            }
            return _return_value_;
        }
    }
}
