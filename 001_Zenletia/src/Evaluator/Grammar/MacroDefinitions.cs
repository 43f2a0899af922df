using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.Grammar
{
	/// <summary>
	/// The grammar's macro definitions, made and forced once by EnvironmentBootstrap in the shape of
	/// the other definers (a Property built from env and globals). Which macros it defined is not in
	/// the sources, so it binds nothing and matches nothing (Property.smatch of the runtime).
	/// </summary>
	public class MacroDefinitions : Property
	{
		public MacroDefinitions(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
		}
	}
}
