using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// The module's own name list is TypeOperators/m18558.cs. z118615..z118641 are the literals,
	/// in order, of ConditionClosure's operator-head test: the %-operators of the precedence
	/// rules' JoinClosure2 list with %+ (z118615, also the $+ trans head) first. A type
	/// constructor's tag is the $-form of the %-tag its trans builds: SingletonRelation m19148
	/// $> (%>), ReversePairRelation m19164 $== (%==), PairRelation z119187 $!= (%!=), each with
	/// the calc-type store ($boolean); their trans takes the one language of the name list,
	/// csharp (m18678), and sends -> (m18586, z119161) to both operands. The three rules of the
	/// same shape just before $> (labels 2088, 2090, 2092: CollectConstructor here, Backward and
	/// ForwardConstructor in Evaluator/Operators, holders in TypeOperators.Symbols) are $<, $<=
	/// and $>= (CollectTypeSymbol, BackwardSymbol, ForwardSymbol), their store NewListSymbol
	/// $boolean; the code does not tell which of the three is which, only that each tag goes with
	/// the %-tag its trans builds. z118815 %cast: given a translated type and an expression, as the
	/// shift rules give it (%integer) and the translated count and $!= the right operand's type.
	/// $+ (ConditionClosure): z118571 get-type (each operand's type, as the other modules call
	/// (get-type x); -> of it translates a type in ResolveClosure), z118577 equal? (a two-argument
	/// test feeding the if-labels), z118587 force-type (given a type and an operand, as the
	/// translation rules' force-type binds x and expression), m18588 $id (applied to
	/// "java.lang.String" it builds ($id "java.lang.String"), what get-type gives a string and
	/// *string-type* holds), m18578 get-complete-name (the message sent to a type, its answer
	/// compared with "java.lang.String" in calc-type, as the class rules send it to a parent) and
	/// m18574 *string-type* (calc-type's answer when an operand is a string).
	/// The other rules, in label order, each registered by the loader's slot of the same place
	/// (ScriptModule.cs) under the $-form of the %-tag its trans builds, and built (its base) on
	/// the same tag where its own field says nothing else: $+ and its unary form (slots 1-2,
	/// BaseTypeSymbol; VarsType's TypeIdSymbol, its trans OuterSymbol %+ of InnerSymbol ->), $-
	/// and its unary form (slots 3-4, PairTypeSymbol; KindSymbol; UnionSymbol %- of ExpandSymbol
	/// ->; the unary form's calc-type asks (get-type x) (ResolveSymbol) and, of a number
	/// (SelectSymbol number?), the type of (- x TypeConstant) (CombineSymbol), the name list's
	/// otherwise unread get-type, number? and -), then three rules of $-'s shape (Reference, Object, ListConstructor: z118763, z118781,
	/// z118799 building m18760, m18778, m18796) taken as $*, $/, $% in the name list's and Java's
	/// order - nothing in the files tells the three apart -, then the shifts, told apart by what
	/// they build: $>> (m18822, %>>), $<< (m18840, %<<), $>>> (m18860: (%call (%dot (%id
	/// (get-support-classname)) "URShift") (%param l r)) after (add-support supp-urshift), the
	/// name list's supp-urshift/URShiftName; m18600 m18602 z118603 m18604 z118607 m18856
	/// z118855). A shift count is translated by (%cast (%integer) count) (m18816) when
	/// (>= (get-handle count-type) long) (z118817 m18818 z118819), else by ($generated-cast
	/// ($integer) count) (m18814, m18698): the translation rules' type-exp? makes the same call,
	/// (> (handle type) integer), against the program's primitive codes (JLCA/Definitions/
	/// BootstrapFile.cs: byte 1 ... integer 3, long 4 ... char 8), and >=, get-handle and long
	/// are the name list's otherwise unread names of those kinds. calc-type of $>>> is ($integer). Slots 11-13
	/// are TypeOperators.cs' $and, $or, $! (ClauseSymbol, ClauseConstructorSymbol,
	/// FunctionSymbol), 14-18 $bit-and, $equal-bit-and, $bit-or, $equal-bit-or, $bit-xor
	/// (RecordTypeSymbol, TypeVariableSymbol, RestSymbol, TypeTag, RecordConstructorSymbol),
	/// 19-20 $equal-bit-xor and $bit-not (VariantSymbol, VariantFormSymbol; SingleConstructor's
	/// SingleTypeSymbol; WrapSymbol %bit-not of UnwrapSymbol ->; its calc-type the operand's type,
	/// UnitSymbol get-type, as VarsType's calc-type asks it of its one operand). $bit-xor's trans
	/// (FormClosure) is $bit-and's and $bit-or's: BuildSymbol %bit-xor of each operand, which
	/// is -> (ResultSymbol) when its type (EvalSymbol get-type, as VarsType's calc-type asks it)
	/// is EmptyFunctorSymbol and (force-type type operand) (ConsSymbol) otherwise; its
	/// calc-type builds (epair type *target-language*) (AssignSymbol, TargetSymbol) and matches
	/// it by its head, as the translation rules' type-exp? builds and matches (epair t1 t2).
	/// </summary>
	public partial class Symbols
	{
		public static SymbolAtom AliasSymbol = SymbolTable.getSymbol("AliasSymbol");
		public static SymbolAtom ApplySymbol = SymbolTable.getSymbol("calc-type");
		public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("ArgumentSymbol");
		public static SymbolAtom AssertSymbol = SymbolTable.getSymbol("$>>>");
		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom BackwardSymbol = SymbolTable.getSymbol("$<=");
		public static SymbolAtom BaseTypeSymbol = SymbolTable.getSymbol("$+");
		public static SymbolAtom BuildSymbol = SymbolTable.getSymbol("%bit-xor");
		public static SymbolAtom ClauseConstructorSymbol = SymbolTable.getSymbol("$or");
		public static SymbolAtom ClauseSymbol = SymbolTable.getSymbol("$and");
		public static SymbolAtom ClosureSymbol = SymbolTable.getSymbol("trans");
		public static SymbolAtom CollectTypeSymbol = SymbolTable.getSymbol("$<");
		public static SymbolAtom CombineSymbol = SymbolTable.getSymbol("-");
		public static SymbolAtom ConsSymbol = SymbolTable.getSymbol("force-type");
		public static SymbolAtom ConstructorNameSymbol = SymbolTable.getSymbol("constructor-name");
		public static SymbolAtom CoreSymbol = SymbolTable.getSymbol("get-exp-type");
		public static SymbolAtom DefaultSymbol = SymbolTable.getSymbol("DefaultSymbol");
		public static SymbolAtom EmptyFunctorSymbol = SymbolTable.getSymbol("$boolean");
		public static SymbolAtom EmptyMarkSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("get-type");
		public static SymbolAtom ExpandSymbol = SymbolTable.getSymbol("->");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom FirstSymbol = SymbolTable.getSymbol("left-side");
		public static SymbolAtom FlatMapSymbol = SymbolTable.getSymbol("null?");
		public static SymbolAtom ForwardSymbol = SymbolTable.getSymbol("$>=");
		public static SymbolAtom FunctionSymbol = SymbolTable.getSymbol("$!");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom HeadSymbol = SymbolTable.getSymbol("tl");
		public static SymbolAtom InnerSymbol = SymbolTable.getSymbol("->");
		public static SymbolAtom KeySymbol = SymbolTable.getSymbol("key");
		public static SymbolAtom KeywordSymbol = SymbolTable.getSymbol("keyword");
		public static SymbolAtom ListSymbol = SymbolTable.getSymbol("type");
		public static SymbolAtom MapSymbol = SymbolTable.getSymbol("try-to-contract-op");
		public static SymbolAtom MatchedSymbol = SymbolTable.getSymbol("MatchedSymbol");
		public static SymbolAtom NewListSymbol = SymbolTable.getSymbol("$boolean");
		public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol("$/");
		public static SymbolAtom OuterSymbol = SymbolTable.getSymbol("%+");
		public static SymbolAtom PairRelationSymbol = SymbolTable.getSymbol("$!=");
		public static SymbolAtom PairSymbol = SymbolTable.getSymbol("type-exp?");
		public static SymbolAtom PairTypeSymbol = SymbolTable.getSymbol("$-");
		public static SymbolAtom ProductSymbol = SymbolTable.getSymbol("self");
		public static SymbolAtom QuerySymbol = SymbolTable.getSymbol("$<<");
		public static SymbolAtom RecordConstructorSymbol = SymbolTable.getSymbol("$bit-xor");
		public static SymbolAtom RecordTypeSymbol = SymbolTable.getSymbol("$bit-and");
		public static SymbolAtom ReferenceSymbol = SymbolTable.getSymbol("$*");
		public static SymbolAtom ResolveSymbol = SymbolTable.getSymbol("get-type");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("$bit-or");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("->");
		public static SymbolAtom ReversePairSymbol = SymbolTable.getSymbol("$==");
		public static SymbolAtom RuleSymbol = SymbolTable.getSymbol("$>>");
		public static SymbolAtom SelectSymbol = SymbolTable.getSymbol("number?");
		public static SymbolAtom SingleFunctorSymbol = SymbolTable.getSymbol("SingleFunctorSymbol");
		public static SymbolAtom SingleTypeSymbol = SymbolTable.getSymbol("$bit-not");
		public static SymbolAtom SingletonSymbol = SymbolTable.getSymbol("$>");
		public static SymbolAtom TailSymbol = SymbolTable.getSymbol("right-side");
		public static SymbolAtom TargetSymbol = SymbolTable.getSymbol("*target-language*");
		public static SymbolAtom TypeIdSymbol = SymbolTable.getSymbol("$+");
		public static SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("vj-expression");
		public static SymbolAtom TypeTag = SymbolTable.getSymbol("$equal-bit-or");
		public static SymbolAtom TypeVariableSymbol = SymbolTable.getSymbol("$equal-bit-and");
		public static SymbolAtom TypesSymbol = SymbolTable.getSymbol("TypesSymbol");
		public static SymbolAtom UnionSymbol = SymbolTable.getSymbol("%-");
		public static SymbolAtom UnitSymbol = SymbolTable.getSymbol("get-type");
		public static SymbolAtom UnwrapSymbol = SymbolTable.getSymbol("->");
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static SymbolAtom VariantFormSymbol = SymbolTable.getSymbol("$bit-not");
		public static SymbolAtom VariantSymbol = SymbolTable.getSymbol("$equal-bit-xor");
		public static SymbolAtom WrapSymbol = SymbolTable.getSymbol("%bit-not");
		public static SymbolAtom WrapperFunctorSymbol = SymbolTable.getSymbol("WrapperFunctorSymbol");
		public static SymbolAtom ZipSymbol = SymbolTable.getSymbol("$=");
		public static SymbolAtom m18570 = SymbolTable.getSymbol("m18570");
		public static SymbolAtom m18572 = SymbolTable.getSymbol("m18572");
		public static SymbolAtom m18574 = SymbolTable.getSymbol("*string-type*");
		public static SymbolAtom m18578 = SymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom m18584 = SymbolTable.getSymbol("m18584");
		public static SymbolAtom m18586 = SymbolTable.getSymbol("->");
		public static SymbolAtom m18588 = SymbolTable.getSymbol("$id");
		public static SymbolAtom m18590 = SymbolTable.getSymbol("m18590");
		public static SymbolAtom m18592 = SymbolTable.getSymbol("m18592");
		public static SymbolAtom m18594 = SymbolTable.getSymbol("m18594");
		public static SymbolAtom m18600 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom m18602 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m18604 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m18616 = SymbolTable.getSymbol("%-");
		public static SymbolAtom m18618 = SymbolTable.getSymbol("%<<");
		public static SymbolAtom m18620 = SymbolTable.getSymbol("%>=");
		public static SymbolAtom m18622 = SymbolTable.getSymbol("%>");
		public static SymbolAtom m18624 = SymbolTable.getSymbol("%!=");
		public static SymbolAtom m18626 = SymbolTable.getSymbol("%bit-and");
		public static SymbolAtom m18628 = SymbolTable.getSymbol("%bit-or");
		public static SymbolAtom m18630 = SymbolTable.getSymbol("%or");
		public static SymbolAtom m18632 = SymbolTable.getSymbol("%bit-or=");
		public static SymbolAtom m18634 = SymbolTable.getSymbol("%bit-and=");
		public static SymbolAtom m18636 = SymbolTable.getSymbol("%<<=");
		public static SymbolAtom m18638 = SymbolTable.getSymbol("%+=");
		public static SymbolAtom m18640 = SymbolTable.getSymbol("%*=");
		public static SymbolAtom m18672 = SymbolTable.getSymbol("m18672");
		public static SymbolAtom m18678 = SymbolTable.getSymbol("csharp");
		public static SymbolAtom Vb7 = SymbolTable.getSymbol("vb7");
		public static SymbolAtom m18698 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom m18760 = SymbolTable.getSymbol("%*");
		public static SymbolAtom m18778 = SymbolTable.getSymbol("%/");
		public static SymbolAtom m18796 = SymbolTable.getSymbol("%%");
		public static SymbolAtom m18814 = SymbolTable.getSymbol("$generated-cast");
		public static SymbolAtom m18816 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom m18818 = SymbolTable.getSymbol("get-handle");
		public static SymbolAtom m18822 = SymbolTable.getSymbol("$>>");
		public static SymbolAtom m18840 = SymbolTable.getSymbol("$<<");
		public static SymbolAtom m18856 = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom m18860 = SymbolTable.getSymbol("$>>>");
		public static SymbolAtom m18872 = SymbolTable.getSymbol("$boolean");
		public static SymbolAtom m19148 = SymbolTable.getSymbol("$>");
		public static SymbolAtom m19164 = SymbolTable.getSymbol("$==");
		public static SymbolAtom z118571 = SymbolTable.getSymbol("get-type");
		public static SymbolAtom z118577 = SymbolTable.getSymbol("equal?");
		public static SymbolAtom z118583 = SymbolTable.getSymbol("z118583");
		public static SymbolAtom z118585 = SymbolTable.getSymbol("z118585");
		public static SymbolAtom z118587 = SymbolTable.getSymbol("force-type");
		public static SymbolAtom z118589 = SymbolTable.getSymbol("z118589");
		public static SymbolAtom z118591 = SymbolTable.getSymbol("z118591");
		public static SymbolAtom z118593 = SymbolTable.getSymbol("z118593");
		public static SymbolAtom z118601 = SymbolTable.getSymbol("z118601");
		public static SymbolAtom z118603 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z118607 = SymbolTable.getSymbol("%param");
		public static SymbolAtom z118611 = SymbolTable.getSymbol("z118611");
		public static SymbolAtom z118615 = SymbolTable.getSymbol("%+");
		public static SymbolAtom z118617 = SymbolTable.getSymbol("%>>");
		public static SymbolAtom z118619 = SymbolTable.getSymbol("%is");
		public static SymbolAtom z118621 = SymbolTable.getSymbol("%<=");
		public static SymbolAtom z118623 = SymbolTable.getSymbol("%<");
		public static SymbolAtom z118625 = SymbolTable.getSymbol("%==");
		public static SymbolAtom z118627 = SymbolTable.getSymbol("%bit-xor");
		public static SymbolAtom z118629 = SymbolTable.getSymbol("%and");
		public static SymbolAtom z118631 = SymbolTable.getSymbol("%?");
		public static SymbolAtom z118633 = SymbolTable.getSymbol("%bit-xor=");
		public static SymbolAtom z118635 = SymbolTable.getSymbol("%>>=");
		public static SymbolAtom z118637 = SymbolTable.getSymbol("%-=");
		public static SymbolAtom z118639 = SymbolTable.getSymbol("%/=");
		public static SymbolAtom z118641 = SymbolTable.getSymbol("%=");
		public static SymbolAtom z118763 = SymbolTable.getSymbol("$*");
		public static SymbolAtom z118781 = SymbolTable.getSymbol("$/");
		public static SymbolAtom z118799 = SymbolTable.getSymbol("$%");
		public static SymbolAtom z118815 = SymbolTable.getSymbol("%cast");
		public static SymbolAtom z118817 = SymbolTable.getSymbol(">=");
		public static SymbolAtom z118819 = SymbolTable.getSymbol("long");
		public static SymbolAtom z118837 = SymbolTable.getSymbol("z118837");
		public static SymbolAtom z118855 = SymbolTable.getSymbol("supp-urshift");
		public static SymbolAtom z119161 = SymbolTable.getSymbol("->");
		public static SymbolAtom z119187 = SymbolTable.getSymbol("$!=");
		public static SymbolAtom KindSymbol = SymbolTable.getSymbol("$-");
	}
}
