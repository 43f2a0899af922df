/*
 * Looks up a fixed set of symbol atoms by name once and keeps each one in a public static field of
 * MapSymbols. Other code can then reach a symbol through a field instead of passing its name
 * string to SymbolTable.getSymbol again. Each field is filled by its own getSymbol call with a
 * string literal, and the trailing comment on each line repeats that literal. No initializer reads
 * another field, so the order of the declarations carries no meaning.
 */
namespace Zenletia.JLCA.Maps.AtomTables
{
	using Zenletia.Kablok.Runtime.parser;
	/// <summary>
	/// Has no static constructor, so under C# rules the runtime may run the field initializers at
	/// any point before the first static field is read, and it runs them in the order written. If
	/// any getSymbol call throws, the type fails to initialize and every later access to any of its
	/// fields raises TypeInitializationException.
	/// </summary>
	public class MapSymbols
	{
		 
		/// <summary>
		/// SymbolAtom is written with its full namespace because the using directive above imports
		/// only the parser namespace. That namespace covers SymbolTable but not sexpressions.atoms,
		/// where SymbolAtom is declared. The literal passed to getSymbol, not the field name,
		/// decides which atom is stored, so renaming a field changes only how callers reach it.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsDeclSymbol = SymbolTable.getSymbol("%fields-decl"); // %fields-decl
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArraySymbol = SymbolTable.getSymbol("%array"); // %array
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldDeclSymbol = SymbolTable.getSymbol("%field-decl"); // %field-decl
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArraySymbol = SymbolTable.getSymbol("%new-array"); // %new-array
		/// <summary>
		/// Field names do not match their literals letter for letter; here the logm prefix becomes
		/// Log. When editing, copy the literal exactly, since a one-character change looks up a
		/// different name.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentExceptionsThrownSymbol = SymbolTable.getSymbol("logm-different-exceptions-thrown"); // logm-different-exceptions-thrown
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpMenuSymbol = SymbolTable.getSymbol("tmpmenu"); // tmpmenu
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBlockSymbol = SymbolTable.getSymbol("start-block"); // start-block
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FloatSymbol = SymbolTable.getSymbol("%float"); // %float
		/// <summary>
		/// The asterisks around this literal and the one below are part of the name, and the field
		/// names drop them. These two literals differ only by "-environments", so they are separate
		/// lookups.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingEnvironmentsSymbol = SymbolTable.getSymbol("*is-profiling-environments?*"); // *is-profiling-environments?*
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingSymbol = SymbolTable.getSymbol("*is-profiling?*"); // *is-profiling?*
		/// <summary>
		/// The leading $ or % is part of each literal, so "$=" here and "%=" at AssignSymbol are
		/// two separate lookups. The same holds for the other Dollar fields and their %
		/// counterparts: call, dot, integer and id.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignDollarSymbol = SymbolTable.getSymbol("$="); // $=
		/// <summary>
		/// For one-letter literals such as this one, the field name is the literal upper-cased with
		/// Symbol appended, so "c" is stored in CSymbol.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSymbol = SymbolTable.getSymbol("c"); // c
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = SymbolTable.getSymbol("%valinarray"); // %valinarray
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempPenSymbol = SymbolTable.getSymbol("temp_pen"); // temp_pen
		/// <summary>
		/// P1 through P8 are declared out of numeric order, which does no harm because each
		/// initializer stands alone.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P7Symbol = SymbolTable.getSymbol("p7"); // p7
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclareTempVarSymbol = SymbolTable.getSymbol("declare-temp-var"); // declare-temp-var
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualSymbol = SymbolTable.getSymbol("%!="); // %!=
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueSymbol = SymbolTable.getSymbol("%true"); // %true
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrSymbol = SymbolTable.getSymbol("%or"); // %or
		/// <summary>
		/// This literal keeps its asterisks too, as in the profiling pair above.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilerSymbol = SymbolTable.getSymbol("*profiler*"); // *profiler*
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P6Symbol = SymbolTable.getSymbol("p6"); // p6
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval"); // eval
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = SymbolTable.getSymbol("%dot"); // %dot
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = SymbolTable.getSymbol("%id"); // %id
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSourceExpressionSymbol = SymbolTable.getSymbol("remove-source-expression"); // remove-source-expression
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = SymbolTable.getSymbol("%call"); // %call
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param"); // %param
		/// <summary>
		/// This literal is only two characters, "-&gt;", so search for it with care, because the
		/// same characters can appear inside longer strings.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->"); // ->
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = SymbolTable.getSymbol("%new"); // %new
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P5Symbol = SymbolTable.getSymbol("p5"); // p5
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1Symbol = SymbolTable.getSymbol("p1"); // p1
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2Symbol = SymbolTable.getSymbol("p2"); // p2
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3Symbol = SymbolTable.getSymbol("p3"); // p3
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P4Symbol = SymbolTable.getSymbol("p4"); // p4
		/// <summary>
		/// Literals starting with "&gt;&gt;" get a Shift prefix in their field names. The literals
		/// "&gt;&gt;not-map", "internal-not-map" and "not-map" at NotMapSymbol are three distinct
		/// names.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftNotMapSymbol = SymbolTable.getSymbol(">>not-map"); // >>not-map
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftOldParamsSymbol = SymbolTable.getSymbol(">>old-params"); // >>old-params
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BSymbol = SymbolTable.getSymbol("b"); // b
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ASymbol = SymbolTable.getSymbol("a"); // a
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarCallSymbol = SymbolTable.getSymbol("$call"); // $call
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarDotSymbol = SymbolTable.getSymbol("$dot"); // $dot
		/// <summary>
		/// The leading hyphen and the trailing question mark belong to the literal, while the field
		/// name omits both, so TypeOfSymbol holds "-type-of?" and not "type-of".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOfSymbol = SymbolTable.getSymbol("-type-of?"); // -type-of?
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarIntegerSymbol = SymbolTable.getSymbol("$integer"); // $integer
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarIdSymbol = SymbolTable.getSymbol("$id"); // $id
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassSymbol = SymbolTable.getSymbol("current-class"); // current-class
		/// <summary>
		/// InternalNotMapSymbol is a separate atom from both ShiftNotMapSymbol above and
		/// NotMapSymbol two lines below.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalNotMapSymbol = SymbolTable.getSymbol("internal-not-map"); // internal-not-map
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenSymbol = SymbolTable.getSymbol("%paren"); // %paren
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMapSymbol = SymbolTable.getSymbol("not-map"); // not-map
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = SymbolTable.getSymbol("%+"); // %+
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftNewDeclSymbol = SymbolTable.getSymbol(">>new-decl"); // >>new-decl
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapCastSymbol = SymbolTable.getSymbol("map-cast"); // map-cast
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerSymbol = SymbolTable.getSymbol("%integer"); // %integer
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftNewModsSymbol = SymbolTable.getSymbol(">>new-mods"); // >>new-mods
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = SymbolTable.getSymbol("%public"); // %public
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SealedSymbol = SymbolTable.getSymbol("%sealed"); // %sealed
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftNewParamsSymbol = SymbolTable.getSymbol(">>new-params"); // >>new-params
		/// <summary>
		/// "maps-add-pre-stats" differs from "add-pre-stats" at AddPreStatsSymbol, so the two
		/// fields hold different atoms.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsAddPreStatsSymbol = SymbolTable.getSymbol("maps-add-pre-stats"); // maps-add-pre-stats
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedSymbol = SymbolTable.getSymbol("%protected"); // %protected
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverrideSymbol = SymbolTable.getSymbol("%override"); // %override
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = SymbolTable.getSymbol("%variable"); // %variable
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValSymbol = SymbolTable.getSymbol("%byval"); // %byval
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = SymbolTable.getSymbol("%var"); // %var
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = SymbolTable.getSymbol("name"); // name
		/// <summary>
		/// The numeric suffix stays in the literal but is left out of the field name. The same is
		/// true for the parameter-def-changed and diff-return-val fields, so search by the full
		/// literal when looking for uses.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMethDiffBehaveSymbol = SymbolTable.getSymbol("logm-meth-diff-behave-1073"); // logm-meth-diff-behave-1073
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverloadsSymbol = SymbolTable.getSymbol("%overloads"); // %overloads
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression"); // expression
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P8Symbol = SymbolTable.getSymbol("p8"); // p8
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftPropDeclSymbol = SymbolTable.getSymbol(">>prop-decl"); // >>prop-decl
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadonlySymbol = SymbolTable.getSymbol("%readonly"); // %readonly
		/// <summary>
		/// Prefix-free literals such as "print-warning", "name" and "result" keep their hyphens
		/// only in the string; the field name turns each into PascalCase.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarningSymbol = SymbolTable.getSymbol("print-warning"); // print-warning
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogParameterDefChangedSymbol = SymbolTable.getSymbol("logm-parameter-def-changed-1092"); // logm-parameter-def-changed-1092
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefParamSymbol = SymbolTable.getSymbol("%ref-param"); // %ref-param
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanSymbol = SymbolTable.getSymbol("%boolean"); // %boolean
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = SymbolTable.getSymbol("%="); // %=
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PSymbol = SymbolTable.getSymbol("p"); // p
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByRefSymbol = SymbolTable.getSymbol("%byref"); // %byref
		/// <summary>
		/// The trailing digit 1 is part of the literal, so NewVarName1Symbol holds "new-var-name1".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName1Symbol = SymbolTable.getSymbol("new-var-name1"); // new-var-name1
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = SymbolTable.getSymbol("result"); // result
		/// <summary>
		/// This literal differs most from its field name, so find uses of the string by searching
		/// for the literal itself, not for MessageBoxShowSymbol.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MessageBoxShowSymbol = SymbolTable.getSymbol("com-ms-wfc-ui-messagebox-show"); // com-ms-wfc-ui-messagebox-show
		/// <summary>
		/// The asterisks here and at StatementsControlSymbol below are again part of the literals.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialMapsEnvSymbol = SymbolTable.getSymbol("*special-maps-env*"); // *special-maps-env*
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlockSymbol = SymbolTable.getSymbol("finish-block"); // finish-block
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDiffReturnValSymbol = SymbolTable.getSymbol("logm-diff-return-val-1043"); // logm-diff-return-val-1043
		/// <summary>
		/// "%new-modifier" is a different name from "%new" at NewSymbol and from "&gt;&gt;new-mods"
		/// at ShiftNewModsSymbol.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModifierSymbol = SymbolTable.getSymbol("%new-modifier"); // %new-modifier
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSymbol = SymbolTable.getSymbol("%-"); // %-
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats"); // add-pre-stats
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*"); // *statements-control*
		/// <summary>
		/// "maps-new-var" is separate from "new-var-name1" at NewVarName1Symbol. Within this class,
		/// adding a symbol needs only one more line in this pattern, with the literal repeated in
		/// the trailing comment so the two stay in step.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsNewVarSymbol = SymbolTable.getSymbol("maps-new-var"); // maps-new-var
	}
}
