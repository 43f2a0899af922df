/*
 * Holds shared symbol and constant atoms for the local-renaming evaluator. SpecialFormSymbols
 * fetches each symbol from SymbolTable by its printed name in a static initializer, so the lookup
 * runs once, when the class is first used, and every later reader gets the atom stored in the
 * field. EnvironmentInitializer.BuildEnvironment uses several of these fields as the names it
 * binds closures to. initialize uses LocalRenamingEnv as the name for the whole built environment.
 * EnvironmentLabels keeps three string atoms and one integer atom in static fields in the same
 * way.
 */
using System;
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex
{
	/// <summary>
	/// Each field is public, static and writable, and is set from SymbolTable.getSymbol with the
	/// exact name string beside it. Renaming a field changes no behaviour, but editing a string
	/// changes which symbol the field holds, and so which name the definitions in BuildEnvironment
	/// use.
	/// </summary>
	public class SpecialFormSymbols
	{
		public static SymbolAtom SwitchSymbol = SymbolTable.getSymbol("%switch");
		public static SymbolAtom CaseSymbol = SymbolTable.getSymbol("%case");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom SeqTransitionSymbol = SymbolTable.getSymbol("%seq-transition");
		public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
		public static SymbolAtom LessThanSymbol = SymbolTable.getSymbol("<");
		public static SymbolAtom FoundSymbol = SymbolTable.getSymbol("found?");
		/// <summary>
		/// initialize binds the environment returned by BuildEnvironment under this symbol, so that
		/// environment is reachable by this name in the environment passed to initialize.
		/// </summary>
		public static SymbolAtom LocalRenamingEnv = SymbolTable.getSymbol("*local-renaming-env*");
		public static SymbolAtom NetVardeclContainer = SymbolTable.getSymbol("net-vardecl-container");
		public static SymbolAtom SetInfoSymbol = SymbolTable.getSymbol("set-info");
		/// <summary>
		/// WhileSymbol, IfSymbol, ForSymbol, DoSymbol, TrySymbol, SwitchSymbol, CaseSymbol and
		/// SeqSymbol are each defined in BuildEnvironment at least twice: first with the symbol
		/// itself as its value, then with a closure.
		/// </summary>
		public static SymbolAtom WhileSymbol = SymbolTable.getSymbol("%while");
		public static SymbolAtom BagSymbol = SymbolTable.getSymbol("bag");
		public static SymbolAtom OldNameSymbol = SymbolTable.getSymbol("old-name");
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom FieldNameSymbol = SymbolTable.getSymbol("field-name");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom RenameVarEnv = SymbolTable.getSymbol("*rename-var-env*");
		public static SymbolAtom IfSymbol = SymbolTable.getSymbol("%if");
		public static SymbolAtom ForSymbol = SymbolTable.getSymbol("%for");
		public static SymbolAtom SearchedDeclFoundSymbol = SymbolTable.getSymbol("searched-decl-found?");
		public static SymbolAtom InsideFunctionEnv = SymbolTable.getSymbol("*inside-function*");
		public static SymbolAtom FieldsDeclSymbol = SymbolTable.getSymbol("%fields-decl");
		public static SymbolAtom NewVarNameSymbol = SymbolTable.getSymbol("new-var-name");
		public static SymbolAtom SearchDeclAndRefEnv = SymbolTable.getSymbol("*search-decl-and-ref-env*");
		public static SymbolAtom StatSymbol = SymbolTable.getSymbol("stat");
		public static SymbolAtom FieldDeclSymbol = SymbolTable.getSymbol("%field-decl");
		public static SymbolAtom TrySymbol = SymbolTable.getSymbol("%try");
		public static SymbolAtom OfVarUsedInSymbol = SymbolTable.getSymbol("of-a-var-used-in");
		public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
		public static SymbolAtom ChangeVarNameSymbol = SymbolTable.getSymbol("change-var-name");
		public static SymbolAtom InitSymbol = SymbolTable.getSymbol("init");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom SynchronizedSymbol = SymbolTable.getSymbol("%synchronized");
		public static SymbolAtom IsDeclarationIn2Symbol = SymbolTable.getSymbol("is-a-declaration-in2");
		public static SymbolAtom CurrentMethodEnv = SymbolTable.getSymbol("*current-method*");
		public static SymbolAtom CaseStat2Symbol = SymbolTable.getSymbol("case-stat2");
		public static SymbolAtom CaseStat1Symbol = SymbolTable.getSymbol("case-stat1");
		public static SymbolAtom FinishBlockSymbol = SymbolTable.getSymbol("finish-block");
		public static SymbolAtom ProfilerEnv = SymbolTable.getSymbol("*profiler*");
		public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
		public static SymbolAtom TargetLanguageEnv = SymbolTable.getSymbol("*target-language*");
		public static SymbolAtom S3Symbol = SymbolTable.getSymbol("s3");
		public static SymbolAtom StartBlockSymbol = SymbolTable.getSymbol("start-block");
		public static SymbolAtom DoSymbol = SymbolTable.getSymbol("%do");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom IsProfilingEnv = SymbolTable.getSymbol("*is-profiling?*");
		public static SymbolAtom S4Symbol = SymbolTable.getSymbol("s4");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom IsProfilingEnvironmentsEnv = SymbolTable.getSymbol("*is-profiling-environments?*");
		public static SymbolAtom SearchDeclEnv = SymbolTable.getSymbol("*search-decl-env*");
		public static SymbolAtom LocalVarsCountSymbol = SymbolTable.getSymbol("local-vars-count");
		public static SymbolAtom F1Symbol = SymbolTable.getSymbol("f1");
		public static SymbolAtom QualifyVarRefEnv = SymbolTable.getSymbol("*qualify-var-ref-env*");
		public static SymbolAtom GetCompletelyNewVarSymbol = SymbolTable.getSymbol("get-completely-new-var");
		/// <summary>
		/// SeqSymbol gets the most definitions in BuildEnvironment, six defineVariable calls in
		/// all: itself, two PatternClosure instances and three SyntaxClosure instances.
		/// </summary>
		public static SymbolAtom SeqSymbol = SymbolTable.getSymbol("%seq");
		public static SymbolAtom SearchVarRefEnv = SymbolTable.getSymbol("*search-var-ref-env*");
		public static SymbolAtom SearchedVarRefFoundSymbol = SymbolTable.getSymbol("searched-var-ref-found?");
		/// <summary>
		/// IsDeclaredSymbol, ChangeVarNameSymbol, QualifyVarRefSymbol and IsUsedSymbol name the
		/// four PairRelationClosure instances, built with indices 0, 1, 2 and 3 in that order.
		/// </summary>
		public static SymbolAtom IsDeclaredSymbol = SymbolTable.getSymbol("is-declared?");
		public static SymbolAtom QualifyVarRefSymbol = SymbolTable.getSymbol("qualify-var-ref");
		public static SymbolAtom IsUsedSymbol = SymbolTable.getSymbol("is-used?");
		public static SymbolAtom FoundVarNameSymbol = SymbolTable.getSymbol("found-var-name");
		public static SymbolAtom F4Symbol = SymbolTable.getSymbol("f4");
		public static SymbolAtom DeclarationLineSymbol = SymbolTable.getSymbol("declaration-line");
		public static SymbolAtom BlockContainerSymbol = SymbolTable.getSymbol("block-container");
		public static SymbolAtom DeclarationSymbol = SymbolTable.getSymbol("declaration");
		/// <summary>
		/// IsDeclarationInSymbol and IsDeclarationIn2Symbol name the RuleClosure instances with
		/// indices 1 and 0, while RuleClosure index 4 is bound to IfSymbol.
		/// </summary>
		public static SymbolAtom IsDeclarationInSymbol = SymbolTable.getSymbol("is-a-declaration-in");
		public static SymbolAtom NewNameSymbol = SymbolTable.getSymbol("new-name");
		public static SymbolAtom EmbcomSymbol = SymbolTable.getSymbol("embcom");
		public static SymbolAtom Args1Symbol = SymbolTable.getSymbol("args1");
	}

	/// <summary>
	/// Each field holds one atom created with new when the class is first used, so every reader
	/// shares that same instance rather than a fresh copy.
	/// </summary>
	public class EnvironmentLabels
	{
		public static StringAtom QualifyEnvironmentLabel = new StringAtom("Environment Qualify");
		/// <summary>
		/// DefaultLimit is the only numeric atom here, wrapping the integer 500.
		/// </summary>
		public static IntegerAtom DefaultLimit = new IntegerAtom(500);
		public static StringAtom RenamingEnvironmentLabel = new StringAtom("Environment Renaming");
		public static StringAtom SearchEnvironmentLabel = new StringAtom("Environment Search");
	}
}
