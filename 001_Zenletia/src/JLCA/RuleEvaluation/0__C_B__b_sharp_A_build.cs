/*
 * Keeps symbol, string and character atoms of the Kablok runtime in shared static fields, so
 * rule-evaluation code in this namespace can refer to them without building them again.
 * SymbolAtoms fills each of its fields by passing a fixed name to SymbolTable.getSymbol.
 * ThreadingAtoms instead constructs a new StringAtom or CharacterAtom for each of its fields. Both
 * classes hold only static data, so every reader sees the one set of atoms created when that class
 * is initialized. PrimitiveInitializer offers an entry point that takes an evaluator Environment
 * but registers nothing in it.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.RuleEvaluation
{
	/// <summary>
	/// Holds one static hook that receives the evaluator environment; the class keeps no state of
	/// its own.
	/// </summary>
	public class PrimitiveInitializer
	{
		/// <summary>
		/// Accepts an evaluator Environment and returns at once: the body is empty, so this method
		/// adds no bindings to env and never dereferences it, which means even a null argument
		/// passes through without error.
		/// </summary>
		public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		}
	}
	/// <summary>
	/// Every field here is a SymbolAtom obtained by handing its literal name to
	/// SymbolTable.getSymbol during the class's static initialization. C# runs these initializers
	/// in the order written, before the first access to any field, so each lookup happens once per
	/// type initialization. Later reads return the stored atom without calling getSymbol again. The
	/// fields are public and not readonly, so an assignment anywhere replaces the atom that every
	/// later reader sees.
	/// </summary>
	public class SymbolAtoms
	{
		/// <summary>
		/// Only the string argument reaches getSymbol; the C# field name plays no part in the
		/// lookup. Renaming a field therefore stays local to C#, while changing its string,
		/// including any asterisks, percent, dollar or plus signs, changes which symbol every user
		/// of the field receives.
		/// </summary>
		public static SymbolAtom InheritsFromCallbackSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inherits-from-callback-and-inside-package-win32*");
		public static SymbolAtom InitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
		public static SymbolAtom GetCallbackParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-callback-params");
		public static SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		/// <summary>
		/// Declaration2Symbol looks up "d2", while D1Symbol and DSymbol further down look up "d1"
		/// and "d". When one initializer is copied to make another, the string must be changed
		/// along with the field name, or two fields will request the same name.
		/// </summary>
		public static SymbolAtom Declaration2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
		public static SymbolAtom StatementsControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom HandleCurrentClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle-currclass");
		public static SymbolAtom GetTypeHandleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-type-handle");
		public static SymbolAtom FieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
		/// <summary>
		/// FieldDeclSymbol asks for "$field-decl" and PercentFieldDeclSymbol below asks for
		/// "%field-decl". The leading character is part of the name, so these are two lookups with
		/// different names.
		/// </summary>
		public static SymbolAtom FieldDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$field-decl");
		public static SymbolAtom InitializerOptSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initializer-opt");
		public static SymbolAtom DimensionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");
		/// <summary>
		/// IdSymbol ("id"), PercentIdSymbol ("%id") and DollarIdSymbol ("$id") share a stem but
		/// pass different names to getSymbol. Match the prefix exactly when choosing one of them in
		/// rule code.
		/// </summary>
		public static SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		public static SymbolAtom ResFieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-field");
		public static SymbolAtom ResDimensionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rdims");
		public static SymbolAtom ResNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rname");
		public static SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static SymbolAtom ResModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rmodif");
		public static SymbolAtom ClassNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
		public static SymbolAtom CuartetoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cuarteto");
		public static SymbolAtom AddPreStatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom NewModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-modifier");
		public static SymbolAtom StaticFieldContainerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*staticfield-container*");
		/// <summary>
		/// The one-letter strings here and for XSymbol are looked up like any other name. Each
		/// field name follows its string, so TSymbol holds whatever getSymbol returned for "t".
		/// </summary>
		public static SymbolAtom TSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		public static SymbolAtom ArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static SymbolAtom NSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		public static SymbolAtom DSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
		public static SymbolAtom StaticSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%static");
		public static SymbolAtom DisableInhibitRequestsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("disable-inhibit-requests");
		public static SymbolAtom IncludeJspFieldsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-jsp-fields");
		public static SymbolAtom FieldsToIncludeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields-to-include");
		public static SymbolAtom ClassHandleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-handle");
		/// <summary>
		/// ModifiersDollarSymbol requests "$$modifiers" with a doubled dollar, and ModifiersSymbol
		/// requests plain "modifiers". ImplementsSymbol likewise uses "$$implements", which differs
		/// from the single-dollar names such as "$dot" and "$id".
		/// </summary>
		public static SymbolAtom ModifiersDollarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$modifiers");
		public static SymbolAtom ModifiersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static SymbolAtom TransTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans-type");
		public static SymbolAtom TransNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans-name");
		public static SymbolAtom TransDimsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans-dims");
		public static SymbolAtom TransInitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans-init");
		public static SymbolAtom TransModifSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans-modif");
		public static SymbolAtom ItemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("items");
		public static SymbolAtom TempJspFieldsContainerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*temp-jspfields-container*");
		public static SymbolAtom PrintWarningSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		public static SymbolAtom ReplaceBaseStartCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-basestartcall");
		public static SymbolAtom CodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		public static SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		/// <summary>
		/// The percent-prefixed names, such as "%cast", "%dot", "%array", "%method", "%call" and
		/// "%new", each pass the percent sign as part of the lookup string. Dropping it requests a
		/// different name.
		/// </summary>
		public static SymbolAtom CastSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
		public static SymbolAtom ResultTransSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-trans");
		public static SymbolAtom TranslatedBodySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translated-body");
		public static SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static SymbolAtom D1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
		public static SymbolAtom ClassInheritsDirectlyFromRunnableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-inherits-directly-from-runnable?");
		public static SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static SymbolAtom ClassBeforeImplementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-before-implements");
		public static SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom GeneratedNameTransSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generated-name-trans");
		public static SymbolAtom SegmentIncludesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SymbolAtom ServletChangeIncludeDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("servlet-change-include-decl");
		public static SymbolAtom AtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
		public static SymbolAtom EnableInhibitRequestsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enable-inhibit-requests");
		public static SymbolAtom StrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
		public static SymbolAtom ResTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rtype");
		public static SymbolAtom CurrentClassNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-name*");
		public static SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom InheritsCheckSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+inherits?");
		public static SymbolAtom PercentIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static SymbolAtom PercentDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static SymbolAtom PercentArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
		/// <summary>
		/// The trailing digits are part of the string handed to getSymbol, so rule code must use
		/// this exact text to match the same name.
		/// </summary>
		public static SymbolAtom SharedFieldsRedeclaredSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-shared-fields-redeclared-1200");
		public static SymbolAtom CurrentClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class*");
		public static SymbolAtom PercentMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		public static SymbolAtom PercentArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
		public static SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		public static SymbolAtom PercentSeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		/// <summary>
		/// PercentEqualsSymbol ("%="), EqualSymbol ("equal?") and StringEqualsSymbol ("string=?")
		/// are three separate lookups with different names, even though all three names contain an
		/// equals idea in their spelling.
		/// </summary>
		public static SymbolAtom PercentEqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static SymbolAtom IsStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// StringSymbol ("string") and IsStringSymbol ("string?") differ only by the trailing
		/// question mark, which getSymbol receives as part of the name.
		/// </summary>
		public static SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static SymbolAtom PercentCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static SymbolAtom PercentParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static SymbolAtom FindThreadPrioritySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-threadpriority");
		public static SymbolAtom StringEqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string=?");
		public static SymbolAtom ProcessThreadSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-thread");
		public static SymbolAtom GetHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		public static SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static SymbolAtom PercentOverrideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
		public static SymbolAtom ModifSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif");
		public static SymbolAtom RetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");
		public static SymbolAtom MethodOverrideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-override");
		public static SymbolAtom TransMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans-method");
		public static SymbolAtom ProcessRunnableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-runnable");
		public static SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static SymbolAtom ClassDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$class-decl");
		public static SymbolAtom ImplementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$implements");
		public static SymbolAtom DollarDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static SymbolAtom DollarIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		/// <summary>
		/// Imp2Symbol is initialized before Imp1Symbol, and Modif2Symbol before Modif1Symbol,
		/// because initializers run in textual order. No field in this class reads another, so
		/// reordering them changes only the sequence of getSymbol calls.
		/// </summary>
		public static SymbolAtom Imp2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imp2");
		public static SymbolAtom Imp1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imp1");
		public static SymbolAtom ClassAfterImplementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-after-implements");
		public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static SymbolAtom PercentVirtualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%virtual");
		public static SymbolAtom Modif2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif2");
		public static SymbolAtom Modif1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif1");
		public static SymbolAtom RenameTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-type");
		/// <summary>
		/// ChangeCallbackDeclSymbol looks up "change-callback-decl", the same text that
		/// ThreadingAtoms stores in ChangeCallbackDeclText. One is a symbol from the table and the
		/// other a freshly constructed StringAtom, so code comparing the two compares different
		/// atom kinds.
		/// </summary>
		public static SymbolAtom ChangeCallbackDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-callback-decl");
		public static SymbolAtom WdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wd");
		public static SymbolAtom FieldsConvSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields-conv");
		public static SymbolAtom RenamedNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-name");
		public static SymbolAtom PercentFieldsDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fields-decl");
		public static SymbolAtom PercentFieldDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%field-decl");
		public static SymbolAtom PercentNewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
		public static SymbolAtom ClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
		public static SymbolAtom DelegateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delegate");
		public static SymbolAtom IdsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids");
		public static SymbolAtom PercentTempBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
		public static SymbolAtom CallbackChangedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*callback-changed*");
		/// <summary>
		/// A new symbol is added by declaring another static SymbolAtom initialized through
		/// getSymbol. It is then looked up during the same static initialization as all the others.
		/// </summary>
		public static SymbolAtom NNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n-name");
	}
	/// <summary>
	/// Each field here is created with new during static initialization, so each holds its own atom
	/// instance, made once per type initialization and shared by every reader. Unlike SymbolAtoms,
	/// no table lookup is involved. StringAtom and CharacterAtom fields are mixed in one class.
	/// </summary>
	public class ThreadingAtoms
	{
		/// <summary>
		/// SystemName, ThreadingName and ThreadPriorityName joined with dots give "System" + "." +
		/// "Threading" + "." + "ThreadPriority" = "System.Threading.ThreadPriority". That is
		/// exactly the text of QualifiedThreadPriorityName, so the parts and the whole stay
		/// consistent only if they are edited together.
		/// </summary>
		public static StringAtom ThreadPriorityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreadPriority");
		public static StringAtom ThreadingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threading");
		public static StringAtom ChangeServletFieldsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("change servlet fields");
		/// <summary>
		/// The CharacterAtom fields wrap the single chars 's', 'C', 'a', '_' and 'l'. Case is kept,
		/// so CharC holds an upper-case letter while the other letters are lower-case.
		/// </summary>
		public static CharacterAtom CharS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
		public static StringAtom CallbackText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("callback");
		public static StringAtom SystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static StringAtom JavaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java");
		/// <summary>
		/// RunName ("Run") and RunMethodText ("run") differ only in the case of the first letter,
		/// as do StartName ("Start") and StartText ("start"). Choosing the wrong one of a pair
		/// gives text that differs in case.
		/// </summary>
		public static StringAtom RunName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Run");
		public static StringAtom ClassTag1Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("c1");
		/// <summary>
		/// This StringAtom has the same text as the name looked up for ChangeCallbackDeclSymbol,
		/// but it is a separate string atom created here rather than obtained from the symbol
		/// table.
		/// </summary>
		public static StringAtom ChangeCallbackDeclText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("change-callback-decl");
		public static StringAtom StartText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("start");
		/// <summary>
		/// This is the only field that holds a dotted name. Its three segments are also stored on
		/// their own in SystemName, ThreadingName and ThreadPriorityName.
		/// </summary>
		public static StringAtom QualifiedThreadPriorityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Threading.ThreadPriority");
		public static StringAtom RunMethodText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("run");
		public static CharacterAtom CharC = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
		public static StringAtom PriorityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Priority");
		/// <summary>
		/// ChangeFieldsStructText and ChangeServletFieldsText contain spaces, so each is held as a
		/// StringAtom of several words rather than as a single name.
		/// </summary>
		public static StringAtom ChangeFieldsStructText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("change fields struct");
		public static CharacterAtom CharA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
		public static CharacterAtom CharUnderscore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		/// <summary>
		/// BaseText holds the lower-case word "base". It is the only field here with that text, and
		/// no symbol in SymbolAtoms is looked up with it.
		/// </summary>
		public static StringAtom BaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("base");
		public static StringAtom StartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Start");
		public static CharacterAtom CharL = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
		/// <summary>
		/// JavaName ("java"), LangName ("lang") and RunnableName ("Runnable") are separate atoms.
		/// Joined with dots they read "java.lang.Runnable", though no field holds that joined text.
		/// </summary>
		public static StringAtom RunnableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Runnable");
		/// <summary>
		/// LangName is the last initializer to run in this class, since ThreadingAtoms initializes
		/// its fields top to bottom like SymbolAtoms.
		/// </summary>
		public static StringAtom LangName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lang");
	}
}
