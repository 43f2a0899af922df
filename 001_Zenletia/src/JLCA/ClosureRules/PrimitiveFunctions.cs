/*
 * Declares a static hook that takes an Environment, plus a default constructor; the hook's body is
 * empty, so calling it leaves the environment unchanged.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.JLCA.ClosureRules
{
	public class PrimitiveFunctions
	{
		public static void initializeprimitives(Environment env)
		{
		}
		public PrimitiveFunctions()
		{
		}
	}
}
