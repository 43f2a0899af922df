/*
 * Holds symbol atoms for a fixed set of names, each obtained once from SymbolTable.getSymbol and
 * stored in a public static field so other code can read the stored atom instead of looking it up
 * by string. The class has no methods and no static constructor, so its only behaviour is the
 * series of field initializers. These run in declaration order, all together, before any of the
 * fields is first read. Each field depends only on its own literal, so no initializer relies on
 * another field being set first.
 */
namespace Zenletia.JLCA.Maps.ControlAtoms {
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    
    
    /// <summary>
    ///A class used to precompute and cache some of the most frequent
    ///used symbols and expressions.
    ///</summary>
    public class SymbolRegistry {
        
        /// <summary>
        /// Reading any field of the class first runs every initializer below, so every getSymbol
        /// call happens at that point. If one of them throws, the runtime wraps the error in a
        /// TypeInitializationException, and every later access to any field of this class fails the
        /// same way.
        /// </summary>
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        
        /// <summary>
        /// Each field is assigned exactly once by its initializer. Later reads return that stored
        /// reference without calling getSymbol again. The fields are not readonly, though, so an
        /// assignment made anywhere else changes what every reader sees.
        /// </summary>
        public static SymbolAtom MapsNewVar = SymbolTable.getSymbol("maps-new-var");
        
        public static SymbolAtom FieldsDecl = SymbolTable.getSymbol("%fields-decl");
        
        /// <summary>
        /// The literal alone decides which symbol is fetched, including any leading character. For
        /// example, ArrayType passes "%array" while DollarArray passes "$array", so the two fields
        /// hold separate lookups even though their names look alike.
        /// </summary>
        public static SymbolAtom ArrayType = SymbolTable.getSymbol("%array");
        
        public static SymbolAtom FieldDecl = SymbolTable.getSymbol("%field-decl");
        
        public static SymbolAtom NewArray = SymbolTable.getSymbol("%new-array");
        
        public static SymbolAtom Cast = SymbolTable.getSymbol("%cast");
        
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        
        public static SymbolAtom NewVarName3 = SymbolTable.getSymbol("new-var-name3");
        
        public static SymbolAtom For = SymbolTable.getSymbol("%for");
        
        public static SymbolAtom LessThan = SymbolTable.getSymbol("%<");
        
        public static SymbolAtom DollarAssign = SymbolTable.getSymbol("$=");
        
        /// <summary>
        /// Single-letter literals such as "c", "b" and "a" are passed exactly as written. The field
        /// names SymbolC, SymbolB and SymbolA simply wrap them.
        /// </summary>
        public static SymbolAtom SymbolC = SymbolTable.getSymbol("c");
        
        public static SymbolAtom ValueInArray = SymbolTable.getSymbol("%valinarray");
        
        /// <summary>
        /// The trailing digits belong to the literal. Renaming the field leaves the looked-up
        /// string unchanged, while editing the string changes which symbol every user of this field
        /// gets.
        /// </summary>
        public static SymbolAtom LogmOptimizedFuture = SymbolTable.getSymbol("logm-optimized-future-1068");
        
        public static SymbolAtom ConstantArray = SymbolTable.getSymbol("%constant-array");
        
        public static SymbolAtom DollarNull = SymbolTable.getSymbol("$null");
        
        public static SymbolAtom TempObject = SymbolTable.getSymbol("temp_object");
        
        public static SymbolAtom DeclareTempVar = SymbolTable.getSymbol("declare-temp-var");
        
        public static SymbolAtom This = SymbolTable.getSymbol("%this");
        
        public static SymbolAtom True = SymbolTable.getSymbol("%true");
        
        public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
        
        public static SymbolAtom Seq = SymbolTable.getSymbol("%seq");
        
        public static SymbolAtom Not = SymbolTable.getSymbol("%!");
        
        public static SymbolAtom TempSelectionService = SymbolTable.getSymbol("temp_iselectionservice");
        
        /// <summary>
        /// The pattern fields are declared out of numeric order, with p7 and p6 here and p5 through
        /// p1 further down. Since no initializer reads another field, this order has no effect on
        /// the values stored.
        /// </summary>
        public static SymbolAtom PatternP7 = SymbolTable.getSymbol("p7");
        
        public static SymbolAtom PatternP6 = SymbolTable.getSymbol("p6");
        
        public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
        
        public static SymbolAtom PatternP = SymbolTable.getSymbol("p");
        
        public static SymbolAtom ArrowNewDecl = SymbolTable.getSymbol(">>new-decl");
        
        public static SymbolAtom ArrowNotMap = SymbolTable.getSymbol(">>not-map");
        
        public static SymbolAtom ArrowOldParams = SymbolTable.getSymbol(">>old-params");
        
        public static SymbolAtom SymbolB = SymbolTable.getSymbol("b");
        
        public static SymbolAtom SymbolA = SymbolTable.getSymbol("a");
        
        public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
        
        public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
        
        public static SymbolAtom InternalNotMap = SymbolTable.getSymbol("internal-not-map");
        
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        
        public static SymbolAtom ArrayAccess = SymbolTable.getSymbol("%array-access");
        
        public static SymbolAtom DollarSuper = SymbolTable.getSymbol("$super");
        
        public static SymbolAtom Dot = SymbolTable.getSymbol("%dot");
        
        public static SymbolAtom Id = SymbolTable.getSymbol("%id");
        
        public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
        
        public static SymbolAtom Call = SymbolTable.getSymbol("%call");
        
        public static SymbolAtom Param = SymbolTable.getSymbol("%param");
        
