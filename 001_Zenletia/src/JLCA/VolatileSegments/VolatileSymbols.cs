/*
 * Obtains from SymbolTable.getSymbol the symbols that the initializer and closures use as variable
 * names and markers. The closures compare incoming expressions with these fields by reference, so
 * any symbol passed to them must be this same object. Names with asterisks label the environments
 * the initializer defines. The the- names are slots bound for a single call, from which set-info
 * copies into lasting variables.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.VolatileSegments
{
	public class VolatileSymbols
	{
		public static SymbolAtom SequenceSymbol = SymbolTable.getSymbol("%seq");
		public static SymbolAtom FindVolatilesEnvSymbol = SymbolTable.getSymbol("*find-volatiles-env*");
		/// <summary>
		/// Given as exp, this symbol makes apply process every matching frame, and a failed match
		/// then yields the empty stream instead of an error.
		/// </summary>
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom TheVolatileSegment = SymbolTable.getSymbol("the-volatile-segment");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom SynchVolatileEnvSymbol = SymbolTable.getSymbol("*synch-volatile-env*");
		public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
		public static SymbolAtom TheClassName = SymbolTable.getSymbol("the-class-name");
		public static SymbolAtom SqSymbol = SymbolTable.getSymbol("sq");
		public static SymbolAtom VolatileVarsSymbol = SymbolTable.getSymbol("volatile-vars");
		/// <summary>
		/// Called with (name volatile-segment); any result other than Globals.FALSE counts as
		/// inclusion.
		/// </summary>
		public static SymbolAtom SegmentIncludesSymbol = SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom FinishBlockSymbol = SymbolTable.getSymbol("finish-block");
		public static SymbolAtom IsProfilingEnvironments = SymbolTable.getSymbol("*is-profiling-environments?*");
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
		public static SymbolAtom FirstSymbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom SecondSymbol = SymbolTable.getSymbol("s2");
		public static SymbolAtom IsProfiling = SymbolTable.getSymbol("*is-profiling?*");
		public static SymbolAtom ClassNameSymbol = SymbolTable.getSymbol("class-name");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
		public static SymbolAtom SynchronizedSymbol = SymbolTable.getSymbol("%synchronized");
		public static SymbolAtom ProfilerSymbol = SymbolTable.getSymbol("*profiler*");
		public static SymbolAtom StartBlockSymbol = SymbolTable.getSymbol("start-block");
		public static SymbolAtom SetInfoSymbol = SymbolTable.getSymbol("set-info");
		/// <summary>
		/// Bound first to itself and then to VolatileClosure 1 in the find-volatiles environment.
		/// </summary>
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
		public static SymbolAtom VolatileSegmentSymbol = SymbolTable.getSymbol("volatile-segment");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom VolatileIdSymbol = SymbolTable.getSymbol("%volatile-id");
		public static SymbolAtom UnmarkVolatileIdsEnvSymbol = SymbolTable.getSymbol("*unmark-volatile-ids-env*");
		public static SymbolAtom EmbeddedCommentsSymbol = SymbolTable.getSymbol("%embedded-comments");
		public static SymbolAtom FixVolatileDeclsSymbol = SymbolTable.getSymbol("fix-volatile-decls");
		/// <summary>
		/// Bound per call to the single argument of %id and %volatile-id.
		/// </summary>
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom StatSymbol = SymbolTable.getSymbol("stat");
	}
}
