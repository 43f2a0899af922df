/*
 * Turns strings into the symbol atoms this module's closures look up in the environment or compare
 * against, with one static field per symbol, each made by SymbolTable.getSymbol when Symbols is
 * first used. Most fields are spelled like their own names. A few fields share a spelling with
 * another field: the descriptive aliases, and the three spelled callxoperator. Code can therefore
 * reach one spelling under either name. ClosureDispatchAtom.m44136 reads its pattern bindings
 * through these fields, and Installer binds its type constructor under one of them.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Symbols of this module. A field's meaning is its string. True and AllSolutions are the
	/// symbol a caller passes as exp when it asks for every solution (callxoperator). ResultBuilder,
	/// ConstantWrapper, LeadingExpressions and ResultBase spell the symbol that the same rewrite uses
	/// under its generated name elsewhere in this module.
	/// </summary>
	public partial class Symbols
	{
		/// <summary>
		/// From here down to Tail, each field's string is the field's own name, so a rule that
		/// writes the symbol and C# code that uses the field name the same spelling.
		/// </summary>
		public static SymbolAtom Accumulator = SymbolTable.getSymbol("Accumulator");
		public static SymbolAtom AllSolutionsFunction = SymbolTable.getSymbol("AllSolutionsFunction");
		public static SymbolAtom AlternativesFunction = SymbolTable.getSymbol("AlternativesFunction");
		public static SymbolAtom ConjunctionsFunction = SymbolTable.getSymbol("ConjunctionsFunction");
		public static SymbolAtom RecursiveFunction = SymbolTable.getSymbol("RecursiveFunction");
		public static SymbolAtom Tail = SymbolTable.getSymbol("Tail");
		/// <summary>
		/// Spelled callxoperator, like True and z143575 below, so a test of exp against any of the
		/// three compares against the same spelling.
		/// </summary>
		public static SymbolAtom AllSolutions = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom AlternativeArguments = SymbolTable.getSymbol("AlternativeArguments");
		public static SymbolAtom Before = SymbolTable.getSymbol("Before");
		public static SymbolAtom CollectRule = SymbolTable.getSymbol("CollectRule");
		/// <summary>
		/// Spelled z144169, the same string as the field z144169 further down; ConstantWrapper is a
		/// second field name for that spelling.
		/// </summary>
		public static SymbolAtom ConstantWrapper = SymbolTable.getSymbol("z144169");
		public static SymbolAtom Executing = SymbolTable.getSymbol("Executing");
		public static SymbolAtom Fexpressions = SymbolTable.getSymbol("Fexpressions");
		public static SymbolAtom Functor = SymbolTable.getSymbol("Functor");
		public static SymbolAtom FunctorArguments = SymbolTable.getSymbol("FunctorArguments");
		public static SymbolAtom GoalProcedure = SymbolTable.getSymbol("GoalProcedure");
		/// <summary>
		/// Spelled z144155, the same string as the field z144155 below.
		/// </summary>
		public static SymbolAtom LeadingExpressions = SymbolTable.getSymbol("z144155");
		public static SymbolAtom PairHead = SymbolTable.getSymbol("PairHead");
		public static SymbolAtom PairProcedure = SymbolTable.getSymbol("PairProcedure");
		public static SymbolAtom Prefix = SymbolTable.getSymbol("Prefix");
		public static SymbolAtom ProjectRule = SymbolTable.getSymbol("ProjectRule");
		public static SymbolAtom QueryProcedure = SymbolTable.getSymbol("QueryProcedure");
		/// <summary>
		/// The spelling is lowercase rest, which differs in case from the field name; Result on the
		/// next line is likewise spelled result.
		/// </summary>
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		/// <summary>
		/// Spelled z143557, like the field z143557; ResultBuilder, next, does the same for m43850.
		/// </summary>
		public static SymbolAtom ResultBase = SymbolTable.getSymbol("z143557");
		public static SymbolAtom ResultBuilder = SymbolTable.getSymbol("m43850");
		public static SymbolAtom RunRule = SymbolTable.getSymbol("RunRule");
		public static SymbolAtom SelectRule = SymbolTable.getSymbol("SelectRule");
		public static SymbolAtom SequenceArgumentPrefix = SymbolTable.getSymbol("SequenceArgumentPrefix");
		public static SymbolAtom SequenceArguments = SymbolTable.getSymbol("SequenceArguments");
		public static SymbolAtom SequenceFunctor = SymbolTable.getSymbol("SequenceFunctor");
		public static SymbolAtom SequencePrefix = SymbolTable.getSymbol("SequencePrefix");
		public static SymbolAtom TailArguments = SymbolTable.getSymbol("TailArguments");
		public static SymbolAtom TailCheckFunctor = SymbolTable.getSymbol("TailCheckFunctor");
		public static SymbolAtom TailFunctor = SymbolTable.getSymbol("TailFunctor");
		public static SymbolAtom TailPrefix = SymbolTable.getSymbol("TailPrefix");
		public static SymbolAtom TripleProcedure = SymbolTable.getSymbol("TripleProcedure");
		/// <summary>
		/// The third field spelled callxoperator, beside AllSolutions and z143575.
		/// </summary>
		public static SymbolAtom True = SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// From here on, the generated names carry their own spelling; the exceptions are m43812
		/// below and z143575, which is spelled callxoperator.
		/// </summary>
		public static SymbolAtom m43552 = SymbolTable.getSymbol("m43552");
		/// <summary>
		/// In m44136 the value bound to m43556 comes first inside the m44224 form, ahead of z144225
		/// and the m44226 part.
		/// </summary>
		public static SymbolAtom m43556 = SymbolTable.getSymbol("m43556");
		public static SymbolAtom m43558 = SymbolTable.getSymbol("m43558");
		public static SymbolAtom m43576 = SymbolTable.getSymbol("m43576");
		public static SymbolAtom m43610 = SymbolTable.getSymbol("m43610");
		public static SymbolAtom m43646 = SymbolTable.getSymbol("m43646");
		public static SymbolAtom m43680 = SymbolTable.getSymbol("m43680");
		public static SymbolAtom m43716 = SymbolTable.getSymbol("m43716");
		public static SymbolAtom m43750 = SymbolTable.getSymbol("m43750");
		public static SymbolAtom m43786 = SymbolTable.getSymbol("m43786");
		public static SymbolAtom m43806 = SymbolTable.getSymbol("m43806");
		/// <summary>
		/// The environment BuildGlobalFrame makes, the only one this module defines: translate-files
		/// evaluates each translated tree in *embedded-comments-environment*, which nothing else binds.
		/// </summary>
		public static SymbolAtom m43812 = SymbolTable.getSymbol("*embedded-comments-environment*");
		public static SymbolAtom m43814 = SymbolTable.getSymbol("m43814");
		/// <summary>
		/// m44136 applies the value bound here to z144227 followed by m44228, and conses the result
		/// onto the z144229 list.
		/// </summary>
		public static SymbolAtom m43816 = SymbolTable.getSymbol("m43816");
		public static SymbolAtom m43818 = SymbolTable.getSymbol("m43818");
		public static SymbolAtom m43820 = SymbolTable.getSymbol("m43820");
		/// <summary>
		/// Installer's constructor takes this symbol as its type and defines itself under it, so a
		/// lookup of m43824 finds an Installer whose smatch answers the empty stream.
		/// </summary>
		public static SymbolAtom m43824 = SymbolTable.getSymbol("m43824");
		public static SymbolAtom m43828 = SymbolTable.getSymbol("m43828");
		public static SymbolAtom m43836 = SymbolTable.getSymbol("m43836");
		public static SymbolAtom m43840 = SymbolTable.getSymbol("m43840");
		public static SymbolAtom m43846 = SymbolTable.getSymbol("m43846");
		/// <summary>
		/// Same spelling as ResultBuilder above.
		/// </summary>
		public static SymbolAtom m43850 = SymbolTable.getSymbol("m43850");
		public static SymbolAtom m43856 = SymbolTable.getSymbol("m43856");
		public static SymbolAtom m43858 = SymbolTable.getSymbol("m43858");
		public static SymbolAtom m43862 = SymbolTable.getSymbol("m43862");
		public static SymbolAtom m43898 = SymbolTable.getSymbol("m43898");
		public static SymbolAtom m43900 = SymbolTable.getSymbol("m43900");
		public static SymbolAtom m43920 = SymbolTable.getSymbol("m43920");
		public static SymbolAtom m43934 = SymbolTable.getSymbol("m43934");
		public static SymbolAtom m43942 = SymbolTable.getSymbol("m43942");
		public static SymbolAtom m43944 = SymbolTable.getSymbol("m43944");
		public static SymbolAtom m43968 = SymbolTable.getSymbol("m43968");
		public static SymbolAtom m43974 = SymbolTable.getSymbol("m43974");
		public static SymbolAtom m43978 = SymbolTable.getSymbol("m43978");
		public static SymbolAtom m44018 = SymbolTable.getSymbol("m44018");
		public static SymbolAtom m44020 = SymbolTable.getSymbol("m44020");
		public static SymbolAtom m44022 = SymbolTable.getSymbol("m44022");
		public static SymbolAtom m44060 = SymbolTable.getSymbol("m44060");
		public static SymbolAtom m44082 = SymbolTable.getSymbol("m44082");
		public static SymbolAtom m44114 = SymbolTable.getSymbol("m44114");
		public static SymbolAtom m44116 = SymbolTable.getSymbol("m44116");
		public static SymbolAtom m44142 = SymbolTable.getSymbol("m44142");
		public static SymbolAtom m44160 = SymbolTable.getSymbol("m44160");
		/// <summary>
		/// m44136 applies the value bound here to the m43556 / z144225 / m44226 list, and conses
		/// the result onto the m44230 tail.
		/// </summary>
		public static SymbolAtom m44224 = SymbolTable.getSymbol("m44224");
		/// <summary>
		/// Applied in m44136 to the m43816 result followed by z144229; the outcome is wrapped as a
		/// one-element list before z144225 is appended in front of it.
		/// </summary>
		public static SymbolAtom m44226 = SymbolTable.getSymbol("m44226");
		/// <summary>
		/// Appended after z144227 to form the argument that m43816 is applied to in m44136.
		/// </summary>
		public static SymbolAtom m44228 = SymbolTable.getSymbol("m44228");
		/// <summary>
		/// The tail that follows the rebuilt m44224 form in m44136's expansion.
		/// </summary>
		public static SymbolAtom m44230 = SymbolTable.getSymbol("m44230");
		public static SymbolAtom m44250 = SymbolTable.getSymbol("m44250");
		public static SymbolAtom m44302 = SymbolTable.getSymbol("m44302");
		public static SymbolAtom m44382 = SymbolTable.getSymbol("m44382");
		public static SymbolAtom m44544 = SymbolTable.getSymbol("m44544");
		public static SymbolAtom m44592 = SymbolTable.getSymbol("m44592");
		public static SymbolAtom m44794 = SymbolTable.getSymbol("m44794");
		public static SymbolAtom m44796 = SymbolTable.getSymbol("m44796");
		public static SymbolAtom m44946 = SymbolTable.getSymbol("m44946");
		public static SymbolAtom m45078 = SymbolTable.getSymbol("m45078");
		/// <summary>
		/// The z-prefixed fields are spelled as their own names, except z143575.
		/// </summary>
		public static SymbolAtom z143555 = SymbolTable.getSymbol("z143555");
		/// <summary>
		/// Same spelling as ResultBase.
		/// </summary>
		public static SymbolAtom z143557 = SymbolTable.getSymbol("z143557");
		public static SymbolAtom z143559 = SymbolTable.getSymbol("z143559");
		/// <summary>
		/// Spelled callxoperator rather than its field name, like AllSolutions and True.
		/// </summary>
		public static SymbolAtom z143575 = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom z143593 = SymbolTable.getSymbol("z143593");
		public static SymbolAtom z143629 = SymbolTable.getSymbol("z143629");
		public static SymbolAtom z143663 = SymbolTable.getSymbol("z143663");
		public static SymbolAtom z143699 = SymbolTable.getSymbol("z143699");
		public static SymbolAtom z143733 = SymbolTable.getSymbol("z143733");
		public static SymbolAtom z143769 = SymbolTable.getSymbol("z143769");
		public static SymbolAtom z143817 = SymbolTable.getSymbol("z143817");
		public static SymbolAtom z143819 = SymbolTable.getSymbol("z143819");
		public static SymbolAtom z143837 = SymbolTable.getSymbol("z143837");
		public static SymbolAtom z143843 = SymbolTable.getSymbol("z143843");
		public static SymbolAtom z143849 = SymbolTable.getSymbol("z143849");
		public static SymbolAtom z143855 = SymbolTable.getSymbol("z143855");
		public static SymbolAtom z143859 = SymbolTable.getSymbol("z143859");
		public static SymbolAtom z143879 = SymbolTable.getSymbol("z143879");
		public static SymbolAtom z143887 = SymbolTable.getSymbol("z143887");
		public static SymbolAtom z143889 = SymbolTable.getSymbol("z143889");
		public static SymbolAtom z143893 = SymbolTable.getSymbol("z143893");
		public static SymbolAtom z143931 = SymbolTable.getSymbol("z143931");
		public static SymbolAtom z143933 = SymbolTable.getSymbol("z143933");
		public static SymbolAtom z143935 = SymbolTable.getSymbol("z143935");
		public static SymbolAtom z143961 = SymbolTable.getSymbol("z143961");
		public static SymbolAtom z143969 = SymbolTable.getSymbol("z143969");
		public static SymbolAtom z143973 = SymbolTable.getSymbol("z143973");
		public static SymbolAtom z143977 = SymbolTable.getSymbol("z143977");
		public static SymbolAtom z143981 = SymbolTable.getSymbol("z143981");
		public static SymbolAtom z143985 = SymbolTable.getSymbol("z143985");
		public static SymbolAtom z144001 = SymbolTable.getSymbol("z144001");
		public static SymbolAtom z144003 = SymbolTable.getSymbol("z144003");
		/// <summary>
		/// m44136 applies the value bound here to m44138's rewrite followed by the rebuilt m44224
		/// form, and answers that result; each step joins its parts with cross and either
		/// appendFunc or consFunc.
		/// </summary>
		public static SymbolAtom z144015 = SymbolTable.getSymbol("z144015");
		public static SymbolAtom z144017 = SymbolTable.getSymbol("z144017");
		public static SymbolAtom z144019 = SymbolTable.getSymbol("z144019");
		public static SymbolAtom z144021 = SymbolTable.getSymbol("z144021");
		public static SymbolAtom z144023 = SymbolTable.getSymbol("z144023");
		public static SymbolAtom z144079 = SymbolTable.getSymbol("z144079");
		public static SymbolAtom z144081 = SymbolTable.getSymbol("z144081");
		public static SymbolAtom z144113 = SymbolTable.getSymbol("z144113");
		public static SymbolAtom z144115 = SymbolTable.getSymbol("z144115");
		public static SymbolAtom z144139 = SymbolTable.getSymbol("z144139");
		public static SymbolAtom z144145 = SymbolTable.getSymbol("z144145");
		/// <summary>
		/// Same spelling as LeadingExpressions.
		/// </summary>
		public static SymbolAtom z144155 = SymbolTable.getSymbol("z144155");
		/// <summary>
		/// Same spelling as ConstantWrapper.
		/// </summary>
		public static SymbolAtom z144169 = SymbolTable.getSymbol("z144169");
		public static SymbolAtom z144175 = SymbolTable.getSymbol("z144175");
		public static SymbolAtom z144199 = SymbolTable.getSymbol("z144199");
		/// <summary>
		/// In m44136 this is appended after m43556 inside the m44224 form, before the one-element
		/// m44226 list.
		/// </summary>
		public static SymbolAtom z144225 = SymbolTable.getSymbol("z144225");
		/// <summary>
		/// Starts the argument that m43816 is applied to in m44136; m44228 follows it.
		/// </summary>
		public static SymbolAtom z144227 = SymbolTable.getSymbol("z144227");
		/// <summary>
		/// In m44136 the m43816 result is consed onto this list.
		/// </summary>
		public static SymbolAtom z144229 = SymbolTable.getSymbol("z144229");
		public static SymbolAtom z144277 = SymbolTable.getSymbol("z144277");
		public static SymbolAtom z144305 = SymbolTable.getSymbol("z144305");
		public static SymbolAtom z144383 = SymbolTable.getSymbol("z144383");
		public static SymbolAtom z144543 = SymbolTable.getSymbol("z144543");
		public static SymbolAtom z144545 = SymbolTable.getSymbol("z144545");
		public static SymbolAtom z144793 = SymbolTable.getSymbol("z144793");
		public static SymbolAtom z144795 = SymbolTable.getSymbol("z144795");
		public static SymbolAtom z144945 = SymbolTable.getSymbol("z144945");
		/// <summary>
		/// Within this part, the initializers run in the order written. C# leaves their order
		/// relative to other partial parts of Symbols unspecified, so no field here can rely on a
		/// field from another part having been built.
		/// </summary>
		public static SymbolAtom z144947 = SymbolTable.getSymbol("z144947");
	}
}
