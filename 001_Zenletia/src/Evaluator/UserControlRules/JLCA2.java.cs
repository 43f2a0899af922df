/*
 * Holds, as public static fields of one class, the SymbolAtom values that SymbolTable.getSymbol
 * returns for a fixed list of names, so callers can reach each symbol through a field instead of
 * passing its name string again. Every field is assigned once, during type initialization, by its
 * own getSymbol call, in the order the fields are declared. The class has no instance state and no
 * behavior beyond an empty constructor. Whatever getSymbol returns for a name, including any
 * sharing or identity between results, is decided by SymbolTable and not here.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.Evaluator.UserControlRules
{
	
	/// <summary>
	/// All members are static, so the class works as a table of named fields. The fields are not
	/// readonly, so any code can reassign one, and the new value is then what every reader of that
	/// field sees.
	/// </summary>
	public class SymbolAtoms
	{
		#region Static members
		/// <summary>
		/// The string passed to getSymbol picks the symbol. The C# field name is only the handle
		/// used in code. Renaming a field leaves the symbol unchanged, but editing the string
		/// changes which symbol the field holds. Several strings, such as "ma1", are much shorter
		/// than their field names.
		/// </summary>
		public static SymbolAtom MarkerSlotOne = SymbolTable.getSymbol("ma1");
		public static SymbolAtom LinkSymbol = SymbolTable.getSymbol("link");
		public static SymbolAtom DescriptionSymbol = SymbolTable.getSymbol("description");
		/// <summary>
		/// Each field makes its own getSymbol call with a literal name. No field is computed from
		/// another, so removing or adding one does not affect the rest.
		/// </summary>
		public static SymbolAtom PropertyGetSymbol = SymbolTable.getSymbol("property-get");
		public static SymbolAtom PropertySetSymbol = SymbolTable.getSymbol("property-set");
		public static SymbolAtom PropertyImpsSymbol = SymbolTable.getSymbol("property-imps");
		public static SymbolAtom PropertyArgsSymbol = SymbolTable.getSymbol("property-args");
		public static SymbolAtom PropertyModsSymbol = SymbolTable.getSymbol("property-mods");
		/// <summary>
		/// "pd2" is declared before "pd1", so it is looked up first during type initialization.
		/// Nothing in this class depends on that order.
		/// </summary>
		public static SymbolAtom PropertyDeclSecond = SymbolTable.getSymbol("pd2");
		public static SymbolAtom PropertyDeclFirst = SymbolTable.getSymbol("pd1");
		public static SymbolAtom FieldNameSymbol = SymbolTable.getSymbol("field-name");
		public static SymbolAtom RefSymbol = SymbolTable.getSymbol("ref");
		public static SymbolAtom CatSymbol = SymbolTable.getSymbol("cat");
		public static SymbolAtom GroupClassAttributesSymbol = SymbolTable.getSymbol("group-class-attributes");
		public static SymbolAtom GroupedAttributesSymbol = SymbolTable.getSymbol("grouped-attributes");
		public static SymbolAtom RestAttributesSymbol = SymbolTable.getSymbol("rest-attributes");
		public static SymbolAtom AttributeSymbol = SymbolTable.getSymbol("attribute");
		public static SymbolAtom PropertyItemsSymbol = SymbolTable.getSymbol("property-items");
		public static SymbolAtom AttributesSymbol = SymbolTable.getSymbol("attributes");
		public static SymbolAtom EmbeddedCommentsSymbol = SymbolTable.getSymbol("embedded-comments");
		public static SymbolAtom ParamDimensionOptSymbol = SymbolTable.getSymbol("param-dimension-opt");
		public static SymbolAtom ParamNameSymbol = SymbolTable.getSymbol("param-name");
		public static SymbolAtom PropNameSymbol = SymbolTable.getSymbol("prop-name");
		public static SymbolAtom ComparePropertyNamesSymbol = SymbolTable.getSymbol("compare-property-names");
		public static SymbolAtom EventNameSymbol = SymbolTable.getSymbol("event-name");
		public static SymbolAtom PropertyTypeClassSymbol = SymbolTable.getSymbol("property-type-class");
		public static SymbolAtom UserControlClassNameSymbol = SymbolTable.getSymbol("user-control-class-name");
		/// <summary>
		/// The "b" names run in descending order, b3 then b2 then b1, and that is the order of
		/// their lookups. Field order is also textual order for the static initializer, so
		/// reordering lines changes only when each getSymbol call runs.
		/// </summary>
		public static SymbolAtom SlotThree = SymbolTable.getSymbol("b3");
		public static SymbolAtom SlotTwo = SymbolTable.getSymbol("b2");
		public static SymbolAtom SlotOne = SymbolTable.getSymbol("b1");
		public static SymbolAtom PropertyInfoNameSymbol = SymbolTable.getSymbol("property-info-name");
		public static SymbolAtom PropertyInfoModifiersSymbol = SymbolTable.getSymbol("property-info-modifiers");
		public static SymbolAtom FieldSlotTwo = SymbolTable.getSymbol("f2");
		public static SymbolAtom EventShortNameSymbol = SymbolTable.getSymbol("ev-name");
		public static SymbolAtom EventAttributesSymbol = SymbolTable.getSymbol("event-attributes");
		public static SymbolAtom ClassAttributesSymbol = SymbolTable.getSymbol("class-attributes");
		public static SymbolAtom ArgSlotTwo = SymbolTable.getSymbol("a2");
		public static SymbolAtom ArgSlotOne = SymbolTable.getSymbol("a1");
		public static SymbolAtom EventInfoNameSymbol = SymbolTable.getSymbol("event-info-name");
		public static SymbolAtom EventInfoModifiersSymbol = SymbolTable.getSymbol("event-info-modifiers");
		public static SymbolAtom EventRemoveSymbol = SymbolTable.getSymbol("event-remove");
		public static SymbolAtom EventImpsSymbol = SymbolTable.getSymbol("event-imps");
		public static SymbolAtom EventArgsSymbol = SymbolTable.getSymbol("event-args");
		public static SymbolAtom EventTypeSymbol = SymbolTable.getSymbol("event-type");
		/// <summary>
		/// Punctuation in a name, such as the trailing question mark here and in "equal?",
		/// "string?" and "string=?", is part of the literal passed to getSymbol. A lookup for the
		/// same symbol elsewhere must use the exact text, including the mark.
		/// </summary>
		public static SymbolAtom EmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
		/// <summary>
		/// The leading "$$" is part of the name string, as are the single "$", "%" and "*" prefixes
		/// used further down. "$param" and "%param"-style variants would be different strings and
		/// so separate getSymbol calls.
		/// </summary>
		public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("$$param-list");
		public static SymbolAtom AllClassAttributesSymbol = SymbolTable.getSymbol("all-class-attributes");
		public static SymbolAtom FirstLetterOneSymbol = SymbolTable.getSymbol("first-letter1");
		public static SymbolAtom FirstLetterTwoSymbol = SymbolTable.getSymbol("first-letter2");
		public static SymbolAtom RestLettersOneSymbol = SymbolTable.getSymbol("rest-letters1");
		public static SymbolAtom RestLettersTwoSymbol = SymbolTable.getSymbol("rest-letters2");
		public static SymbolAtom FieldDeclSymbol = SymbolTable.getSymbol("$field-decl");
		public static SymbolAtom ImportSymbol = SymbolTable.getSymbol("%import");
		public static SymbolAtom GetPropertySymbol = SymbolTable.getSymbol("%get-property");
		
		/// <summary>
		/// The two class-info fields here are set apart by blank lines but are initialized like the
		/// others, in sequence with the fields around them.
		/// </summary>
		public static SymbolAtom ClassInfoNameSymbol = SymbolTable.getSymbol("class-info-name");
		public static SymbolAtom ClassInfoModsSymbol = SymbolTable.getSymbol("class-info-mods");
		
		/// <summary>
		/// "%attribute" and "attribute" (declared earlier) are different strings and therefore two
		/// separate lookups. The same holds for "%property", "%event" and "%method", each next to
		/// an unprefixed relative.
		/// </summary>
		public static SymbolAtom AttributeMarkerSymbol = SymbolTable.getSymbol("%attribute");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom MethodSlotTwo = SymbolTable.getSymbol("m2");
		public static SymbolAtom MethodSlotOne = SymbolTable.getSymbol("m1");
		public static SymbolAtom StatementSlotTwo = SymbolTable.getSymbol("s2");
		public static SymbolAtom NewArraySymbol = SymbolTable.getSymbol("%new-array");
		public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// The whole literal, digits included, goes to getSymbol unchanged. Any code that looks up
		/// this symbol by string must match every character of it.
		/// </summary>
		public static SymbolAtom LogEventAttNotValidSymbol = SymbolTable.getSymbol("logm-event-att-not-valid-1119");
		public static SymbolAtom SetPropertySymbol = SymbolTable.getSymbol("%set-property");
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("$param");
		public static SymbolAtom PropertyMarkerSymbol = SymbolTable.getSymbol("%property");
		public static SymbolAtom BagSymbol = SymbolTable.getSymbol("bag");
		public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("$$modifiers");
		public static SymbolAtom ReturnSymbol = SymbolTable.getSymbol("%return");
		public static SymbolAtom StatementSlotOne = SymbolTable.getSymbol("s1");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom ParamSlotTwo = SymbolTable.getSymbol("p2");
		/// <summary>
		/// The surrounding asterisks belong to the name string, as they do for
		/// "*current-class-name*", "*property-name*", "*event-name*", "*property-declarations*" and
		/// "*import-segment*".
		/// </summary>
		public static SymbolAtom CurrentClassSymbol = SymbolTable.getSymbol("*current-class*");
		public static SymbolAtom AnythingSymbol = SymbolTable.getSymbol("anything");
		public static SymbolAtom AssignPercentSymbol = SymbolTable.getSymbol("%=");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom ClassInfoSymbol = SymbolTable.getSymbol("class-info");
		public static SymbolAtom ClassInfoMethodDeclsSymbol = SymbolTable.getSymbol("ci-method-decls");
		public static SymbolAtom ClassInfoPropertyInfoDeclsSymbol = SymbolTable.getSymbol("ci-propertyinfo-decls");
		public static SymbolAtom HeadSymbol = SymbolTable.getSymbol("head");
		public static SymbolAtom SetClassExtraDeclarationsSymbol = SymbolTable.getSymbol("set-class-extra-declarations");
		public static SymbolAtom ClassInfoStatementsSymbol = SymbolTable.getSymbol("class-info-statements");
		public static SymbolAtom CurrentClassNameSymbol = SymbolTable.getSymbol("*current-class-name*");
		public static SymbolAtom ClassDeclSymbol = SymbolTable.getSymbol("$class-decl");
		public static SymbolAtom ImplementsSymbol = SymbolTable.getSymbol("$$implements");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol("$dot");
		public static SymbolAtom IdDeclSymbol = SymbolTable.getSymbol("$id");
		public static SymbolAtom ParamSlotOne = SymbolTable.getSymbol("p1");
		public static SymbolAtom VirtualSymbol = SymbolTable.getSymbol("%virtual");
		public static SymbolAtom FieldSlotOne = SymbolTable.getSymbol("f1");
		public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
		/// <summary>
		/// The field name and the string carry the same spelling, and getSymbol receives the string
		/// exactly as written.
		/// </summary>
		public static SymbolAtom AnalizeClassInfoSymbol = SymbolTable.getSymbol("analize-class-info");
		public static SymbolAtom WarningDataSymbol = SymbolTable.getSymbol("wd");
		public static SymbolAtom PrintWarningSymbol = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom SuperSymbol = SymbolTable.getSymbol("$super");
		public static SymbolAtom PropertyDeclarationsSymbol = SymbolTable.getSymbol("*property-declarations*");
		public static SymbolAtom ImportSegmentSymbol = SymbolTable.getSymbol("*import-segment*");
		public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
		public static SymbolAtom SetContextClassificationSymbol = SymbolTable.getSymbol("set-context-classification");
		public static SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("type-name");
		public static SymbolAtom AddAttributeToEventsSymbol = SymbolTable.getSymbol("add-attribute-to-events");
		public static SymbolAtom AddAttributeToPropertiesSymbol = SymbolTable.getSymbol("add-attribute-to-properties");
		public static SymbolAtom StringPredicateSymbol = SymbolTable.getSymbol("string?");
		public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
		public static SymbolAtom StringEqualSymbol = SymbolTable.getSymbol("string=?");
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		public static SymbolAtom MethodDeclSymbol = SymbolTable.getSymbol("$method-decl");
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("$call");
		public static SymbolAtom StringUpcaseSymbol = SymbolTable.getSymbol("string-upcase");
		public static SymbolAtom UrlSymbol = SymbolTable.getSymbol("url");
		public static SymbolAtom CategorySymbol = SymbolTable.getSymbol("category");
		public static SymbolAtom PropertyTypeSymbol = SymbolTable.getSymbol("property-type");
		public static SymbolAtom PublicMarkerSymbol = SymbolTable.getSymbol("%public");
		public static SymbolAtom ExtendsSymbol = SymbolTable.getSymbol("$extends");
		public static SymbolAtom PropertyAttributesSymbol = SymbolTable.getSymbol("property-attributes");
		public static SymbolAtom EventMarkerSymbol = SymbolTable.getSymbol("%event");
		public static SymbolAtom CurrentPropertyNameSymbol = SymbolTable.getSymbol("*property-name*");
		public static SymbolAtom CurrentEventNameSymbol = SymbolTable.getSymbol("*event-name*");
		/// <summary>
		/// Even a name made of a prefix and bracket characters is passed as a plain string literal,
		/// with no escaping needed in C#.
		/// </summary>
		public static SymbolAtom BracesSymbol = SymbolTable.getSymbol("%{}");
		public static SymbolAtom EventAddSymbol = SymbolTable.getSymbol("event-add");
		public static SymbolAtom EventTypeClassSymbol = SymbolTable.getSymbol("event-type-class");
		public static SymbolAtom AddSymbol = SymbolTable.getSymbol("add");
		public static SymbolAtom PublicDeclSymbol = SymbolTable.getSymbol("$public");
		public static SymbolAtom EventModsSymbol = SymbolTable.getSymbol("event-mods");
		public static SymbolAtom IdMarkerSymbol = SymbolTable.getSymbol("%id");
		public static SymbolAtom DotMarkerSymbol = SymbolTable.getSymbol("%dot");
		public static SymbolAtom EmbeddedCommentsMarkerSymbol = SymbolTable.getSymbol("%embedded-comments");
		public static SymbolAtom BlockSymbol = SymbolTable.getSymbol("$block");
		public static SymbolAtom VoidSymbol = SymbolTable.getSymbol("$void");
		public static SymbolAtom PropertyNameSymbol = SymbolTable.getSymbol("property-name");
		public static SymbolAtom MethodMarkerSymbol = SymbolTable.getSymbol("%method");
		public static SymbolAtom ThrowsSymbol = SymbolTable.getSymbol("throws");
		public static SymbolAtom VoidMarkerSymbol = SymbolTable.getSymbol("%void");
		/// <summary>
		/// "%args", "event-args" and "property-args" are three distinct strings, so each field gets
		/// its own lookup result. Code that wants one of them must use the matching field, not a
		/// similar-looking one.
		/// </summary>
		public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("%args");
		public static SymbolAtom FieldsDeclSymbol = SymbolTable.getSymbol("$fields-decl");
		public static SymbolAtom NewSymbol = SymbolTable.getSymbol("$new");
		public static SymbolAtom SeqSymbol = SymbolTable.getSymbol("%seq");
		public static SymbolAtom SelectPropertyAttributesSymbol = SymbolTable.getSymbol("select-property-attributes");
		public static SymbolAtom MappedAttributesSymbol = SymbolTable.getSymbol("mapped-attributes");
		/// <summary>
		/// This pairs with MarkerSlotOne, which is declared at the top of the class. Being last
		/// among the fields, it is the final getSymbol call made during type initialization.
		/// </summary>
		public static SymbolAtom MarkerSlotTwo = SymbolTable.getSymbol("ma2");
		/// <summary>
		/// The public constructor has an empty body. Creating an instance does not run the
		/// getSymbol calls again, because static field initializers run once per type
		/// initialization and not per instance. An instance gives no access to anything the static
		/// fields do not already provide.
		/// </summary>
		public SymbolAtoms()
		{
		}
		#endregion
	}
}
