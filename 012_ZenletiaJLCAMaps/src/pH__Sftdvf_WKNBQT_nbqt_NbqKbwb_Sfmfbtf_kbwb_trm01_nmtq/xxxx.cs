/*
 * Declares symbol constants as public static readonly fields of the partial class xxxx, each
 * filled once, when the type is initialised, by passing a fixed string to SymbolTable.getSymbol.
 * The strings fall into families by their leading characters: "%" for operators, primitive names
 * and marks, "$" for type tags, ">>" for list-style entries, "logm-" for warning entries, and
 * plain or asterisk-wrapped words for attributes and settings. The fields are readonly, so code
 * elsewhere can read these atoms but cannot replace them.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq
{
	public partial class xxxx
    {
		/// <summary>
		/// Single-letter-plus-digit symbols p1 through p7, followed by the bare "p", each looked up
		/// with exactly the text of its own field name.
		/// </summary>
		public static readonly SymbolAtom p1 = SymbolTable.getSymbol("p1");
        public static readonly SymbolAtom p2 = SymbolTable.getSymbol("p2");
        public static readonly SymbolAtom p3 = SymbolTable.getSymbol("p3");
        public static readonly SymbolAtom p4 = SymbolTable.getSymbol("p4");
        public static readonly SymbolAtom p5 = SymbolTable.getSymbol("p5");
        public static readonly SymbolAtom p6 = SymbolTable.getSymbol("p6");
        public static readonly SymbolAtom p7 = SymbolTable.getSymbol("p7");
        public static readonly SymbolAtom p = SymbolTable.getSymbol("p");
        /// <summary>
        /// Operator symbols carry a "%" prefix in their text, so the field multNitO1 is looked up
        /// as "%*", not as any word like its name.
        /// </summary>
        public static readonly SymbolAtom multNitO1 = SymbolTable.getSymbol("%*");
        public static readonly SymbolAtom divNitO1 = SymbolTable.getSymbol("%/");
        public static readonly SymbolAtom sumNitO1 = SymbolTable.getSymbol("%+");
        public static readonly SymbolAtom restNitO1 = SymbolTable.getSymbol("%-");
		/// <summary>
		/// Comparison operators follow the same "%" pattern; equalEqualNitO1 resolves the
		/// two-character operator text "%==".
		/// </summary>
		public static readonly SymbolAtom equalEqualNitO1 = SymbolTable.getSymbol("%==");
        public static readonly SymbolAtom greaterNitO1 = SymbolTable.getSymbol("%>");
        public static readonly SymbolAtom greaterEqualNitO1 = SymbolTable.getSymbol("%>=");
        public static readonly SymbolAtom lessNitO1 = SymbolTable.getSymbol("%<");
		/// <summary>
		/// The field name operatorNitTypeType has nothing in common with its text, which is "%=",
		/// so code that uses this field works with the symbol "%=".
		/// </summary>
		public static readonly SymbolAtom operatorNitTypeType = SymbolTable.getSymbol("%=");
        /// <summary>
        /// Type tags use a "$" prefix; the matching "%" forms such as "%integer" are declared
        /// separately further down, so each pair of fields is looked up with different text.
        /// </summary>
        public static readonly SymbolAtom integerType = SymbolTable.getSymbol("$integer");
		public static readonly SymbolAtom longType = SymbolTable.getSymbol("$long");
		/// <summary>
		/// Declared among the "$" type tags, but its text "%valinarray" carries the "%" prefix.
		/// </summary>
		public static readonly SymbolAtom valinarray = SymbolTable.getSymbol("%valinarray");
		public static readonly SymbolAtom booleanType = SymbolTable.getSymbol("$boolean");
        public static readonly SymbolAtom shortType = SymbolTable.getSymbol("$short");
        public static readonly SymbolAtom byteType = SymbolTable.getSymbol("$byte");
        public static readonly SymbolAtom floatType = SymbolTable.getSymbol("$float");
		
		//nitner control
        public static readonly SymbolAtom idType = SymbolTable.getSymbol("$id");
        /// <summary>
        /// More "$" type tags, for double, call and dot, which differ from the "%call" and "%dot"
        /// marks declared later only by prefix.
        /// </summary>
        public static readonly SymbolAtom doubleType = SymbolTable.getSymbol("$double");
        public static readonly SymbolAtom callType = SymbolTable.getSymbol("$call");
        public static readonly SymbolAtom dotType = SymbolTable.getSymbol("$dot");
		
		//nitmodels
        public static readonly SymbolAtom arrayType = SymbolTable.getSymbol("$array");
		
		// mappings
		public static readonly SymbolAtom mapCastModel = SymbolTable.getSymbol("map-cast");
		/// <summary>
		/// Attribute and command names; only typeValueAttribute in this group carries a "%" prefix.
		/// </summary>
		public static readonly SymbolAtom typeValueAttribute = SymbolTable.getSymbol("%type-value");
		public static readonly SymbolAtom declareTempVar = SymbolTable.getSymbol("declare-temp-var");
        public static readonly SymbolAtom expressionAtt = SymbolTable.getSymbol("expression");
        public static readonly SymbolAtom NameVariableAttribute = SymbolTable.getSymbol("name");
        public static readonly SymbolAtom removeSourceExpression = SymbolTable.getSymbol("remove-source-expression");
        public static readonly SymbolAtom notMapAtt = SymbolTable.getSymbol("not-map");
        public static readonly SymbolAtom notMapModel = SymbolTable.getSymbol(">>not-map");
        /// <summary>
        /// Predicate-style names ending in "?"; typeOf's text begins with a hyphen, "-type-of?", so
        /// a lookup with "type-of?" is a different string.
        /// </summary>
        public static readonly SymbolAtom typeOf = SymbolTable.getSymbol("-type-of?");
        public static readonly SymbolAtom equalP = SymbolTable.getSymbol("equal?");
        /// <summary>
        /// Asterisk-wrapped names, "*statements-control*" and "*current-statement*", which are
        /// looked up with the asterisks included.
        /// </summary>
        public static readonly SymbolAtom statementsControlGS = SymbolTable.getSymbol("*statements-control*");
        public static readonly SymbolAtom currentStatementGS = SymbolTable.getSymbol("*current-statement*");
        
        //primitive types
        public static readonly SymbolAtom _integer = SymbolTable.getSymbol("%integer");
        /// <summary>
        /// The "%" counterparts of the "$" type tags above, plus "%new" and "%new-modifier".
        /// </summary>
        public static readonly SymbolAtom _long = SymbolTable.getSymbol("%long");
        public static readonly SymbolAtom _boolean = SymbolTable.getSymbol("%boolean");
        public static readonly SymbolAtom _short = SymbolTable.getSymbol("%short");
        public static readonly SymbolAtom _byte = SymbolTable.getSymbol("%byte");
        public static readonly SymbolAtom _float = SymbolTable.getSymbol("%float");
        public static readonly SymbolAtom _double = SymbolTable.getSymbol("%double");
        public static readonly SymbolAtom _new = SymbolTable.getSymbol("%new");
        public static readonly SymbolAtom _new_modifier = SymbolTable.getSymbol("%new-modifier");
        
        //value names 
        public static readonly SymbolAtom _overloads = SymbolTable.getSymbol("%overloads");
        /// <summary>
        /// The "&gt;&gt;" prefix marks newMods and newDecl; the field named equals resolves
        /// "&gt;&gt;prop-decl", so despite the name it has nothing to do with equality.
        /// </summary>
        public static readonly SymbolAtom _public = SymbolTable.getSymbol("%public");
        public static readonly SymbolAtom _override = SymbolTable.getSymbol("%override");
        public static readonly SymbolAtom newMods = SymbolTable.getSymbol(">>new-mods");
        public static readonly SymbolAtom newDecl = SymbolTable.getSymbol(">>new-decl");
        public static readonly SymbolAtom _fields_decl = SymbolTable.getSymbol("%fields-decl");
        public static readonly SymbolAtom _field_decl = SymbolTable.getSymbol("%field-decl");
        public static readonly SymbolAtom equals = SymbolTable.getSymbol(">>prop-decl");
        // params list
		public static readonly SymbolAtom newParams = SymbolTable.getSymbol(">>new-params");
		/// <summary>
		/// Counterpart of newParams: both use the "&gt;&gt;" prefix, one with "new", one with
		/// "old".
		/// </summary>
		public static readonly SymbolAtom oldParams = SymbolTable.getSymbol(">>old-params");
        
        /// <summary>
        /// The arrow field holds the two-character text "-&gt;" with no prefix, unlike the "%param"
        /// entry below it.
        /// </summary>
        public static readonly SymbolAtom arrow = SymbolTable.getSymbol("->");
         public static readonly SymbolAtom _param = SymbolTable.getSymbol("%param");
        
        //marks
		public static readonly SymbolAtom _byval = SymbolTable.getSymbol("%byval");
        /// <summary>
        /// Marks with the "%" prefix; _variable and _var are separate lookups of "%variable" and
        /// "%var".
        /// </summary>
        public static readonly SymbolAtom _variable = SymbolTable.getSymbol("%variable");
        public static readonly SymbolAtom _var = SymbolTable.getSymbol("%var");
        public static readonly SymbolAtom _call = SymbolTable.getSymbol("%call");
        public static readonly SymbolAtom _id = SymbolTable.getSymbol("%id");
        public static readonly SymbolAtom _dot = SymbolTable.getSymbol("%dot");
        public static readonly SymbolAtom _paren = SymbolTable.getSymbol("%paren");
		
		// Constant symbols
		public static readonly SymbolAtom CURRENT_CLASS = SymbolTable.getSymbol("current-class");
		
		/// <summary>
		/// Both fields here follow the hyphenated style, "%array-access" and "new-var-name1", with
		/// the trailing digit part of the text.
		/// </summary>
		public static readonly SymbolAtom _array_access = SymbolTable.getSymbol("%array-access");
        public static readonly SymbolAtom new_var_name1 = SymbolTable.getSymbol("new-var-name1");
		
		// Temp name
		public static readonly SymbolAtom temp_oledbcommand = SymbolTable.getSymbol("temp_oledbcommand");		
		
		// Errors and warnings
		public static readonly SymbolAtom addPreStats = SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// Names for statement insertion, new variables and warning output; mapsAddPreStats differs
        /// from addPreStats only by its "maps-" prefix.
        /// </summary>
        public static readonly SymbolAtom mapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
		public static readonly SymbolAtom newVar = SymbolTable.getSymbol("maps-new-var");
		public static readonly SymbolAtom printWarning = SymbolTable.getSymbol("print-warning");
		
        /// <summary>
        /// Each of these five texts starts with "logm-" and ends in a number; that number is part
        /// of the string passed to getSymbol, so changing it changes which symbol the field holds.
        /// </summary>
        public static readonly SymbolAtom optimizedFutureTask = SymbolTable.getSymbol("logm-optimized-future-1068");
        public static readonly SymbolAtom difBehaveTask = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
        public static readonly SymbolAtom difReturnValTask = SymbolTable.getSymbol("logm-diff-return-val-1043");
        public static readonly SymbolAtom classMembrAccessTask = SymbolTable.getSymbol("logm-class-memb-access-1093");
		public static readonly SymbolAtom dbNullValueTask = SymbolTable.getSymbol("logm-db-null-value-1062");
		
		/// <summary>
		/// Looked up with the bare texts "a" and "b".
		/// </summary>
		public static readonly SymbolAtom a = SymbolTable.getSymbol("a");
		public static readonly SymbolAtom b = SymbolTable.getSymbol("b");
    }
}
