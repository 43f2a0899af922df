/*
 * Gathers ready-made Kablok runtime atoms in one place: message texts about initialization,
 * pre-processing, translation and cancelled migration, file names and extensions, punctuation
 * characters, small numbers and named symbols. Every field is public static and gets its value
 * once, in declaration order, when the class is first used.
 */
namespace Zenletia.Evaluator {
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;

public partial class TranslationConstants {
/// <summary>
/// This message, like UnknownPreProcessFileError, contains the same ~A directive that
/// FormatArgument and z1389 hold on their own.
/// </summary>
public static StringAtom UnknownTranslateFileError = new StringAtom("Unknown Exeption While Translating File: ~A");
/// <summary>
/// FractionLow, FractionMid and FractionHigh rise from 0.05 through 0.12 to 0.9, and all three lie
/// between zero and one.
/// </summary>
public static FloatAtom FractionLow = new FloatAtom(0.05);
/// <summary>
/// IntegerZero is built from the long 0L and m142 from the int 0. Both hold zero, but each new call
/// makes a separate instance, so the two are distinct objects. IntegerOne and z1141 are likewise
/// two distinct instances holding one.
/// </summary>
public static IntegerAtom IntegerZero = new IntegerAtom(0L);
public static FloatAtom FractionMid = new FloatAtom(0.12);
public static IntegerAtom IntegerOne = new IntegerAtom(1L);
/// <summary>
/// This is one of four cancellation texts, each naming a different stage: *pre-process-env* here,
/// then pre-process-files, entry-point and translate-files below.
/// </summary>
public static StringAtom CancelledPreProcessEnvMessage = new StringAtom("Migration Canceled in *pre-process-env*");
public static StringAtom AstExtension = new StringAtom(".ast");
/// <summary>
/// KablokLogFileName, ListFileName, MapsCounterFileName and StatsFileName each begin with this same
/// backslash. Appending one of them to a directory string therefore supplies the separator itself.
/// </summary>
public static StringAtom PathSeparator = new StringAtom("\\");
public static StringAtom KablokLogFileName = new StringAtom("\\kablok.txt");
public static FloatAtom FractionHigh = new FloatAtom(0.9);
public static StringAtom EmptyString = new StringAtom("");
public static StringAtom FormatArgument = new StringAtom("~A");
public static StringAtom Comma = new StringAtom(",");
public static StringAtom ListFileName = new StringAtom("\\list.pls");
public static StringAtom MapsCounterFileName = new StringAtom("\\maps counter.txt");
/// <summary>
/// The escapes yield a double quote, a space, two double quotes and then the ~% directive.
/// </summary>
public static StringAtom QuoteFormatDirective = new StringAtom("\" \"\"~%");
public static StringAtom EnvironmentCommentsLabel = new StringAtom("Environment Embedded Comments");
public static StringAtom CancelledPreProcessFilesMessage = new StringAtom("Migration Canceled in pre-process-files");
public static StringAtom StatsFileName = new StringAtom("\\stats.txt");
public static StringAtom EntryPointLabel = new StringAtom("Entry-Point");
public static StringAtom MapsLinkerModeLabel = new StringAtom("maps linker mode: ");
public static StringAtom CancelledEntryPointMessage = new StringAtom("Migration Canceled in entry-point");
/// <summary>
/// Brackets, parentheses, the space and the single quote are CharacterAtom values. DoubleQuote and
/// Comma are also single characters but are held as StringAtom.
/// </summary>
public static CharacterAtom OpenBracket = new CharacterAtom('[');
public static StringAtom TranslationLabel = new StringAtom("Translation");
public static CharacterAtom CloseBracket = new CharacterAtom(']');
public static CharacterAtom Space = new CharacterAtom(' ');
public static StringAtom CbExtension = new StringAtom(".cb");
public static StringAtom TranslateFinalizedMessage = new StringAtom("Translate Finalized");
public static CharacterAtom Quote = new CharacterAtom('\'');
public static CharacterAtom OpenParen = new CharacterAtom('(');
public static StringAtom PreProcessFinalizedMessage = new StringAtom("Pre-process Finalized");
public static StringAtom EndPreprocessingLabel = new StringAtom("End Preprocessing");
public static StringAtom ServletLabel = new StringAtom("servlet");
public static StringAtom CancelledTranslateFilesMessage = new StringAtom("Migration Canceled in translate-files");
public static CharacterAtom CloseParen = new CharacterAtom(')');
public static StringAtom PreProcessingLabel = new StringAtom("Pre-Processing");
public static StringAtom PlExtension = new StringAtom(".pl");
public static StringAtom UnknownPreProcessFileError = new StringAtom("Unknown Exeption While Preprocessing File: ~A");
public static StringAtom BeginPreprocessingLabel = new StringAtom("Begin Preprocessing");
public static StringAtom DoubleQuote = new StringAtom("\"");
public static StringAtom InitFinalizedMessage = new StringAtom("Init Finalized");
/// <summary>
/// Each SymbolAtom field is fetched through SymbolTable.getSymbol under a name equal to the field's
/// own name. The lookup happens once, during type initialization.
/// </summary>
public static SymbolAtom MarkerAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("MarkerAtom");
public static IntegerAtom m142 = new IntegerAtom(0);
public static StringAtom m162 = new StringAtom(" ms\n");
public static CharacterAtom m172 = new CharacterAtom(':');
/// <summary>
/// m262 and z1287 are label prefixes ending in a colon and a space, while m162 ends with a newline.
/// </summary>
public static StringAtom m262 = new StringAtom("profiler block: ");
public static SymbolAtom m29288 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m29288");
public static SymbolAtom m29316 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m29316");
public static SymbolAtom m29364 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m29364");
public static SymbolAtom m29366 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m29366");
public static SymbolAtom m29368 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m29368");
public static StringAtom m302 = new StringAtom("finish-block with no open block");
public static StringAtom m312 = new StringAtom("");
public static IntegerAtom z1141 = new IntegerAtom(1);
public static StringAtom z1157 = new StringAtom("Total time: ");
public static IntegerAtom z1161 = new IntegerAtom(10);
public static StringAtom z1287 = new StringAtom("profiler charge: ");
public static SymbolAtom z129329 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z129329");
public static SymbolAtom z129371 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z129371");
public static StringAtom z1313 = new StringAtom("");
public static StringAtom z1389 = new StringAtom("~A");
} //End of class

} // End of namespace
