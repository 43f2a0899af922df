/*
 * Static hook that RenamingBootstrapper.initialize calls before anything else. As shown, it
 * receives the environment and adds nothing to it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex
{
	public class PrimitiveInitializer
	{
		public static void  initializeprimitives(Environment env)
		{
		}
	}
}
