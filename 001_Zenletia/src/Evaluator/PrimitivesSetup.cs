/*
 * Declares a static entry point, initializeprimitives, which takes an evaluator Environment and
 * returns without reading or changing it, so calling it has no effect.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator
{
	using System;
	
	public class PrimitivesSetup
	{	
		public static void  initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		}
	}
}
