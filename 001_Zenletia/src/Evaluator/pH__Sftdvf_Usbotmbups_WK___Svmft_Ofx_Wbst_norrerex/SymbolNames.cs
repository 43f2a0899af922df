/*
 * Symbol atoms used by the renaming code, kept as static fields. Each one is obtained from
 * SymbolTable.getSymbol by its text when the class is first initialized. Other code refers to
 * these fields instead of spelling the names again. RenamingBootstrapper uses several of them as
 * the names it binds in the environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex
{
	/// <summary>
	/// The fields are public, static and writable, so reassigning one changes the symbol that every
	/// user of this class sees.
	/// </summary>
	public class SymbolNames
	{
		/// <summary>
		/// The bootstrapper binds both starred counter names to bags, each created by applying the
		/// value bound to BagSymbol.
		/// </summary>
		public static SymbolAtom NewVarCountersLocalSymbol = SymbolTable.getSymbol("*new-var-counters-local*");
		public static SymbolAtom NewVarCountersDeclsSymbol = SymbolTable.getSymbol("*new-var-counters-decls*");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom NewNumberSymbol = SymbolTable.getSymbol("new-number");
		public static SymbolAtom InsideFunctionSymbol = SymbolTable.getSymbol("*inside-function*");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// The text here is s1 and s2, not the field names, so search for the quoted strings when
		/// tracing uses.
		/// </summary>
		public static SymbolAtom Segment1Symbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom OldNumberSymbol = SymbolTable.getSymbol("old-number");
		public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("string");
		/// <summary>
		/// string-&gt;number and number-&gt;string are separate symbols. The field names spell the
		/// arrow as To.
		/// </summary>
		public static SymbolAtom StringToNumberSymbol = SymbolTable.getSymbol("string->number");
		/// <summary>
		/// The bootstrapper binds get-new-var2 twice, first to relational closure 3 and then to
		/// rule closure 0.
		/// </summary>
		public static SymbolAtom GetNewVar2Symbol = SymbolTable.getSymbol("get-new-var2");
		public static SymbolAtom NewNameSymbol = SymbolTable.getSymbol("new-name");
		public static SymbolAtom NumberToStringSymbol = SymbolTable.getSymbol("number->string");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		/// <summary>
		/// The three st+ names keep that prefix in their text, but the field names drop it.
		/// </summary>
		public static SymbolAtom AddNewVarSymbol = SymbolTable.getSymbol("st+add-new-var");
		/// <summary>
		/// The dollar sign is part of the symbol text here, though the field names leave it out.
		/// </summary>
		public static SymbolAtom VoidSymbol = SymbolTable.getSymbol("$void");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("$id");
		public static SymbolAtom GetVarHandleSymbol = SymbolTable.getSymbol("st+get-var-handle");
		public static SymbolAtom NumberSymbol = SymbolTable.getSymbol("number");
		/// <summary>
		/// The bootstrapper binds this name to rule closure 3.
		/// </summary>
		public static SymbolAtom NewClassNameSymbol = SymbolTable.getSymbol("new-class-name");
		public static SymbolAtom SequenceClassSymbol = SymbolTable.getSymbol("sequence-class");
		public static SymbolAtom GetAmbiguousHandleSymbol = SymbolTable.getSymbol("st+get-ambiguous-handle");
		public static SymbolAtom LabelSymbol = SymbolTable.getSymbol("label");
		public static SymbolAtom PutHashSymbol = SymbolTable.getSymbol("puthash");
		/// <summary>
		/// This symbol must already be bound in the environment before the bootstrapper runs,
		/// because its value is applied to build both counters.
		/// </summary>
		public static SymbolAtom BagSymbol = SymbolTable.getSymbol("bag");
		/// <summary>
		/// The bootstrapper binds this name three times in a row, to relational closures 0, 1 and
		/// 2.
		/// </summary>
		public static SymbolAtom UpdateNewVarSymbol = SymbolTable.getSymbol("update-new-var");
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom ContentSymbol = SymbolTable.getSymbol("content");
		public static SymbolAtom Segment2Symbol = SymbolTable.getSymbol("s2");
		public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
		public static SymbolAtom DigitsSymbol = SymbolTable.getSymbol("digits");
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
		public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom EmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
		/// <summary>
		/// get-new-var and get-completely-new-var are bound to rule closures 1 and 2.
		/// </summary>
		public static SymbolAtom GetNewVarSymbol = SymbolTable.getSymbol("get-new-var");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom GetCompletelyNewVarSymbol = SymbolTable.getSymbol("get-completely-new-var");
		public static SymbolAtom SuggestedNameSymbol = SymbolTable.getSymbol("suggested-name");
		/// <summary>
		/// get-referenced-label, get-label-name and new-label are bound to query closures 0, 1 and
		/// 2, in that order.
		/// </summary>
		public static SymbolAtom GetReferencedLabelSymbol = SymbolTable.getSymbol("get-referenced-label");
		public static SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
		public static SymbolAtom RenamingLabelsSymbol = SymbolTable.getSymbol("*renaming-labels*");
		public static SymbolAtom RepeatedNameSymbol = SymbolTable.getSymbol("repeated-name");
		public static SymbolAtom GetLabelNameSymbol = SymbolTable.getSymbol("get-label-name");
		public static SymbolAtom ResultLabelSymbol = SymbolTable.getSymbol("result-label");
		public static SymbolAtom NewLabelSymbol = SymbolTable.getSymbol("new-label");
		public static SymbolAtom SequenceLabelSymbol = SymbolTable.getSymbol("sequence-label");
		public static SymbolAtom SuggestedLabelSymbol = SymbolTable.getSymbol("suggested-label");
	}
}
