using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.Mappings
{
    using Zenletia.Kablok.Runtime.parser;
    public class FormatPatterns
    {
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-point </returns>

        public static SymbolAtom SuppPoint = SymbolTable.getSymbol("supp-point");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %array-access </returns>

        public static SymbolAtom ArrayAccess = SymbolTable.getSymbol("%array-access");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %>= </returns>

        public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol("%>=");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $super </returns>

        public static SymbolAtom SuperPattern = SymbolTable.getSymbol("$super");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %and </returns>

        public static SymbolAtom And = SymbolTable.getSymbol("%and");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %* </returns>

        public static SymbolAtom Multiply = SymbolTable.getSymbol("%*");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol new-var-name2 </returns>

        public static SymbolAtom NewVarName2 = SymbolTable.getSymbol("new-var-name2");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %< </returns>

        public static SymbolAtom LessThan = SymbolTable.getSymbol("%<");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %seq </returns>

        public static SymbolAtom Seq = SymbolTable.getSymbol("%seq");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol p7 </returns>

        public static SymbolAtom SymbolP7 = SymbolTable.getSymbol("p7");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol p6 </returns>

        public static SymbolAtom SymbolP6 = SymbolTable.getSymbol("p6");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol not-map </returns>

        public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol p </returns>

        public static SymbolAtom SymbolP = SymbolTable.getSymbol("p");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol >>new-decl </returns>

        public static SymbolAtom NewDeclAttr = SymbolTable.getSymbol(">>new-decl");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol add-win32api </returns>

        public static SymbolAtom AddWin32Api = SymbolTable.getSymbol("add-win32api");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol >>not-map </returns>

        public static SymbolAtom NotMapAttr = SymbolTable.getSymbol(">>not-map");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol arr </returns>

        public static SymbolAtom SymbolArr = SymbolTable.getSymbol("arr");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol b </returns>

        public static SymbolAtom SymbolB = SymbolTable.getSymbol("b");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol a </returns>

        public static SymbolAtom SymbolA = SymbolTable.getSymbol("a");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $call </returns>

        public static SymbolAtom CallPattern = SymbolTable.getSymbol("$call");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $dot </returns>

        public static SymbolAtom DotPattern = SymbolTable.getSymbol("$dot");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol internal-not-map </returns>

        public static SymbolAtom InternalNotMap = SymbolTable.getSymbol("internal-not-map");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol objarray </returns>

        public static SymbolAtom ObjArray = SymbolTable.getSymbol("objarray");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %object </returns>

        public static SymbolAtom ObjectType = SymbolTable.getSymbol("%object");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-addtohashtable </returns>

        public static SymbolAtom SuppAddToHashtable = SymbolTable.getSymbol("supp-addtohashtable");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-hashtableenumerator </returns>

        public static SymbolAtom SuppHashtableEnumerator = SymbolTable.getSymbol("supp-hashtableenumerator");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol my-param </returns>

        public static SymbolAtom MyParam = SymbolTable.getSymbol("my-param");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol left-side </returns>

        public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol right-side </returns>

        public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol x </returns>

        public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp\_array </returns>
        
        public static SymbolAtom EscapedTempArray = SymbolTable.getSymbol("temp\\_array");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp\_type </returns>
        
        public static SymbolAtom EscapedTempType = SymbolTable.getSymbol("temp\\_type");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp\_length </returns>
        
        public static SymbolAtom EscapedTempLength = SymbolTable.getSymbol("temp\\_length");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_array </returns>

        public static SymbolAtom TempArray = SymbolTable.getSymbol("temp_array");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_type </returns>

        public static SymbolAtom TempType = SymbolTable.getSymbol("temp_type");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_int_p3 </returns>

        public static SymbolAtom TempIntP3 = SymbolTable.getSymbol("temp_int_p3");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_list </returns>

        public static SymbolAtom TempList = SymbolTable.getSymbol("temp_list");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_obj </returns>

        public static SymbolAtom TempObj = SymbolTable.getSymbol("temp_obj");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-listdequeueitemornull </returns>

        public static SymbolAtom SuppListDequeueItemOrNull = SymbolTable.getSymbol("supp-listdequeueitemornull");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol target_array </returns>

        public static SymbolAtom TargetArray = SymbolTable.getSymbol("target_array");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_length </returns>

        public static SymbolAtom TempLength = SymbolTable.getSymbol("temp_length");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol target\_array </returns>

        public static SymbolAtom EscapedTargetArray = SymbolTable.getSymbol("target\\_array");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_list1 </returns>

        public static SymbolAtom TempList1 = SymbolTable.getSymbol("temp_list1");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_list2 </returns>

        public static SymbolAtom TempList2 = SymbolTable.getSymbol("temp_list2");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_int1 </returns>

        public static SymbolAtom TempInt1 = SymbolTable.getSymbol("temp_int1");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_int3 </returns>

        public static SymbolAtom TempInt3 = SymbolTable.getSymbol("temp_int3");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol obj </returns>

        public static SymbolAtom SymbolObj = SymbolTable.getSymbol("obj");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol tp2 </returns>

        public static SymbolAtom Tp2 = SymbolTable.getSymbol("tp2");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp\_list </returns>

        public static SymbolAtom EscapedTempList = SymbolTable.getSymbol("temp\\_list");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp\_obj </returns>

        public static SymbolAtom EscapedTempObj = SymbolTable.getSymbol("temp\\_obj");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_boolean </returns>

        public static SymbolAtom TempBoolean = SymbolTable.getSymbol("temp_boolean");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp\_int </returns>

        public static SymbolAtom EscapedTempInt = SymbolTable.getSymbol("temp\\_int");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %call </returns>

        public static SymbolAtom Call = SymbolTable.getSymbol("%call");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %param </returns>

        public static SymbolAtom Param = SymbolTable.getSymbol("%param");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol -> </returns>

        public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol str </returns>

        public static SymbolAtom SymbolStr = SymbolTable.getSymbol("str");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol tp3 </returns>

        public static SymbolAtom Tp3 = SymbolTable.getSymbol("tp3");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol err-map-to-non-virtual </returns>

        public static SymbolAtom ErrMapToNonVirtual = SymbolTable.getSymbol("err-map-to-non-virtual");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-arraysequal </returns>

        public static SymbolAtom SuppArraysEqual = SymbolTable.getSymbol("supp-arraysequal");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-arrayunion </returns>

        public static SymbolAtom SuppArrayUnion = SymbolTable.getSymbol("supp-arrayunion");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol rect </returns>

        public static SymbolAtom Rect = SymbolTable.getSymbol("rect");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol point </returns>

        public static SymbolAtom Point = SymbolTable.getSymbol("point");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-stringtodoublearray </returns>

        public static SymbolAtom SuppStringToDoubleArray = SymbolTable.getSymbol("supp-stringtodoublearray");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol tmp </returns>

        public static SymbolAtom Tmp = SymbolTable.getSymbol("tmp");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-stringtointarray </returns>

        public static SymbolAtom SuppStringToIntArray = SymbolTable.getSymbol("supp-stringtointarray");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp </returns>

        public static SymbolAtom Temp = SymbolTable.getSymbol("temp");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_string1 </returns>

        public static SymbolAtom TempString1 = SymbolTable.getSymbol("temp_string1");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_string2 </returns>

        public static SymbolAtom TempString2 = SymbolTable.getSymbol("temp_string2");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol int </returns>

        public static SymbolAtom SymbolInt = SymbolTable.getSymbol("int");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $id </returns>

        public static SymbolAtom IdPattern = SymbolTable.getSymbol("$id");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol get-win32api-classname </returns>

        public static SymbolAtom GetWin32ApiClassName = SymbolTable.getSymbol("get-win32api-classname");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %double </returns>

        public static SymbolAtom DoubleType = SymbolTable.getSymbol("%double");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %long </returns>

        public static SymbolAtom LongType = SymbolTable.getSymbol("%long");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $byte </returns>

        public static SymbolAtom BytePattern = SymbolTable.getSymbol("$byte");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $char </returns>

        public static SymbolAtom CharPattern = SymbolTable.getSymbol("$char");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %null </returns>

        public static SymbolAtom NullLiteral = SymbolTable.getSymbol("%null");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol map-cast </returns>

        public static SymbolAtom MapCast = SymbolTable.getSymbol("map-cast");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %integer </returns>

        public static SymbolAtom IntegerType = SymbolTable.getSymbol("%integer");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol >>new-mods </returns>

        public static SymbolAtom NewModsAttr = SymbolTable.getSymbol(">>new-mods");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %public </returns>

        public static SymbolAtom PublicModifier = SymbolTable.getSymbol("%public");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol p4 </returns>

        public static SymbolAtom SymbolP4 = SymbolTable.getSymbol("p4");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol equal? </returns>

        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol maps-add-pre-stats </returns>

        public static SymbolAtom MapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %protected </returns>

        public static SymbolAtom ProtectedModifier = SymbolTable.getSymbol("%protected");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %override </returns>

        public static SymbolAtom OverrideModifier = SymbolTable.getSymbol("%override");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %variable </returns>

        public static SymbolAtom Variable = SymbolTable.getSymbol("%variable");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %byval </returns>

        public static SymbolAtom ByVal = SymbolTable.getSymbol("%byval");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %var </returns>

        public static SymbolAtom Var = SymbolTable.getSymbol("%var");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol name </returns>

        public static SymbolAtom SymbolName = SymbolTable.getSymbol("name");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol logm-meth-diff-behave-1073 </returns>

        public static SymbolAtom LogmMethDiffBehave = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %overloads </returns>

        public static SymbolAtom Overloads = SymbolTable.getSymbol("%overloads");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $short </returns>

        public static SymbolAtom ShortPattern = SymbolTable.getSymbol("$short");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $array </returns>

        public static SymbolAtom ArrayPattern = SymbolTable.getSymbol("$array");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $float </returns>

        public static SymbolAtom FloatPattern = SymbolTable.getSymbol("$float");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol >>prop-decl </returns>

        public static SymbolAtom PropDeclAttr = SymbolTable.getSymbol(">>prop-decl");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %+ </returns>

        public static SymbolAtom Plus = SymbolTable.getSymbol("%+");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol print-warning </returns>

        public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol logm-parameter-def-changed-1092 </returns>

        public static SymbolAtom LogmParameterDefChanged = SymbolTable.getSymbol("logm-parameter-def-changed-1092");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $double </returns>

        public static SymbolAtom DoublePattern = SymbolTable.getSymbol("$double");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %char </returns>

        public static SymbolAtom CharType = SymbolTable.getSymbol("%char");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %boolean </returns>

        public static SymbolAtom BooleanType = SymbolTable.getSymbol("%boolean");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %= </returns>

        public static SymbolAtom Assign = SymbolTable.getSymbol("%=");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol string-append </returns>

        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $long </returns>

        public static SymbolAtom LongPattern = SymbolTable.getSymbol("$long");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol new-var-name1 </returns>

        public static SymbolAtom NewVarName1 = SymbolTable.getSymbol("new-var-name1");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol add-support </returns>

        public static SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol -type-of? </returns>

        public static SymbolAtom TypeOf = SymbolTable.getSymbol("-type-of?");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol get-support-classname </returns>

        public static SymbolAtom GetSupportClassName = SymbolTable.getSymbol("get-support-classname");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol logm-diff-return-val-1043 </returns>

        public static SymbolAtom LogmDiffReturnVal = SymbolTable.getSymbol("logm-diff-return-val-1043");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %new-modifier </returns>

        public static SymbolAtom NewModifier = SymbolTable.getSymbol("%new-modifier");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %- </returns>

        public static SymbolAtom Minus = SymbolTable.getSymbol("%-");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol current-class </returns>

        public static SymbolAtom CurrentClass = SymbolTable.getSymbol("current-class");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol add-pre-stats </returns>

        public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol *statements-control* </returns>

        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $boolean </returns>

        public static SymbolAtom BooleanPattern = SymbolTable.getSymbol("$boolean");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol maps-new-var </returns>

        public static SymbolAtom MapsNewVar = SymbolTable.getSymbol("maps-new-var");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %fields-decl </returns>

        public static SymbolAtom FieldsDecl = SymbolTable.getSymbol("%fields-decl");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %array </returns>

        public static SymbolAtom ArrayType = SymbolTable.getSymbol("%array");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %field-decl </returns>

        public static SymbolAtom FieldDecl = SymbolTable.getSymbol("%field-decl");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %new-array </returns>

        public static SymbolAtom NewArray = SymbolTable.getSymbol("%new-array");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %cast </returns>

        public static SymbolAtom Cast = SymbolTable.getSymbol("%cast");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol expression </returns>

        public static SymbolAtom AddItemsPattern = SymbolTable.getSymbol("expression");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol >>new-params </returns>

        public static SymbolAtom NewParamsAttr = SymbolTable.getSymbol(">>new-params");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %progn </returns>

        public static SymbolAtom Progn = SymbolTable.getSymbol("%progn");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol ht </returns>

        public static SymbolAtom SymbolHt = SymbolTable.getSymbol("ht");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %byte </returns>

        public static SymbolAtom ByteType = SymbolTable.getSymbol("%byte");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %float </returns>

        public static SymbolAtom FloatType = SymbolTable.getSymbol("%float");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %id </returns>

        public static SymbolAtom Id = SymbolTable.getSymbol("%id");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol remove-source-expression </returns>

        public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $= </returns>

        public static SymbolAtom AssignPattern = SymbolTable.getSymbol("$=");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol c </returns>

        public static SymbolAtom SymbolC = SymbolTable.getSymbol("c");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %valinarray </returns>

        public static SymbolAtom ValInArray = SymbolTable.getSymbol("%valinarray");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol logm-optimized-future-1068 </returns>

        public static SymbolAtom LogmOptimizedFuture = SymbolTable.getSymbol("logm-optimized-future-1068");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %constant-array </returns>

        public static SymbolAtom ConstantArray = SymbolTable.getSymbol("%constant-array");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol p1 </returns>

        public static SymbolAtom SymbolP1 = SymbolTable.getSymbol("p1");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol temp_object </returns>

        public static SymbolAtom TempObject = SymbolTable.getSymbol("temp_object");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol declare-temp-var </returns>
        
        public static SymbolAtom DeclareTempVar = SymbolTable.getSymbol("declare-temp-var");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol >>old-params </returns>

        public static SymbolAtom OldParamsAttr = SymbolTable.getSymbol(">>old-params");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol list </returns>

        public static SymbolAtom SymbolList = SymbolTable.getSymbol("list");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-debugswitch </returns>

        public static SymbolAtom SuppDebugSwitch = SymbolTable.getSymbol("supp-debugswitch");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %if </returns>

        public static SymbolAtom IfStatement = SymbolTable.getSymbol("%if");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol $integer </returns>

        public static SymbolAtom IntegerPattern = SymbolTable.getSymbol("$integer");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-hashtablesupport </returns>

        public static SymbolAtom SuppHashtableSupport = SymbolTable.getSymbol("supp-hashtablesupport");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %new </returns>

        public static SymbolAtom NewExpression = SymbolTable.getSymbol("%new");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %paren </returns>

        public static SymbolAtom Paren = SymbolTable.getSymbol("%paren");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %== </returns>

        public static SymbolAtom EqualsOperator = SymbolTable.getSymbol("%==");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol p2 </returns>

        public static SymbolAtom SymbolP2 = SymbolTable.getSymbol("p2");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol p3 </returns>

        public static SymbolAtom SymbolP3 = SymbolTable.getSymbol("p3");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-setsize </returns>

        public static SymbolAtom SuppSetSize = SymbolTable.getSymbol("supp-setsize");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-listenumerator </returns>

        public static SymbolAtom SuppListEnumerator = SymbolTable.getSymbol("supp-listenumerator");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-fullfilename </returns>

        public static SymbolAtom SuppFullFileName = SymbolTable.getSymbol("supp-fullfilename");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %dot </returns>

        public static SymbolAtom Dot = SymbolTable.getSymbol("%dot");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-rect </returns>

        public static SymbolAtom SuppRect = SymbolTable.getSymbol("supp-rect");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol supp-arrayenumerator </returns>

        public static SymbolAtom SuppArrayEnumerator = SymbolTable.getSymbol("supp-arrayenumerator");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol %<= </returns>

        public static SymbolAtom LessOrEqual = SymbolTable.getSymbol("%<=");
        /// <summary>
        ///  Symbol_Table: SymbolTable
        /// </summary>
        /// <returns>The Symbol p5 </returns>

        public static SymbolAtom SymbolP5 = SymbolTable.getSymbol("p5");
    }
}
