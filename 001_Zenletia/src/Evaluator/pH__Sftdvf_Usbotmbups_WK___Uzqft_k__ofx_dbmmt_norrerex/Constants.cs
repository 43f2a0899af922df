using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
	/// <summary>
	/// Named views of the atoms above, and symbols no other holder declares (a field's meaning is
	/// its string).
	/// </summary>
	public partial class Constants
	{
		public static SymbolAtom AndKeyword = SymbolTable.getSymbol("AndKeyword");
		public static StringAtom AnonymousClassPrefix => _atom_AnonymousClass;
		public static CharacterAtom CharE => _characteratom4;
		public static CharacterAtom CharG => _characteratom1;
		public static CharacterAtom CharI => _characteratom5;
		public static CharacterAtom CharS => _characteratom2;
		public static CharacterAtom CharT => _characteratom3;
		/// <summary>The name anonymous-name keeps when the anonymous class's translation gives no
		/// (epair params name): the empty name (thin evidence: the module's atom list holds "" and reads
		/// it nowhere); m21076 is the same default in the $new rule.</summary>
		public static StringAtom DefaultAnonymousName => _atom_empty;
		public static StringAtom GetPropertyType => _atom_get;
		public static SymbolAtom IdPatternValue = SymbolTable.getSymbol("IdPatternValue");
		public static SymbolAtom IdReplacementValue = SymbolTable.getSymbol("IdReplacementValue");
		public static SymbolAtom InitialValue = SymbolTable.getSymbol("InitialValue");
		public static StringAtom IsPropertyType => _atom_is;
		public static SymbolAtom NoFunctorResult = SymbolTable.getSymbol("NoFunctorResult");
		public static SymbolAtom ParamsCountValue = SymbolTable.getSymbol("ParamsCountValue");
		public static SymbolAtom Separator = SymbolTable.getSymbol("Separator");
		public static StringAtom SetPropertyType => _atom_set;
		public static SymbolAtom SuccessAtom = SymbolTable.getSymbol("SuccessAtom");
		public static SymbolAtom TerminalMarker = SymbolTable.getSymbol("TerminalMarker");
		/// <summary>The $new rule's anonymous class name prefix, as the $new-dot rule's same line
		/// (TypeDefinition) gives it: AnonymousClassPrefix.</summary>
		public static StringAtom m20866 => _atom_AnonymousClass;
		public static StringAtom m21076 => DefaultAnonymousName;
		public static SymbolAtom m21100 = SymbolTable.getSymbol("m21100");
		public static SymbolAtom m21104 = SymbolTable.getSymbol("m21104");
		public static SymbolAtom m21264 = SymbolTable.getSymbol("m21264");
		public static SymbolAtom z120885 = SymbolTable.getSymbol("z120885");
		public static SymbolAtom z121049 = SymbolTable.getSymbol("z121049");
		public static SymbolAtom z121055 = SymbolTable.getSymbol("z121055");
		public static SymbolAtom z121079 = SymbolTable.getSymbol("z121079");
		public static SymbolAtom z121081 = SymbolTable.getSymbol("z121081");
		public static SymbolAtom z121159 = SymbolTable.getSymbol("z121159");
	}
}
