/*
 * Defines three closures that the runtime's evaluator can apply to an argument list. Each runs the
 * same two-rule match over the first argument: a primary rule, then an otherwise rule, then a
 * FALSE fallback. apply binds the whole argument list to the expression symbol, and the match
 * method reads the head of that binding and passes it to the rule methods with the empty frame
 * PairFrame.nil. A rule succeeds when its returned stream is not KStream.theEmptyStream; the frame
 * at the head of that stream is then adjoined to the environment before the result is chosen. A
 * second namespace holds the interned symbols these closures look up.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions ;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
	using Zenletia.Kablok.Runtime.evaluator ;
	using Zenletia.Kablok.Runtime.evaluator.environments ;
	using Zenletia.Kablok.Runtime.evaluator.streams ;
	using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq ;

	using jlca_mutils = Zenletia.Kablok.Runtime.matcher.MUtils;
	/// <summary>
	/// Closure that tries the getInputStream rule, then its otherwise rule; the result is the
	/// not-map binding, Compound.nil or Globals.FALSE, depending on which rule first returns a
	/// non-empty stream.
	/// </summary>
	public class com_ms_io_SystemInputStream : ClosureAtom
	{
		/// <summary>
		/// Hands env to ClosureAtom; apply reads it back through the inherited env member and
		/// passes it to mmpat.
		/// </summary>
		public com_ms_io_SystemInputStream(Environment env): base(env)
		{
		}
		/// <summary>
		/// args is matched as a whole against the expression symbol, so match_pat7 receives the
		/// list and takes its first element itself.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment c_env=null;
			// The environment mmpat returns is expected to hold args under Symbols.Expression,
			// which match_pat7 reads back; without that binding the lookup there has nothing to
			// find.
			c_env=jlca_mutils.mmpat(Symbols.Expression,args,env);
			return this.match_pat7(c_env,globals);
		}
		/// <summary>
		/// Tries the rules in a fixed order and returns at the first success, so swapping the two
		/// tests changes which result wins when both rules would succeed.
		/// </summary>
		public Flowable match_pat7(Environment env,Globals globals)
		{
			// Only the head of the bound argument list reaches the rules; for arguments (x y) the
			// rules receive x, and y is never examined here.
			Sexp c_aux_0_not_map=env.lookupVariable(Symbols.Expression).getHead ();
			// Holds the stream of whichever rule is being tested; the same variable is reused for
			// the otherwise rule.
			Flowable c_res_restart_rule_1596=null;
			// Each rule starts from PairFrame.nil, and success is judged purely by inequality with
			// the shared KStream.theEmptyStream value.
			if ((c_res_restart_rule_1596=SM_getInputStream(c_aux_0_not_map,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
			// The head of a successful result must be a Frame, or the cast throws
			// InvalidCastException; adjoining it makes that frame's bindings visible to the lookup
			// on the next line.
			env=env.adjoin((Frame)c_res_restart_rule_1596.getHead ());
			// Returns the value bound to not-map in the extended environment rather than building
			// a new expression.
			return env.lookupVariable(Symbols.NotMap);
			}
			// Reached only when the primary rule returned the empty stream.
			if ((c_res_restart_rule_1596=SM_getInputStream_otherwise(c_aux_0_not_map,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
			env=env.adjoin((Frame)c_res_restart_rule_1596.getHead ());
			// A match on the otherwise rule yields the empty compound.
			return Compound.nil;
			}
			// FALSE means neither rule matched, which a caller can tell apart from the
			// Compound.nil of the otherwise rule.
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the incoming frame as is, without inspecting expr, so with PairFrame.nil as
		/// input the caller's emptiness test alone decides whether this branch is taken.
		/// </summary>
		public Flowable SM_getInputStream(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Same shape as the primary rule; match_pat7 calls it only after that rule has returned
		/// the empty stream.
		/// </summary>
		public Flowable SM_getInputStream_otherwise(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}
	/// <summary>
	/// Same two-rule closure as the input-stream one, built on getOutputStream and its otherwise
	/// rule through match_pat9.
	/// </summary>
	public class com_ms_io_SystemOutputStream : ClosureAtom
	{
		public com_ms_io_SystemOutputStream(Environment env): base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment c_env=null;
			// Binds the whole argument list under the expression symbol, as the input-stream
			// closure does.
			c_env=jlca_mutils.mmpat(Symbols.Expression,args,env);
			return this.match_pat9(c_env,globals);
		}
		public Flowable match_pat9(Environment env,Globals globals)
		{
			// Only the first argument is handed to the rules.
			Sexp c_aux_0_not_map=env.lookupVariable(Symbols.Expression).getHead ();
			Flowable c_res_restart_rule_1618=null;
			// The primary getOutputStream rule is tried first from the empty frame; a non-empty
			// result routes to the not-map binding.
			if ((c_res_restart_rule_1618=SM_getOutputStream(c_aux_0_not_map,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
			// The cast requires the stream head to be a Frame.
			env=env.adjoin((Frame)c_res_restart_rule_1618.getHead ());
			return env.lookupVariable(Symbols.NotMap);
			}
			// Fallback rule; a non-empty result gives Compound.nil.
			if ((c_res_restart_rule_1618=SM_getOutputStream_otherwise(c_aux_0_not_map,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
			env=env.adjoin((Frame)c_res_restart_rule_1618.getHead ());
			return Compound.nil;
			}
			// Neither rule produced a non-empty stream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Declared before the primary rule but called after it; only the order of the tests in
		/// match_pat9 matters, not the order of these methods.
		/// </summary>
		public Flowable SM_getOutputStream_otherwise(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Hands back the frame unchanged, so the outcome rests on how PairFrame.nil compares with
		/// the empty stream.
		/// </summary>
		public Flowable SM_getOutputStream(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}
	/// <summary>
	/// Third closure of the same form, matching on getFileName through match_pat11.
	/// </summary>
	public class com_ms_io_UserFileDialog : ClosureAtom
	{
		public com_ms_io_UserFileDialog(Environment env): base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment c_env=null;
			// The argument list is bound under the expression symbol for match_pat11 to read.
			c_env=jlca_mutils.mmpat(Symbols.Expression,args,env);
			return this.match_pat11(c_env,globals);
		}
		public Flowable match_pat11(Environment env,Globals globals)
		{
			// The rules see only the head of the argument list.
			Sexp c_aux_0_not_map=env.lookupVariable(Symbols.Expression).getHead ();
			Flowable c_res_restart_rule_1640=null;
			// The getFileName rule is tested first; a non-empty result selects the not-map binding
			// after its frame is adjoined.
			if ((c_res_restart_rule_1640=SM_getFileName(c_aux_0_not_map,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
			env=env.adjoin((Frame)c_res_restart_rule_1640.getHead ());
			return env.lookupVariable(Symbols.NotMap);
			}
			// The otherwise rule is consulted only when getFileName returned the empty stream, and
			// it yields Compound.nil on success.
			if ((c_res_restart_rule_1640=SM_getFileName_otherwise(c_aux_0_not_map,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
			env=env.adjoin((Frame)c_res_restart_rule_1640.getHead ());
			return Compound.nil;
			}
			// Both rules returned the empty stream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it receives, so success depends on the frame the caller passes in.
		/// </summary>
		public Flowable SM_getFileName(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Same pass-through shape as getFileName, tested second.
		/// </summary>
		public Flowable SM_getFileName_otherwise(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}
}
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq
{
	using Zenletia.Kablok.Runtime.parser ;


	/// <summary>
	/// Static table of interned symbols; each field is fetched once from SymbolTable during static
	/// initialization, and every reader shares that SymbolAtom. Of these, the closures above read
	/// only Expression and NotMap.
	/// </summary>
	public class Symbols
	{
		/// <summary>
		/// Initialized in declaration order by the static initializer, so SymbolTable must be
		/// usable before any field here is first touched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppGetExtension=SymbolTable.getSymbol("supp-getextension");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppToIntArray=SymbolTable.getSymbol("supp-tointarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppCopyInto=SymbolTable.getSymbol("supp-copyinto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppGetInts=SymbolTable.getSymbol("supp-getints");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSupportClassname=SymbolTable.getSymbol("get-support-classname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cast=SymbolTable.getSymbol("%cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayAccess=SymbolTable.getSymbol("%array-access");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName1=SymbolTable.getSymbol("new-var-name1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsNewVar=SymbolTable.getSymbol("maps-new-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats=SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl=SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsDecl=SymbolTable.getSymbol("%fields-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldDecl=SymbolTable.getSymbol("%field-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign=SymbolTable.getSymbol("%=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus=SymbolTable.getSymbol("%-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName2=SymbolTable.getSymbol("new-var-name2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Conditional=SymbolTable.getSymbol("%?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Paren=SymbolTable.getSymbol("%paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThan=SymbolTable.getSymbol("%<");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppGetIntArray=SymbolTable.getSymbol("supp-getintarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppInsertElements=SymbolTable.getSymbol("supp-insertelements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOfP=SymbolTable.getSymbol("-type-of?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarInteger=SymbolTable.getSymbol("$integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewOp=SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClass=SymbolTable.getSymbol("current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarArray=SymbolTable.getSymbol("$array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsOp=SymbolTable.getSymbol("%==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsAddPreStats=SymbolTable.getSymbol("maps-add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name=SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer=SymbolTable.getSymbol("%integer");
		/// <summary>
		/// Looked up after a primary rule matches; whatever this symbol is bound to becomes the
		/// closure's result.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMap=SymbolTable.getSymbol("not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppReadInput=SymbolTable.getSymbol("supp-readinput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefParam=SymbolTable.getSymbol("%ref-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarning=SymbolTable.getSymbol("print-warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmOptimizedFuture1068=SymbolTable.getSymbol("logm-optimized-future-1068");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempBinaryReader=SymbolTable.getSymbol("temp_binaryreader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclareTempVar=SymbolTable.getSymbol("declare-temp-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempInt64=SymbolTable.getSymbol("temp_int64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName3=SymbolTable.getSymbol("new-var-name3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName4=SymbolTable.getSymbol("new-var-name4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAnd=SymbolTable.getSymbol("%bit-and");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus=SymbolTable.getSymbol("%+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSourceExpression=SymbolTable.getSymbol("remove-source-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModifier=SymbolTable.getSymbol("%new-modifier");
		/// <summary>
		/// Spelled with a leading &gt;&gt;, so it is a different string from not-map, and lookups
		/// through NotMap do not reach it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMapPattern=SymbolTable.getSymbol(">>not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppIsValidFileChar=SymbolTable.getSymbol("supp-isvalidfilechar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppRemoveBeginEndQuotes=SymbolTable.getSymbol("supp-removebeginendquotes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppRemoveTrailingSlash=SymbolTable.getSymbol("supp-removetrailingslash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot=SymbolTable.getSymbol("%dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var=SymbolTable.getSymbol("%var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call=SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P=SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B=SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A=SymbolTable.getSymbol("a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarDot=SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarCall=SymbolTable.getSymbol("$call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1=SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id=SymbolTable.getSymbol("%id");
		/// <summary>
		/// Key under which each apply binds its argument list and each match method reads it back.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression=SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrow=SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDeclPattern=SymbolTable.getSymbol(">>new-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldParamsPattern=SymbolTable.getSymbol(">>old-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param=SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2=SymbolTable.getSymbol("p2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByVal=SymbolTable.getSymbol("%byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapCast=SymbolTable.getSymbol("map-cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3=SymbolTable.getSymbol("p3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Override=SymbolTable.getSymbol("%override");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Public=SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable=SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppWrite=SymbolTable.getSymbol("supp-write");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModsPattern=SymbolTable.getSymbol(">>new-mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSupport=SymbolTable.getSymbol("add-support");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamsPattern=SymbolTable.getSymbol(">>new-params");
	}
}
