/*
 * Provides the static hook that MappingTableFile.initialize calls on the environment before its
 * preamble and rule bindings; it takes the environment only, not the globals.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.StatementControl
{
	public class PrimitiveInitializer
	{
		public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{

		}

		public PrimitiveInitializer()
		{}
	}
}
