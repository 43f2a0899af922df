/*
 * Keeps, as public static fields, the SymbolAtom values that SymbolTable.getSymbol returns for a
 * fixed set of spellings, so other code can name a symbol through a field instead of repeating its
 * spelling and lookup. Every field is set by a static initializer, so all the lookups run
 * together, in the order they are written, when the type is first initialized. The class declares
 * only these fields and holds no other state. Because none of them is readonly or const, any code
 * that can see the class may assign a different atom to a field, and every later reader gets that
 * value.
 */
namespace Zenletia.Evaluator
{
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser;

  /// <summary>
  /// The class is not static, so it can be instantiated, but an instance carries nothing, since
  /// every field belongs to the type itself.
  /// </summary>
  public class LanguageSymbols
  {
    /// <summary>
    /// Each initializer passes getSymbol the exact spelling of the symbol, including asterisks,
    /// question marks, dollar signs, arrows and underscores. A field's name is only a C# rendering
    /// of that spelling, so the string decides the lookup and the field name only how callers reach
    /// it. If any getSymbol call throws, the type initializer fails, and from then on every use of
    /// the class throws TypeInitializationException.
    /// </summary>
    public static SymbolAtom StatisticsControlSymbol = SymbolTable.getSymbol("*statistics-control*");
    public static SymbolAtom FileSymbol = SymbolTable.getSymbol("file");
    public static SymbolAtom WholeTargetFileNamesSymbol = SymbolTable.getSymbol("whole-target-file-names");
    public static SymbolAtom OutDirectoryNameSymbol = SymbolTable.getSymbol("out-directory-name");
    public static SymbolAtom CommandLineArgumentsSymbol = SymbolTable.getSymbol("*command-line-arguments*");
    public static SymbolAtom WriteResultsSymbol = SymbolTable.getSymbol("write-results");
    public static SymbolAtom TargetLanguageSymbol = SymbolTable.getSymbol("*target-language*");
    /// <summary>
    /// PrimitivesInitializer also passes the spelling "vb7" to getSymbol when it defines its
    /// constants in an environment. If this string changes, it has to change there as well for both
    /// places to look up the same name.
    /// </summary>
    public static SymbolAtom Vb7Symbol = SymbolTable.getSymbol("vb7");
    public static SymbolAtom InitWin32ApiManagerSymbol = SymbolTable.getSymbol("init-win32api-manager");
    public static SymbolAtom CodeBehindManagerSymbol = SymbolTable.getSymbol("*code-behind-manager*");
    public static SymbolAtom InitErrorManagerSymbol = SymbolTable.getSymbol("init-error-manager");
    public static SymbolAtom AdvanceControlSymbol = SymbolTable.getSymbol("*advance-control*");
    /// <summary>
    /// These fields are named CrsProjectInfo in mixed case, but the strings are all lower case. The
    /// case in the field name does not carry over to the lookup.
    /// </summary>
    public static SymbolAtom CrsProjectInfoShowBeginConvertSymbol = SymbolTable.getSymbol("crsprojectinfo-showbeginconvert");
    public static SymbolAtom CrsProjectInfoShowEndConvertSymbol = SymbolTable.getSymbol("crsprojectinfo-showendconvert");
    public static SymbolAtom CrsProjectInfoShowPerformanceStatusSymbol = SymbolTable.getSymbol("crsprojectinfo-showperformancestatus");
    public static SymbolAtom ContentSymbol = SymbolTable.getSymbol("content");
    public static SymbolAtom GetProjectSymbol = SymbolTable.getSymbol("getproject");
    public static SymbolAtom InitBlockSymbol = SymbolTable.getSymbol("init-block");
    public static SymbolAtom ServletClassSymbol = SymbolTable.getSymbol("*servlet-class*");
    public static SymbolAtom CurrentProjectNameSymbol = SymbolTable.getSymbol("*current-project-name*");
    public static SymbolAtom AdvanceBlockSymbol = SymbolTable.getSymbol("advance-block");
    public static SymbolAtom UsingAdoSymbol = SymbolTable.getSymbol("*using-ado*");
    public static SymbolAtom MapsLinkerActiveSymbol = SymbolTable.getSymbol("*maps-linker-active*");
    public static SymbolAtom CrsProjectInfoPrettyPrintFileSymbol = SymbolTable.getSymbol("crsprojectinfo-prettyprintfile");
    /// <summary>
    /// The plus sign in the spelling appears as Plus in the field name, because C# identifiers
    /// cannot contain it.
    /// </summary>
    public static SymbolAtom StPlusManagerSymbol = SymbolTable.getSymbol("*st+manager*");
    public static SymbolAtom DollarSlashSlashSymbol = SymbolTable.getSymbol("$//");
    public static SymbolAtom DontChangeToPropertyTableSymbol = SymbolTable.getSymbol("*dont-change-to-property-table*");
    public static SymbolAtom DotnetSymbolTableSymbol = SymbolTable.getSymbol("*dotnet-symbol-table*");
    public static SymbolAtom EmbeddedCommentsEnvironmentSymbol = SymbolTable.getSymbol("*embedded-comments-environment*");
    public static SymbolAtom ForVbSymbol = SymbolTable.getSymbol("for-vb");
    public static SymbolAtom ForCsharpSymbol = SymbolTable.getSymbol("for-csharp");
    public static SymbolAtom WriteDebugSymbol = SymbolTable.getSymbol("write-debug");
    public static SymbolAtom FinishBlockSymbol = SymbolTable.getSymbol("finish-block");
    /// <summary>
    /// "excep", "exp" and the one-letter "e" are three distinct spellings that get three separate
    /// lookups. Keep them apart when editing.
    /// </summary>
    public static SymbolAtom ExcepSymbol = SymbolTable.getSymbol("excep");
    public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
    public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
    public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
    public static SymbolAtom TempPropertiesConflictsSymbol = SymbolTable.getSymbol("temp-properties-conflicts");
    public static SymbolAtom FormatSymbol = SymbolTable.getSymbol("format");
    public static SymbolAtom StartBlockSymbol = SymbolTable.getSymbol("start-block");
    public static SymbolAtom InitDebugSymbol = SymbolTable.getSymbol("init-debug");
    public static SymbolAtom PropertiesConflictsSymbol = SymbolTable.getSymbol("*properties-conflicts*");
    public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
    public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
    public static SymbolAtom WriteFileSymbol = SymbolTable.getSymbol("write-file");
    public static SymbolAtom WriteFormatFileSymbol = SymbolTable.getSymbol("write-format-file");
    public static SymbolAtom ResSymbol = SymbolTable.getSymbol("res");
    public static SymbolAtom ParentAccessModifierSymbol = SymbolTable.getSymbol("parent-access-modifier");
    public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom LoadSymbol = SymbolTable.getSymbol("load");
    public static SymbolAtom MethodModifiersTableSymbol = SymbolTable.getSymbol("*method-modifiers-table*");
    public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
    public static SymbolAtom CSymbolTableManagerInstanceSymbol = SymbolTable.getSymbol("csymboltablemanager-instance");
    /// <summary>
    /// The trailing question mark in the spelling is dropped from the field name, and an Is prefix
    /// stands in its place. The asterisks are dropped too. Only the string is used for the lookup.
    /// </summary>
    public static SymbolAtom IsProfilingEnvironmentsSymbol = SymbolTable.getSymbol("*is-profiling-environments?*");
    public static SymbolAtom DollarSlashStarSymbol = SymbolTable.getSymbol("$/*");
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    /// <summary>
    /// This spelling uses an underscore where most others here use hyphens. Since the lookup is by
    /// exact string, writing it with a hyphen would ask getSymbol for a different name.
    /// </summary>
    public static SymbolAtom NoPropSymbol = SymbolTable.getSymbol("no_prop");
    /// <summary>
    /// PrimitivesInitializer defines "@" in an environment through its own getSymbol call with the
    /// same spelling. Keep the two strings identical so both look up the same name.
    /// </summary>
    public static SymbolAtom AtSymbol = SymbolTable.getSymbol("@");
    public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
    public static SymbolAtom MapsCounterSymbol = SymbolTable.getSymbol("*maps-counter*");
    public static SymbolAtom ProfilerSymbol = SymbolTable.getSymbol("*profiler*");
    public static SymbolAtom SourceFileNamesSymbol = SymbolTable.getSymbol("source-file-names");
    public static SymbolAtom FunctionParamsCharsSymbol = SymbolTable.getSymbol("function-params-chars");
    public static SymbolAtom FunctorCharsSymbol = SymbolTable.getSymbol("functor-chars");
    public static SymbolAtom IsServletSymbol = SymbolTable.getSymbol("*is-servlet?*");
    public static SymbolAtom IsProfilingSymbol = SymbolTable.getSymbol("*is-profiling?*");
    public static SymbolAtom ProfilerResultSymbol = SymbolTable.getSymbol("profiler-result");
    public static SymbolAtom GreaterThanSymbol = SymbolTable.getSymbol(">");
    public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
    public static SymbolAtom IsProfilingGetSetSymbol = SymbolTable.getSymbol("*is-profiling-get-set?*");
    public static SymbolAtom ThrowSymbol = SymbolTable.getSymbol("throw");
    public static SymbolAtom CancelMigrationSymbol = SymbolTable.getSymbol("cancel-migration");
    public static SymbolAtom ResolveAccessModifiersConflictsSymbol = SymbolTable.getSymbol("resolve-access-modifiers-conflicts");
    public static SymbolAtom PreProcessFilesSymbol = SymbolTable.getSymbol("pre-process-files");
    public static SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
    /// <summary>
    /// "gethash" and "puthash" are written as single words with no hyphen, unlike most multi-word
    /// spellings in this class.
    /// </summary>
    public static SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
    public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
    /// <summary>
    /// The arrow inside "hashtable-&gt;segment" becomes To in the field name.
    /// </summary>
    public static SymbolAtom HashtableToSegmentSymbol = SymbolTable.getSymbol("hashtable->segment");
    public static SymbolAtom PreProcessSymbol = SymbolTable.getSymbol("pre-process");
    public static SymbolAtom PrettyPrinterAdditionalInfoSymbol = SymbolTable.getSymbol("pretty-printer-additional-info");
    public static SymbolAtom MethodModifiersConflictsSymbol = SymbolTable.getSymbol("*method-modifiers-conflicts*");
    public static SymbolAtom PreProcessObjectSymbol = SymbolTable.getSymbol("pre-process-object");
    public static SymbolAtom PutHashSymbol = SymbolTable.getSymbol("puthash");
    public static SymbolAtom EntryPointSymbol = SymbolTable.getSymbol("entry-point");
    public static SymbolAtom WholeSourceFileNamesSymbol = SymbolTable.getSymbol("whole-source-file-names");
    public static SymbolAtom TlSymbol = SymbolTable.getSymbol("tl");
    /// <summary>
    /// "callxoperator" is a single lower-case word, so the capitals in CallXOperator appear only in
    /// the field name.
    /// </summary>
    public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
    public static SymbolAtom ChildAccessModifierSymbol = SymbolTable.getSymbol("child-access-modifier");
    public static SymbolAtom IsJspClassSymbol = SymbolTable.getSymbol("*is-jsp-class*");
    public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
    public static SymbolAtom GetResultSymbol = SymbolTable.getSymbol("get-result");
    public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
    public static SymbolAtom ChildPropertySymbol = SymbolTable.getSymbol("child-property");
    public static SymbolAtom TranslateFilesSymbol = SymbolTable.getSymbol("translate-files");
    public static SymbolAtom CompareSegmentsSymbol = SymbolTable.getSymbol("compare-segments");
    public static SymbolAtom ResolveConflictsSymbol = SymbolTable.getSymbol("resolve-conflicts");
    public static SymbolAtom ParentPropertySymbol = SymbolTable.getSymbol("parent-property");
    public static SymbolAtom ChildInfoSymbol = SymbolTable.getSymbol("child-info");
    public static SymbolAtom ParentInfoSymbol = SymbolTable.getSymbol("parent-info");
    public static SymbolAtom ChildModsSymbol = SymbolTable.getSymbol("child-mods");
    public static SymbolAtom ChildTypeSymbol = SymbolTable.getSymbol("child-type");
    public static SymbolAtom ChildGetSymbol = SymbolTable.getSymbol("child-get");
    public static SymbolAtom ChildSetSymbol = SymbolTable.getSymbol("child-set");
    public static SymbolAtom ParentModsSymbol = SymbolTable.getSymbol("parent-mods");
    public static SymbolAtom ParentTypeSymbol = SymbolTable.getSymbol("parent-type");
    public static SymbolAtom ParentGetSymbol = SymbolTable.getSymbol("parent-get");
    public static SymbolAtom ParentSetSymbol = SymbolTable.getSymbol("parent-set");
    public static SymbolAtom DollarBlockSymbol = SymbolTable.getSymbol("$block");
    public static SymbolAtom ProjectNameSymbol = SymbolTable.getSymbol("project-name");
    public static SymbolAtom ChildMethodSymbol = SymbolTable.getSymbol("child-method");
    public static SymbolAtom ParentMethodSymbol = SymbolTable.getSymbol("parent-method");
    /// <summary>
    /// "equal?" and "typed?" keep their question marks in the string, but the field names drop them
    /// and add no Is prefix. This differs from the *is-...?* fields above.
    /// </summary>
    public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
    public static SymbolAtom SourceSymbol = SymbolTable.getSymbol("source");
    public static SymbolAtom ResetSymbol = SymbolTable.getSymbol("reset");
    public static SymbolAtom TypedSymbol = SymbolTable.getSymbol("typed?");
    public static SymbolAtom SourcePathSymbol = SymbolTable.getSymbol("source-path");
    public static SymbolAtom InitStatisticsSymbol = SymbolTable.getSymbol("init-statistics");
    public static SymbolAtom SourceNameSymbol = SymbolTable.getSymbol("source-name");
    public static SymbolAtom TargetSymbol = SymbolTable.getSymbol("target");
    /// <summary>
    /// "target-file-names" and "whole-target-file-names" (the latter on an earlier line) are
    /// separate spellings with separate fields. The same holds for the source-file-names pair.
    /// </summary>
    public static SymbolAtom TargetFileNamesSymbol = SymbolTable.getSymbol("target-file-names");
    public static SymbolAtom SourceFilesSymbol = SymbolTable.getSymbol("source-files");
    public static SymbolAtom InitMigrationSymbol = SymbolTable.getSymbol("init-migration");
    public static SymbolAtom TargetPathSymbol = SymbolTable.getSymbol("target-path");
    /// <summary>
    /// Names wrapped in asterisks, like this one, are fetched through the same getSymbol call as
    /// the plain names. The asterisks are part of the string and are dropped from the field name.
    /// </summary>
    public static SymbolAtom PropertyTableSymbol = SymbolTable.getSymbol("*property-table*");
    /// <summary>
    /// No initializer in this class reads another of its fields, so the textual order does not
    /// change any field's value. A new field appended after this one is simply looked up last when
    /// the type initializes.
    /// </summary>
    public static SymbolAtom InitSupportManagerSymbol = SymbolTable.getSymbol("init-support-manager");
  }
}
