namespace Zenletia.JLCA.Closures2
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public partial class BuiltinRegistry
	{
		/// <summary>
		/// The step LoadAll runs between RegisterBuiltins and RegisterStreams. Those two pieces
		/// already register every closure of this module without a gap (RegisterBuiltins ends with
		/// PairChainAtomB 2, RegisterStreams starts with PairChainAtomB 3), and no piece holds a
		/// definition for this step, so it defines nothing and yields the empty list.
		/// </summary>
		public Flowable LoadDefinitions(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// The last step of LoadAll, after RegisterStreams has defined the last closures
		/// (PairPathClosureA has ids 0 and 1 only). No piece holds a definition for it, so it
		/// defines nothing and yields the empty list for the caller to force.
		/// </summary>
		public Flowable InitializeRules(Environment env, Globals globals)
		{
			return Compound.nil;
		}
	}
}
