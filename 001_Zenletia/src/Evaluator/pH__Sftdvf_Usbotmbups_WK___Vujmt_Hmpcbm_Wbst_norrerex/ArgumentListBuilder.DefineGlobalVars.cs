using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex
{
	using MappingTable = Zenletia.Evaluator.GlobalVars.MappingTable;
	/// <summary>
	/// The module's globals, which no file of the first commit defines: the names SymbolConstants
	/// holds that the rules read before any rule sets them. Each starts with the plainest value its
	/// readers take: the class state and flags as the class-declaration rules reset them per class
	/// (QueryClosure.Run.cs), and the field rules' static scope and modifier flags as the #f they set
	/// and restore (the field-declaration module); *current-package-name* as the "" a unit with no package sets (declarations
	/// module RuleClosure.cs, case 616); *current-source-mapping-complete-name*,
	/// *current-source-mapping-context-classification* and *current-map-complete-name-with-all-info*
	/// as the "" outside any mapping (the map rule, JLCA/Evaluation/RuleClosure2.cs, saves them, sets
	/// a complete name, a context token and a name string, and restores them); *current-method* and *current-statement* as the () the rules test with
	/// null? and save and restore around a method or statement; the lists as segments (map-segment
	/// over *staticfield-container*, fix-volatile-decls over *volatile-vars*, *com-parameters* that the COM rules set to (segment) or
	/// a method's params, which
	/// TypeDeclarationConstructor resets to (segment)); the tables as hash tables (gethash on
	/// *renaming-table* with (epair complete-name context) keys, as on *maps-user-table*, on *references-spec* with complete names; gethash on
	/// *sealed-classes* with a .NET class name: none listed; puthash on *method-modifiers-table*,
	/// *property-table* and *map-to-non-virtual-methods* in the method-declaration rules, on
	/// *awt-special-methods* in the invocation rules); *awt-include-getmodifier* as the
	/// (epair #f #f) the class rules save and set; *anonymous-param* as the #f QueryClosure.CaseOrNotLetForms.cs
	/// sets; *awt-method-inside* as the #f the method translation resets it to;
	/// *inside-flow-control-statement* as the #f outside any if or loop, and
	/// *current-iterative-structure* as the () outside any loop, which the flow-control rules save,
	/// set (#t, the loop itself) and restore (…gmpx_dpouspm…/ProgramClosure.cs, SolverClosure.cs),
	/// and *flow-control-stats-stack* as the segment a loop pushes on (cons-segment) and pops
	/// (segment-rest);
	/// Further globals read before any rule sets them, each as its setters reset it: *current-interface*
	/// as the () the declarations rules reset it to per class (…efdmbsbujpot_norrerex/environments.nz0.cs
	/// 597), that the interface rules save before setting it (…efdmbsbujpot2_norrerex/closure.cs 64)
	/// and JLCA/Evaluation/RuleClosure.cs tests with null?; *current-switch-type* as the () outside
	/// any switch, which the switch rule saves, sets and restores (flow-control IndexedStream.cs
	/// 38-54); *inside-com-declaration* as the #f outside a COM declaration, which
	/// JLCA/ComInteropRules/AlternativeClosure.MethodDeclPredicates.cs saves, sets #t and restores; *inside-finally-clause*
	/// as the #f of old-inside-finally-clause beside it (…puifs_tubufnfout_norrerex/PatternTypeConstructor.cs);
	/// *inside-init-form* as the #f the method rules reset it to (JScm_DatumReader.cs), read by 012's
	/// ResourceBundle.getBundle map; *enclosure-in-constructor* as the #f the class rules reset it to
	/// (ClauseClosure.cs); *block-new-arrays* as 0, the nesting depth JLCA/LogicRules/SpecialFormClosure2.cs
	/// compares with 0 and adds and takes 1 from; *label-index* as 0, the counter the label rule
	/// turns into a name with number->string and adds 1 to (TranslationRules/DefinitionRules.cs);
	/// *interface-init*, *temp-jspfields-container*, *add-handlers-info* and *list-of-servlet-method*
	/// as the (segment) their setters reset them to and their readers append to (…efdmbsbujpot2_norrerex
	/// QueryClosure.cs, the class rules' QueryClosure.Run.cs and ClauseClosure.cs); *import-segment* as the
	/// (segment) a vb7 unit starts with (…efdmbsbujpot_norrerex/RuleClosure.cs 205, 614);
	/// *current-mig-filename* and *current-class-name-for-log-instructions* as "" outside a unit or
	/// class, which do-display-log reads (JLCA/ClosureAtoms/program.cs 11) and the unit and class
	/// rules set to names; *renaming-labels* as the (hash-table) a unit starts with (RuleClosure.cs 216),
	/// gethash/puthash by the new-vars rules; *search-of-label-references* as the object that
	/// >>label-search (named beside it) makes, the grammar rules' LabelSearch, to which their
	/// %label-statement rules send find-label-references, search-result and change-label-name
	/// (ConjunctionClosure.CombinedStreamEvaluators/RuleExecution/EvaluateRules), and no-label-references as 0, what it answers for a label no
	/// statement refers to, as the rules take its other answers (1, 2, 3) for the kinds it found;
	/// *callback-changed* (gethash/puthash on names by the field rules and JLCA/RuleEvaluation), *maps-exceptions-table* (gethash on a complete name,
	/// JLCA/Evaluation/RuleClosure2.cs), *default-values* (gethash in the field rules' AssertSpecialForm.RunQueryAndExecuteProgram.cs)
	/// and *posible-default-values* (puthash there and in JLCA/DefaultValues) as empty tables, which no
	/// rule sets; *appletvarname* as "isActiveVar": no rule sets it, the class rules give it to
	/// get-new-var with ($boolean) for the applet flag the applet method maps return and set #t and #f
	/// (Vujmt_nbq_gvodujpo_nfuipe AppletMethodFlow.cs, RuleClosure2.cs), and the applets module makes its
	/// own flag of that role with (get-new-var "isActiveVar") (…Bqqmfut_norrerex/RuleClosure.cs, test5.cs).
	/// *is-profiling-symbol-table?* and *is-profiling-awt?* as #f: with *is-profiling?* on, the
	/// declarations rules test the first before they open a profiler block and default to #f
	/// (…efdmbsbujpot_norrerex/environments.nz0.cs 602/606, JLCA/Closures5's symbol-table closures),
	/// the AWT event rules the second (JLCA/AwtEventHandling/RuleClosure.cs 3704, RuleClosure2.cs
	/// 3708/3712), and no rule sets either, as no rule sets the flags the profiler's loader defines;
	/// the type handles as -1, the rules' mark for a value not yet computed (MinusOne in
	/// TypeDeclarer), until a compilation unit sets them to st+get-type-handle-complete's answers:
	/// not the 0 the front end answers for a type it does not know, which the class rules would
	/// take for java.applet.Applet when they compare a parent's handle with equal? (QueryClosure.BlockBodyMatchers.cs).
	/// </summary>
	public partial class ArgumentListBuilder : FileBase
	{
		/// <summary>
		/// Field name of the static field the AWT event methods assign the event's modifiers to
		/// (AwtEventHandling/RuleClosure2.cs) and the class rules declare (QueryClosure.cs case 522).
		/// </summary>
		public static StringAtom GetModifiersVarName = new StringAtom("getModifiersVar");

		/// <summary>A type handle not yet resolved.</summary>
		public static IntegerAtom UnresolvedHandle = new IntegerAtom(-1L);
		/// <summary>A counter that has not moved: *block-new-arrays*, *label-index*.</summary>
		public static IntegerAtom CounterStart = new IntegerAtom(0L);
		/// <summary>
		/// Name the class rules give get-new-var for an applet's active flag (*appletvarname*): the
		/// applets module's own flag for the same role is (get-new-var "isActiveVar").
		/// </summary>
		public static StringAtom AppletVarBaseName = new StringAtom("isActiveVar");
		/// <summary>
		/// Name of the sender parameter that the AWT event methods pass on (*global-sender*, as the
		/// %id of a %param in the invocation rules): the listener methods' sender parameter, as the
		/// AWT special maps name it (EventNameMappings.EventSenderName, "event_sender").
		/// </summary>
		public static StringAtom GlobalSenderName = new StringAtom("event_sender");

		/// <summary>What the label search answers when a label has no references: none of its kinds.</summary>
		public static IntegerAtom NoReferences = new IntegerAtom(0L);

		private static Flowable EmptySegment(Environment env, Globals globals) =>
			env.lookupVariable(SymbolConstants.Segment).apply(Compound.nil, null, globals);

		private static Flowable EmptyTable(Environment env, Globals globals) =>
			env.lookupVariable(SymbolConstants.MakeHash).apply(Compound.nil, null, globals);

		public void DefineGlobalVars(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolConstants.TargetLanguage, env.lookupVariable(SymbolConstants.Vb7))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.IsProfiling, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.IsProfilingSymbolTable, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.IsProfilingAwt, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AdvanceControl, new ControlClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.StatisticsControl, new ControlClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MethodModifiersConflicts, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.PropertiesConflicts, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.DontChangeToPropertyTable, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MethodModifiersTable, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.PropertyTable, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MapToNonVirtualMethods, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AwtSpecialMethods, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MapsCounter, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ReferencesSpec, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MapsUserTable, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.RenamingTable, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.SealedClasses, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CallbackChanged, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MapsExceptionsTable, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.DefaultValues, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.PossibleDefaultValues, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.RenamingLabels, env.lookupVariable(SymbolConstants.HashTable).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.NoLabelReferences, NoReferences)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.SearchOfLabelReferences, Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex.LabelSearch.Make(SymbolConstants.LabelSearchRedirect, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.IsJspClass, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.IsServlet, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ServletClass, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentClass, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentClassRef, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentClassName, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentClassNameForLogInstructions, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentMigFilename, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ImportSegment, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentInterface, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentPackageName, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentSourceMappingCompleteName, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentSourceMappingContextClassification, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentMapCompleteNameWithAllInfo, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MigratedClassName, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentSection, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentMethod, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentStatement, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideFunction, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideInterface, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideFlowControlStatement, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentIterativeStructure, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentSwitchType, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideFinallyClause, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.LabelIndex, CounterStart)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.BlockNewArrays, CounterStart)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideComDeclaration, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideInitForm, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.EnclosureInConstructor, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.FlowControlStatsStack, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideStaticScope, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.HasFinalModifier, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.HasStaticModifier, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.HasStaticFinalModifier, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InnerClassStack, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InnerClassStackComplete, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InstanceBlocks, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.StaticBlocks, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.EventDeclarations, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.PropertyDeclarations, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.StaticFieldContainer, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.VolatileVars, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComParameters, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InterfaceInit, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.TempJspFieldsContainer, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AddHandlersInfo, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ListOfServletMethod, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AppletVarName, AppletVarBaseName)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AnonymousParam, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AwtMethodInside, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.GlobalSender, GlobalSenderName)).forceAllSolutions();
			// An event method's event parameter, sender and event argument, () outside one: the
			// method rules (RuleClosure3.RunRuleAndExpandTemplate) reset the first two to () after a method, the AWT rules
			// (JLCA/AwtEventHandling/RuleClosure2.cs ClearEventVariables) all three, and read them.
			((Sexp)env.defineVariable(SymbolConstants.AwtVarEventName, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AwtMethodSender, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AwtEventArg, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AwtGlobalGetModifierVar, GetModifiersVarName)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AwtIncludeGetModifier, env.lookupVariable(SymbolConstants.Epair).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, ((Sexp)Globals.FALSE).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtFrameHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtFileDialogHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtContainerHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtComponentHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtButtonHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtMenuItemHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtTextFieldHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtListHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtCheckboxHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtCheckboxMenuItemHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtChoiceHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtTextComponentHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtTextAreaHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtWindowHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtAwtEventHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcCoreEnumHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsDxmediaBehaviorHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcUiAxhostHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcCoreEventHandlerHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcCoreEventHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsLangMulticastDelegateHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsDllCallbackHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextBodyTagSupportHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextTagSupportHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAppletAppletHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcUiFormHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcUiUsercontrolHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextBodyContentHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextBodyTagHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextIterationTagHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextTagHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaUtilIteratorHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaUtilEnumerationHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcCoreComponentHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaLangThreadHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaLangRunnableHandle, UnresolvedHandle)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtScrollbarHandle, UnresolvedHandle)).forceAllSolutions();
		}
	}
}
