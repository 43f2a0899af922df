/*
 * Bundles four fixed applications into a single closure whose construction-time id picks the slot
 * method that apply executes. Each slot fetches the binding of EmptyRecord.m1970 from the
 * environment passed in and applies it to a two-item argument: Placeholder.z12249, then the slot's
 * own Placeholder value. apply executes a slot only when its argument is Compound.nil, extending
 * the inherited env with adjoin first. Any other argument makes it return exp or the empty stream,
 * or throw. empty links the switch to the check that follows it.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.Closures2
{
    /// <summary>
    /// All four slot methods have the same body except for the second Placeholder value they use.
    /// </summary>
    public class ChainClosureC : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlot1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The inner cross puts Placeholder.z13091 in front of Compound.nil using
            // Compound.consFunc, and the outer cross puts Placeholder.z12249 in front of that. The
            // resulting argument is z12249, z13091, nil. The call passes null for exp and returns
            // the applied value's result directly.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z12249).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13091).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return a;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlot2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches EvaluateSlot1 except that Placeholder.z13085 is the second item.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z12249).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13085).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return a;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlot3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Uses Placeholder.z13081 as its second item.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z12249).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13081).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return a;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlot4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Uses Placeholder.z13077 as its second item.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z12249).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13077).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return a;
        }
        
        /// <summary>
        /// Assigned by the constructor and consulted only by the switch in apply; a slot is chosen
        /// only for 0 to 3.
        /// </summary>
        private int closureid = 0;
        public ChainClosureC(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Example: closureid 0 with Compound.nil as args runs EvaluateSlot4 and returns its
        /// result. Given other args, an exp equal to EmptyRecord.m5848 returns
        /// KStream.theEmptyStream, a SymbolAtom exp is returned unchanged, and any other exp throws
        /// UnknownErrorException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            // Three outcomes are encoded here: null for no matching case, PairFrame.nil after a
            // slot ran, KStream.theEmptyStream when args were non-nil; the check after the switch
            // reacts only to the third.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable empty = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            // Slot numbers run opposite to ids, the slot being 4 minus the id, so id 3 calls
            // EvaluateSlot1. An id without a case leaves ret null, and null is returned.
            switch(closureid)
            {
                case 3 :
                {
                	// args must be == Compound.nil for the slot to run; anything else goes to the
                	// else branch.
                	if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)                 {
                        empty = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                        // env.adjoin receives the head of PairFrame.nil cast to Frame, and the
                        // cast throws InvalidCastException if that head is some other type; the
                        // slot evaluates in the environment adjoin returns.
                        ret = EvaluateSlot1(env.adjoin((Frame)empty.getHead()), globals); 
                    }    
                    else  empty = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    
                    break;
                }
                
                case 2 :
                {
                	if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)                 {
                        empty = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                        ret = EvaluateSlot2(env.adjoin((Frame)empty.getHead()), globals); 
                    }    
                    else  empty = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    
                    break;
                }
                
                case 1 :
                {
                	if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)                 {
                        empty = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                        ret = EvaluateSlot3(env.adjoin((Frame)empty.getHead()), globals); 
                    }    
                    else  empty = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    
                    break;
                }
                
                case 0 :
                {
                	if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)                 {
                        empty = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                        ret = EvaluateSlot4(env.adjoin((Frame)empty.getHead()), globals); 
                    }    
                    else  empty = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    
                    break;
                }
            }
            
            // Reference equality with the shared empty stream, so it holds only after the else
            // branch ran.
            if(empty == KStream.theEmptyStream) 
            {
                // A null exp that does not equal EmptyRecord.m5848 is not a SymbolAtom, so it is
                // thrown with "Out of the language"; a non-null exp that falls through is reported
                // by its ToString().
                if(exp == EmptyRecord.m5848) ret = KStream.theEmptyStream;
                else if(exp is SymbolAtom) ret = exp;
                else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
               
            return ret;
        }
        
    }
}
