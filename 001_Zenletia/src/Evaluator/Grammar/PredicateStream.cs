using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.Grammar
{
	/// <summary>
	/// Grammar clauses 0 to 3 that EnvironmentBootstrap adds under %temp-block (0, 1), %seq (2)
	/// and %seq-transition (3), after the QueryClosure clauses of those names. Their rules are not
	/// in the sources, so every clause answers as one whose arguments do not match: the empty
	/// stream under the call operator (the next clause of the name is tried), a symbol exp
	/// unchanged, anything else "Out of the language" (ClosureAtom.apply).
	/// </summary>
	public class PredicateStream : ClosureAtom
	{
		public PredicateStream(int cid, Environment env, Globals globals) : base(env)
		{
			this.globals = globals;
		}
	}
}
