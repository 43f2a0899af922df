/*
 * Gathers the symbol atoms used by the advance-control grammar as public static fields, each
 * fetched from SymbolTable.getSymbol with the fixed spelling shown. C# runs these initializers
 * once, in textual order, before any field of the class is first read, so SymbolTable must be
 * usable by then. Other code reads a field instead of looking the name up again; ProgramLoader,
 * for one, passes AdvanceControlSymbol to SymbolEvaluator to start the program. The names form
 * groups: block, file and class markers with their init, advance, total, elements and finish
 * forms, a few control words, and operator spellings.
 */
namespace Zenletia.JLCA.AdvanceControl
{
	/// <summary>
	/// Has only static fields, so an instance would carry no state of its own.
	/// </summary>
	public class GrammarSymbols
	{
		//Propiedades estaticas
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-block");
		/// <summary>
		/// Names with the same words in a different order, such as file-advance here and
		/// advance-file below, are separate spellings and so separate fields; swapping one for the
		/// other changes which symbol is meant.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileAdvanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-advance");
		/// <summary>
		/// The trailing question mark is part of the name passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RoundSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("round");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-class");
		/// <summary>
		/// Counting names come in several spellings (n-classes, n-elements, class-total,
		/// block-total, file-total); each field maps to exactly the string it was built from.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NClassesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n-classes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileTotalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-total");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockTotalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-total");
		/// <summary>
		/// block-init differs from init-block above only in word order, as block-advance differs
		/// from advance-block further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockInitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-init");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockAdvanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-advance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassTotalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-total");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassAdvanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-advance");
		/// <summary>
		/// total-advance and the update names that follow carry no block, file or class stem.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TotalAdvanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("total-advance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsUpdatePercentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-percent");
		/// <summary>
		/// to and from are plain words rather than hyphenated names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n-elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-block");
		/// <summary>
		/// The operator spellings "/", "-", "*", "+" and "&lt;" go through the same getSymbol call
		/// as the word names, so each is an atom whose name is the operator text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-class");
		/// <summary>
		/// The leading "&gt;&gt;" is part of the name; ProgramLoader evaluates this atom at
		/// startup, so changing the string changes what the loader runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>advance-control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UtilsAdvanceControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("utils-advance-control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		/// <summary>
		/// Spelled in lower case with no hyphen, unlike most names here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
	} //class_global_var
	
} //end of namespace Zenletia.JLCA.AdvanceControl
