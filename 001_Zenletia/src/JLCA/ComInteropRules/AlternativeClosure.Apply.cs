/*
 * Applies the closure to an argument list by choosing a binding step and a continuation from
 * closureid. A successful binding yields a stream of frames. Normally the continuation runs on env
 * extended with the first frame. A failed binding returns the empty stream, returns a symbol
 * expression as it is, or throws.
 */
namespace Zenletia.JLCA.ComInteropRules {
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.utils;
   using Zenletia.Kablok.Runtime.exceptions;

    public partial class AlternativeClosure : ClosureAtom
    {
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable finalResult = null;
			Flowable result = null;
			switch (closureid)
			{
				case 4 :
					result = ExtractSingle(args, env, globals);
					if (result != KStream.theEmptyStream)
						finalResult = ConsResult(env.adjoin((Frame)result.getHead()), globals);
					break;
				
				case 3 :
					result = MakeSingleBinding(args, env, globals);
					if (result != KStream.theEmptyStream)
						finalResult = RunMatch(env.adjoin((Frame)result.getHead()), globals);
					break;
				
				case 2 :
					// This case binds only when there are no arguments, using the head of
					// PairFrame.nil; any argument makes the binding fail.
					if (args == Compound.nil)
					{
						result = PairFrame.nil;
						finalResult = Initialize(env.adjoin((Frame)result.getHead()), globals);
					}
					else
						result = KStream.theEmptyStream;
					break;
				
				case 1 :
					result = EvaluateSingle(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						// Under CallXOperator, cases 1 and 0 flatmap the whole frame stream
						// through an internal function (ids 10 and 4) instead of using only the
						// head frame.
						if (exp != ComSymbols.CallXOperator)
							finalResult = ProcessDefinitions(env.adjoin((Frame)result.getHead()), globals);
						else
							finalResult = result.flatmap(new GenericInternalFunction(this, 10, new object[]{globals}));
					}
					break;
				
				case 0 :
					result = EvaluateSingleArgument(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != ComSymbols.CallXOperator)
							finalResult = JoinResults(env.adjoin((Frame)result.getHead()), globals);
						else
							finalResult = result.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
					}
					break;
				} // switch
			
			// Checked after the switch, so a failed binding from any case ends up here.
			if (result == KStream.theEmptyStream)
			{
				if (exp == ComSymbols.CallXOperator)
					finalResult = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					finalResult = exp;
				else
					throw new UnknownErrorException(exp == null? "Out of the language": exp.ToString());
			}
			
			return finalResult;
		} // function
    } // class
} // namespace
