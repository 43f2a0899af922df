/*
 * Sets up a script environment by binding two named query closures into it, using symbol atoms and
 * string atoms kept in static holders. StartupScript.initialize runs the whole path: it calls
 * PrimitiveInitializer, then defines "translate-params" and "cut-base-ref" in the given
 * environment and forces all solutions of each result before going on to the next. SymbolNames and
 * KnownStrings are shared static state, filled in by their field initializers no later than the
 * first read of a field, so every caller sees the same atom objects.
 */
namespace Zenletia.Evaluator.InvocationFunctions
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;
	using FileBase = Zenletia.Kablok.Runtime.utils.FileBase;
	using QueryClosure = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_jowplbujpo_gvodujpot_norrerex.QueryClosure;
	
	public class PrimitiveInitializer
	{
		#region Methods

		/// <summary>
		/// The body is empty, so calling it leaves env as it was; StartupScript.initialize still
		/// calls it first, before any closure is defined.
		/// </summary>
		public static void initializeprimitives(Environment env)
		{
		}

		#endregion
	}

	/// <summary>
	/// Each field holds the atom that SymbolTable.getSymbol returns for its text, fetched once when
	/// the class initializes, so code can compare against or bind these atoms without looking the
	/// text up again.
	/// </summary>
	public class SymbolNames
	{
		#region Fields

		public static SymbolAtom SegmentIncludesSymbol = SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom CutBaseRefSymbol = SymbolTable.getSymbol("cut-base-ref");
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom TranslateParamsSymbol = SymbolTable.getSymbol("translate-params");
		public static SymbolAtom ConstructorNameSymbol = SymbolTable.getSymbol("constructor-name");
		public static SymbolAtom MethodNameSymbol = SymbolTable.getSymbol("method-name");
		public static SymbolAtom GetLeftSideSymbol = SymbolTable.getSymbol("get-left-side");
		public static SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom TransCallSymbol = SymbolTable.getSymbol("transcall");
		public static SymbolAtom CompleteMethodNameSymbol = SymbolTable.getSymbol("completemethodname");
		public static SymbolAtom FirstSlotSymbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol("%dot");
		public static SymbolAtom ParamMarkerSymbol = SymbolTable.getSymbol("%param");
		public static SymbolAtom VariableSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom MethodRefSymbol = SymbolTable.getSymbol("method-ref");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
		public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CastSymbol = SymbolTable.getSymbol("$cast");
		public static SymbolAtom OriginalParamTypesSymbol = SymbolTable.getSymbol("original-param-types");
		public static SymbolAtom LogWrongInvocationSymbol = SymbolTable.getSymbol("logm-wrong-invokation-to-parent-1221");
		public static SymbolAtom ContextClassificationSymbol = SymbolTable.getSymbol("context-classification");
		public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("param-list");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom GetHandleSymbol = SymbolTable.getSymbol("get-handle");
		public static SymbolAtom OriginalTypeSymbol = SymbolTable.getSymbol("original-type");
		public static SymbolAtom HandleToTypeSymbol = SymbolTable.getSymbol("handle->type");
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("param");
		public static SymbolAtom StGetOriginalParamTypesSymbol = SymbolTable.getSymbol("st+get-original-param-types");
		public static SymbolAtom GetParentSymbol = SymbolTable.getSymbol("get-parent");
		public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
		public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
		public static SymbolAtom AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
		public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
		public static SymbolAtom CurrentClassRefSymbol = SymbolTable.getSymbol("*current-class-ref*");
		public static SymbolAtom PrintWarningSymbol = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		#endregion
	}

	/// <summary>
	/// Two fixed string atoms built once at class initialization and shared by every reader of
	/// these fields.
	/// </summary>
	public class KnownStrings
	{
		public static StringAtom AppletClassName = new StringAtom("java.applet.Applet");
		public static StringAtom BaseString = new StringAtom("base");
	}

	public class StartupScript : FileBase
	{
		/// <summary>
		/// Works only on the env and globals passed in, and runs its steps in a fixed order, so a
		/// closure defined later is bound after the earlier one has been forced.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// Each QueryClosure gets the same env it is then stored into, along with globals; only
			// the leading number differs between the two. The value defineVariable returns is cast
			// to Sexp before forceAllSolutions is called, so a return of any other type throws
			// InvalidCastException and stops initialization before "cut-base-ref" is defined.
			PrimitiveInitializer.initializeprimitives(env);
			((Sexp)env.defineVariable(SymbolNames.TranslateParamsSymbol, (Flowable)new QueryClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.CutBaseRefSymbol, (Flowable)new QueryClosure(3, env, globals))).forceAllSolutions();
			// Returns 1 whenever both definitions finish; an exception from either step propagates
			// to the caller instead.
			return 1;
		}
	}
}
