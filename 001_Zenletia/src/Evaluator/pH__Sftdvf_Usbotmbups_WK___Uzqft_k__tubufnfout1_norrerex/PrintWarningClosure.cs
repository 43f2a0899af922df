/*
 * A closure class whose id, fixed at construction, selects one of two behaviours. Id 0 answers
 * Compound.nil for an empty argument list. Id 1, for a one-element list, calls whatever
 * DoPrintWarning is bound to with EwiId followed by the elements of EwiParams. apply adjoins the
 * matched frame, which has no bindings, to the closure's environment, so both variables must
 * resolve there. PrintWarningConstructor.match is the code here that binds them. A failed match
 * ends in the shared tail, which returns theEmptyStream, echoes a symbol or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

// AUXILIARY CLOSURE
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	public class PrintWarningClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Only 0 and 1 are handled. Any other id leaves test_exp null, so apply returns null
		/// without reaching the failure tail.
		/// </summary>
		private int closureid = 0;
		
		public PrintWarningClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // A theEmptyStream value after the switch means no match. Then CallXOperator as exp
            // gives theEmptyStream, another SymbolAtom is returned as is, and anything else throws
            // UnknownErrorException ("Out of the language" for null).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_exp = null;
            
            switch (closureid)
            {
                case 1: 
                    // Example: args (w) matches, so BuildAppendedList runs. Args nil or (w v) do
                    // not match and leave result null until the tail sets it.
                    test_exp = MatchSingleArgument(args, env, globals);
                    if (test_exp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = BuildAppendedList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_exp.getHead()), globals);
                    break;
                
                case 0: 
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // An empty args list is the only match for id 0. PairFrame.nil keeps
                        // test_exp off theEmptyStream, so the tail is skipped and Compound.nil is
                        // returned.
                        test_exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_exp.getHead()), globals);
                    }
                    else test_exp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            //RESTARTING
            if (test_exp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == TransformSymbols.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                //FAILING
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
            //RESULT
            return result;
        }
		
		/// <summary>
		/// Exactly one element yields PairFrame.nil, a frame with no bindings; any other list
		/// yields theEmptyStream. The element is not bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// EwiId is added as one element with consFunc, while EwiParams is combined onto nil with
        /// appendFunc, so its elements are spliced in. Example: EwiId w1 and EwiParams (a b) give
        /// the argument list (w1 a b). Null is passed as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(TransformSymbols.DoPrintWarning).apply(env.lookupVariable(TransformSymbols.EwiId).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.EwiParams).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Ignores env and globals and returns the empty list for the id 0 case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
	}
}
