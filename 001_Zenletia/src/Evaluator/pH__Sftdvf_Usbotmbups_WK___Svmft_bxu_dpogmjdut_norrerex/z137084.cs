/*
 * Builds the symbol atoms, string atoms and environment entries that ProfilerLoader installs.
 * KnownSymbols and KnownStrings hold atoms created once in static fields.
 * ProfilerLoader.initialize runs the primitive initializer, binds ChangeUnitEnvSymbol in the given
 * environment to a child environment built by BuildProfilerEnvironment, and binds
 * ChangeEventMethodsSymbol to a ListTransformClosure. The child environment gets its own frame:
 * the global sender and AWT events info start as nil, and set-info and the marked-method entries
 * hold rule closures that capture that child environment. Each definition made in initialize is
 * forced with forceAllSolutions before the next statement runs.
 */
using System.Runtime.CompilerServices;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_bxu_dpogmjdut_norrerex
{
	
	/// <summary>
	/// Called first by ProfilerLoader.initialize with the environment being set up.
	/// </summary>
	public class PrimitiveInitializer 
	{
		
		public static void  initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		}
	}
	
	/// <summary>
	/// Symbols fetched by name from SymbolTable.getSymbol into static fields, which C# initializes
	/// before any of them is first read. ProfilerLoader defines variables under
	/// ChangeUnitEnvSymbol, ChangeEventMethodsSymbol, GlobalSenderSymbol, AwtEventsInfoSymbol,
	/// SetInfoSymbol and MarkedMethodSymbol. The fields are public and not readonly, so reassigning
	/// one changes the name that every later use binds or looks up.
	/// </summary>
	public class KnownSymbols 
	{
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*profiler*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-block");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("items");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TuplaSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tupla");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalSenderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-sender");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheHashTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-hash-table");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SenderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sender");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit-code");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-block");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		
		/// <summary>
		/// This field is separate from SymbolCatalog.CallXOperator, which JoinClosure2 compares exp
		/// against by reference. Whether both hold the same atom depends on SymbolTable.getSymbol
		/// returning one instance per name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingEnvironmentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling-environments?*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkedMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%marked-method");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GethashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventOverrideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-event-method-need-override-1142");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeEventMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-event-methods");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-table");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling?*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeUnitEnvSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*awt-change-unit-env*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarningSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtEventsInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("awt-events-info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
	}
	
	/// <summary>
	/// String atoms holding two .NET type names and one label. Each is a single StringAtom created
	/// when the class's static fields are initialized.
	/// </summary>
	public class KnownStrings 
	{
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnvironmentsAwtName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environments AWT");
		
		/// <summary>
		/// The key event argument type is kept as its full name in text, not as a Type reference.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyEventArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyEventArgs");
	}

	/// <summary>
	/// Loader whose initialize populates a given environment; it derives from FileBase.
	/// </summary>
	public class ProfilerLoader : Zenletia.Kablok.Runtime.utils.FileBase
	{
		
		/// <summary>
		/// Defines two variables directly in the caller's env, so they land in that environment's
		/// current frame, unlike the definitions in BuildProfilerEnvironment.
		/// </summary>
		public   int  initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs before any definition. The next two statements each define a variable and call
			// forceAllSolutions on what defineVariable returns, so ChangeUnitEnvSymbol is defined
			// and forced before ChangeEventMethodsSymbol.
			PrimitiveInitializer.initializeprimitives(env);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KnownSymbols.ChangeUnitEnvSymbol, BuildProfilerEnvironment(env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KnownSymbols.ChangeEventMethodsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ListTransformClosure(0, env, globals))).forceAllSolutions();
			// Returns 1 regardless of what the definitions above produced.
			return 1;
		}
		
		/// <summary>
		/// Creates and fills a child environment and returns it as a Flowable, which initialize
		/// binds to ChangeUnitEnvSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildProfilerEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reassigns the parameter to env adjoined with an empty frame. Every definition below
			// goes into that new frame, and the caller's environment object is not extended. The
			// closures below capture this new env.
			env = env.adjoin(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			// The global sender and the AWT events info both start as the empty list.
			env.defineVariable(KnownSymbols.GlobalSenderSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(KnownSymbols.AwtEventsInfoSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// RuleClosure 0 holds a reference to the same env that the following lines keep adding
			// definitions to.
			env.defineVariable(KnownSymbols.SetInfoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(0, env, globals));
			// MarkedMethodSymbol is defined four times in a row: first to the symbol atom itself,
			// then to RuleClosure 1, 2 and 3 in that order. What a lookup yields depends on how
			// defineVariable treats a repeated name, so keep this order when editing.
			env.defineVariable(KnownSymbols.MarkedMethodSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) KnownSymbols.MarkedMethodSymbol);
			env.defineVariable(KnownSymbols.MarkedMethodSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(1, env, globals));
			env.defineVariable(KnownSymbols.MarkedMethodSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(2, env, globals));
			env.defineVariable(KnownSymbols.MarkedMethodSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(3, env, globals));
			// Returns the environment object itself as the Flowable result.
			return env;
		}
	}
}
