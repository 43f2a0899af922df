using Zenletia.Evaluator.MapFunctionMethod;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia;
namespace Zenletia.JLCA.CodeBehindMigration
{
/// <summary>Initializator encapsulated class
/// </summary>
public class m55168
{
	/// <summary>Initializator function
	/// </summary>
	public static void  initializeprimitives(Environment env)
	{
	}
}
}
