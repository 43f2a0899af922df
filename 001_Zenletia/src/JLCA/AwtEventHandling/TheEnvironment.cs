/*
 * Applies a rule closure by its closureid. Each case matches the call's arguments against a
 * pattern, which yields a stream of binding frames. It then runs a paired body method in the
 * closure's env, extended with the first frame. When the expression is the CallX operator symbol,
 * cases 7 and 5 instead map over every frame. An empty match stream falls through to the shared
 * fallback after the switch.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.AwtEventHandling
{
	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Returns the body's result for a successful match, or the fallback value when the binder
		/// yields the empty stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retorno = null;
			Flowable oargs = null;
			switch (closureid)
			{
				case 8:  {
					oargs = BindUnaryArgument(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						retorno = DispatchForm(env.adjoin((Frame)oargs.getHead()), globals);
					break;
				}

				case 7:  {
					oargs = ParseSingleArgument(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						if (exp != AwtSymbols.CallXOperatorSymbol)
							retorno = SetDefinedVariable(env.adjoin((Frame)oargs.getHead()), globals);
						else
							retorno = oargs.flatmap(new GenericInternalFunction(this, 14, new Object[]{globals}));
					break;
				}

				case 6:  {
					oargs = CheckEmptyArgument(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						retorno = ReturnNil(env.adjoin((Frame)oargs.getHead()), globals);
					break;
				}

				case 5:  {
					oargs = ParseTwoArguments(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						if (exp != AwtSymbols.CallXOperatorSymbol)
							retorno = DefineTrueCons(env.adjoin((Frame)oargs.getHead()), globals);
						else
							retorno = oargs.flatmap(new GenericInternalFunction(this, 13, new Object[]{globals}));
					break;
				}

				case 4:  {
					oargs = CheckEmptyArgumentAlt(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						retorno = ReturnNilEnvironment(env.adjoin((Frame)oargs.getHead()), globals);
					break;
				}

				case 3:  {
					oargs = MatchSingleElement(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						retorno = ApplyAppendList(env.adjoin((Frame)oargs.getHead()), globals);
					break;
				}

				case 1:  {
					oargs = BindSingleArgument(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						retorno = BuildQueryStream(env.adjoin((Frame)oargs.getHead()), globals);
					break;
				}

				case 9:  {
					oargs = BindEventName(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						retorno = ProcessGetSourceWithProfiling(env.adjoin((Frame)oargs.getHead()), globals);
					break;
				}

				case 2:  {
					oargs = BindComponentListener(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						retorno = ExecuteWithProfiling(env.adjoin((Frame)oargs.getHead()), globals);
					break;
				}

				case 0:  {
					oargs = BindPairPattern(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						retorno = ProcessDefinitions(env.adjoin((Frame)oargs.getHead()), globals);
					break;
				}
			}
			
			// On a failed match, a CallX call yields the empty stream (no solutions), a symbol
			// evaluates to itself, and anything else throws, with "Out of the language" as the
			// message when exp is null.
			if (oargs == KStream.theEmptyStream)
				if (exp == AwtSymbols.CallXOperatorSymbol)
					retorno = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retorno = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return retorno;
		}
	}
	
	public class Bootstrap2
	{
		public static void  initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		}
	}
}