        /// <summary>
        /// Literals made only of punctuation, such as "-&gt;" here or "$=" and "%&lt;" above, go
        /// through the same getSymbol call as word-like names.
        /// </summary>
        public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
        
        public static SymbolAtom New = SymbolTable.getSymbol("%new");
        
        public static SymbolAtom PatternP5 = SymbolTable.getSymbol("p5");
        
        public static SymbolAtom PatternP1 = SymbolTable.getSymbol("p1");
        
        public static SymbolAtom PatternP2 = SymbolTable.getSymbol("p2");
        
        public static SymbolAtom PatternP3 = SymbolTable.getSymbol("p3");
        
        public static SymbolAtom PatternP4 = SymbolTable.getSymbol("p4");
        
        /// <summary>
        /// This literal has no underscore, unlike "temp_listbox" or "temp_object". Code that builds
        /// or compares these names must reproduce each string exactly as written here.
        /// </summary>
        public static SymbolAtom TempCollection = SymbolTable.getSymbol("tempicollection");
        
        public static SymbolAtom TempComponentArray = SymbolTable.getSymbol("tempicomponentarray");
        
        public static SymbolAtom SuppMapTextAlign = SymbolTable.getSymbol("supp-maptextalign");
        
        public static SymbolAtom TempListBox = SymbolTable.getSymbol("temp_listbox");
        
        public static SymbolAtom StringType = SymbolTable.getSymbol("%string");
        
        public static SymbolAtom TempListViewItem = SymbolTable.getSymbol("temp_listviewitem");
        
        /// <summary>
        /// The literal begins with a hyphen, "-type-of?", so it is a different string from one
        /// without it.
        /// </summary>
        public static SymbolAtom TypeOfPredicate = SymbolTable.getSymbol("-type-of?");
        
        public static SymbolAtom DollarInteger = SymbolTable.getSymbol("$integer");
        
        public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
        
        public static SymbolAtom CurrentClass = SymbolTable.getSymbol("current-class");
        
        public static SymbolAtom Plus = SymbolTable.getSymbol("%+");
        
        public static SymbolAtom MapCast = SymbolTable.getSymbol("map-cast");
        
        public static SymbolAtom IntegerType = SymbolTable.getSymbol("%integer");
        
        public static SymbolAtom ArrowNewMods = SymbolTable.getSymbol(">>new-mods");
        
        public static SymbolAtom Public = SymbolTable.getSymbol("%public");
        
        public static SymbolAtom Sealed = SymbolTable.getSymbol("%sealed");
        
        public static SymbolAtom ArrowNewParams = SymbolTable.getSymbol(">>new-params");
        
        public static SymbolAtom MapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
        
        public static SymbolAtom Protected = SymbolTable.getSymbol("%protected");
        
        public static SymbolAtom Override = SymbolTable.getSymbol("%override");
        
        public static SymbolAtom Variable = SymbolTable.getSymbol("%variable");
        
        public static SymbolAtom ByVal = SymbolTable.getSymbol("%byval");
        
        public static SymbolAtom Var = SymbolTable.getSymbol("%var");
        
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        
        public static SymbolAtom LogmMethDiffBehave = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
        
        public static SymbolAtom Overloads = SymbolTable.getSymbol("%overloads");
        
        public static SymbolAtom DollarArray = SymbolTable.getSymbol("$array");
        
        /// <summary>
        /// "temp_listviewitem1" and "temp_listviewitem" are two separate strings, so
        /// TempListViewItem1 and TempListViewItem are filled by two separate lookups.
        /// </summary>
        public static SymbolAtom TempListViewItem1 = SymbolTable.getSymbol("temp_listviewitem1");
        
        public static SymbolAtom ArrowPropDecl = SymbolTable.getSymbol(">>prop-decl");
        
        public static SymbolAtom ReadOnly = SymbolTable.getSymbol("%readonly");
        
        public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
        
        public static SymbolAtom RefParam = SymbolTable.getSymbol("%ref-param");
        
        public static SymbolAtom CharType = SymbolTable.getSymbol("%char");
        
        public static SymbolAtom BooleanType = SymbolTable.getSymbol("%boolean");
        
        public static SymbolAtom Assign = SymbolTable.getSymbol("%=");
        
        /// <summary>
        /// NewVarName2 and NewVarName1 are declared after NewVarName3. Because the initializers are
        /// independent, each field still receives exactly the atom for its own literal.
        /// </summary>
        public static SymbolAtom NewVarName2 = SymbolTable.getSymbol("new-var-name2");
        
        public static SymbolAtom ByRef = SymbolTable.getSymbol("%byref");
        
        public static SymbolAtom NewVarName1 = SymbolTable.getSymbol("new-var-name1");
        
        public static SymbolAtom ExpList = SymbolTable.getSymbol("%exp-list");
        
        public static SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
        
        /// <summary>
        /// The "++" suffix is part of the string passed to getSymbol.
        /// </summary>
        public static SymbolAtom PosIncrement = SymbolTable.getSymbol("%pos++");
        
        public static SymbolAtom GetSupportClassName = SymbolTable.getSymbol("get-support-classname");
        
        public static SymbolAtom LogmDiffReturnVal = SymbolTable.getSymbol("logm-diff-return-val-1043");
        
        public static SymbolAtom NewModifier = SymbolTable.getSymbol("%new-modifier");
        
        public static SymbolAtom Minus = SymbolTable.getSymbol("%-");
        
        /// <summary>
        /// AddPreStats ("add-pre-stats") and MapsAddPreStats ("maps-add-pre-stats") pass different
        /// strings, so they are filled by separate lookups. Any new field added here joins the same
        /// one-time initialization that runs when the class is first touched.
        /// </summary>
        public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
    }
}
