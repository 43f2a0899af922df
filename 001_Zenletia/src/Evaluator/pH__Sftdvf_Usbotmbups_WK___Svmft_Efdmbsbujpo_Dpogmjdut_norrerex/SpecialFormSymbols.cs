/*
 * Holds the symbols that the evaluator and SequenceForm compare and bind against. Each one is
 * obtained by name from SymbolTable in a static field initializer, which runs before the class's
 * fields are first used. The fields are public, static and not readonly, so code that reassigns
 * one changes what every later comparison against it sees.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Efdmbsbujpo_Dpogmjdut_norrerex
{
	public class SpecialFormSymbols
	{
		/* ---- Symbol Tables ------------------------- */
		public static SymbolAtom IfSymbol = SymbolTable.getSymbol("%if");
		public static SymbolAtom SetBadParameterNameSymbol = SymbolTable.getSymbol("set-bad-parameter-name");
		public static SymbolAtom FixContainerPaintEnvSymbol = SymbolTable.getSymbol("*fix-super-java-awt-container-paint-call-parameter-env*");
		public static SymbolAtom WhileSymbol = SymbolTable.getSymbol("%while");
		/// <summary>
		/// Two distinct texts are kept: $dot here and %dot in DotFormSymbol.
		/// </summary>
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol("$dot");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// %seq is the first head SequenceForm tests, before the other seven.
		/// </summary>
		public static SymbolAtom SeqSymbol = SymbolTable.getSymbol("%seq");
		/// <summary>
		/// The C# name differs from its text: this field holds the symbol x.
		/// </summary>
		public static SymbolAtom VariableSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom RenameVarEnvSymbol = SymbolTable.getSymbol("*rename-var-env*");
		public static SymbolAtom TheNewNameSymbol = SymbolTable.getSymbol("the-new-name");
		public static SymbolAtom SearchDeclEnvSymbol = SymbolTable.getSymbol("*search-decl-env*");
		public static SymbolAtom SearchedDeclFoundSymbol = SymbolTable.getSymbol("searched-decl-found?");
		public static SymbolAtom SearchedDeclNameSymbol = SymbolTable.getSymbol("searched-decl-name");
		public static SymbolAtom QualifyVarRefEnvSymbol = SymbolTable.getSymbol("*qualify-var-ref-env*");
		public static SymbolAtom TargetLanguageSymbol = SymbolTable.getSymbol("target-language");
		public static SymbolAtom TheTargetLanguageSymbol = SymbolTable.getSymbol("the-target-language");
		public static SymbolAtom TheNameSymbol = SymbolTable.getSymbol("the-name");
		public static SymbolAtom SearchVarRefEnvSymbol = SymbolTable.getSymbol("*search-var-ref-env*");
		public static SymbolAtom SearchedVarRefFoundSymbol = SymbolTable.getSymbol("searched-var-ref-found?");
		public static SymbolAtom SearchDeclAndRefEnvSymbol = SymbolTable.getSymbol("*search-decl-and-ref-env*");
		public static SymbolAtom InitQuerySymbol = SymbolTable.getSymbol("init?");
		public static SymbolAtom IsUsedSymbol = SymbolTable.getSymbol("is-used?");
		public static SymbolAtom FoundVarNameSymbol = SymbolTable.getSymbol("found-var-name");
		public static SymbolAtom NewCodeSymbol = SymbolTable.getSymbol("new-code");
		public static SymbolAtom IsUsedFunctionSymbol = SymbolTable.getSymbol("is-used-function");
		public static SymbolAtom BadParameterNameToSearchSymbol = SymbolTable.getSymbol("bad-parameter-name-to-search");
		public static SymbolAtom InitSymbol = SymbolTable.getSymbol("init");
		public static SymbolAtom FieldsDeclSymbol = SymbolTable.getSymbol("%fields-decl");
		/// <summary>
		/// SequenceForm binds this symbol in each result frame to a SegmentAtom holding the tail
		/// after the head, so code that reads a match looks the tail up under rest.
		/// </summary>
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom SetInfoSymbol = SymbolTable.getSymbol("set-info");
		/// <summary>
		/// %synchronized is the last head tested in SequenceForm's chain, reached through label 0
		/// of its call method.
		/// </summary>
		public static SymbolAtom SynchronizedSymbol = SymbolTable.getSymbol("%synchronized");
		public static SymbolAtom OldNameSymbol = SymbolTable.getSymbol("old-name");
		public static SymbolAtom DoSymbol = SymbolTable.getSymbol("%do");
		public static SymbolAtom TheOldNameSymbol = SymbolTable.getSymbol("the-old-name");
		public static SymbolAtom FieldDeclSymbol = SymbolTable.getSymbol("%field-decl");
		public static SymbolAtom FoundSymbol = SymbolTable.getSymbol("found?");
		public static SymbolAtom SearchedNameSymbol = SymbolTable.getSymbol("searched-name");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
		public static SymbolAtom DotFormSymbol = SymbolTable.getSymbol("%dot");
		public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
		public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
		public static SymbolAtom ForSymbol = SymbolTable.getSymbol("%for");
		public static SymbolAtom ANameSymbol = SymbolTable.getSymbol("a-name");
		public static SymbolAtom TrySymbol = SymbolTable.getSymbol("%try");
		public static SymbolAtom StringEqualsSymbol = SymbolTable.getSymbol("string=?");
		public static SymbolAtom NewNameSymbol = SymbolTable.getSymbol("new-name");
		/// <summary>
		/// SequenceForm uses this symbol both as its type and as the name it defines itself under
		/// in the environment given to its constructor, so changing it changes how that form is
		/// found.
		/// </summary>
		public static SymbolAtom NetBlockContainerSymbol = SymbolTable.getSymbol("net-block-container");
		public static SymbolAtom SwitchSymbol = SymbolTable.getSymbol("%switch");
		public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
		public static SymbolAtom Vb7Symbol = SymbolTable.getSymbol("vb7");
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		/// <summary>
		/// SequenceForm compares heads against none of %fields-decl, %param, %field-decl, %id,
		/// %dot, %call or $this; of all these symbols, it uses only the eight heads, rest and
		/// net-block-container.
		/// </summary>
		public static SymbolAtom ThisSymbol = SymbolTable.getSymbol("$this");
	}
}
