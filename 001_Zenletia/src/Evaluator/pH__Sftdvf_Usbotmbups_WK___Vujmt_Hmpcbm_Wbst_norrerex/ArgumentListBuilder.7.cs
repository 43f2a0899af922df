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
	/// (QueryClosure.2.cs), and the field rules' static scope and modifier flags as the #f they set
	/// and restore (the field-declaration module); *current-method* and *current-statement* as the () the rules test with
	/// null? and save and restore around a method or statement; the lists as segments (map-segment
	/// over *staticfield-container*, fix-volatile-decls over *volatile-vars*, which
	/// TypeDeclarationConstructor resets to (segment)); the tables as hash tables (gethash on
	/// *renaming-table* with (epair complete-name context) keys); *awt-include-getmodifier* as the
	/// (epair #f #f) the class rules save and set; *anonymous-param* as the #f QueryClosure.3.cs
	/// sets; the type handles as the integer 0 that the symbol-table rules take for "no handle"
	/// (they are set to st+get-type-handle-complete's answers when a migration starts).
	/// </summary>
	public partial class ArgumentListBuilder : FileBase
	{
		/// <summary>
		/// Field name of the static field the AWT event methods assign the event's modifiers to
		/// (AwtEventHandling/RuleClosure2.cs) and the class rules declare (QueryClosure.cs case 522).
		/// </summary>
		public static StringAtom GetModifiersVarName = new StringAtom("getModifiersVar");

		private static Flowable EmptySegment(Environment env, Globals globals) =>
			env.lookupVariable(SymbolConstants.Segment).apply(Compound.nil, null, globals);

		private static Flowable EmptyTable(Environment env, Globals globals) =>
			env.lookupVariable(SymbolConstants.MakeHash).apply(Compound.nil, null, globals);

		public void DefineGlobalVars(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolConstants.TargetLanguage, env.lookupVariable(SymbolConstants.Vb7))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.IsProfiling, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AdvanceControl, new ControlClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.StatisticsControl, new ControlClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MethodModifiersConflicts, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.PropertiesConflicts, EmptySegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.DontChangeToPropertyTable, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MapsCounter, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.RenamingTable, EmptyTable(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.IsJspClass, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.IsServlet, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ServletClass, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentClass, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentClassRef, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentClassName, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.MigratedClassName, MappingTable.EmptyString)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentSection, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentMethod, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.CurrentStatement, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideFunction, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.InsideInterface, Globals.FALSE)).forceAllSolutions();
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
			((Sexp)env.defineVariable(SymbolConstants.AnonymousParam, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AwtGlobalGetModifierVar, GetModifiersVarName)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.AwtIncludeGetModifier, env.lookupVariable(SymbolConstants.Epair).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, ((Sexp)Globals.FALSE).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtFrameHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtFileDialogHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtContainerHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtComponentHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtButtonHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtMenuItemHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtTextFieldHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtListHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtCheckboxHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtCheckboxMenuItemHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtChoiceHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtTextComponentHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtTextAreaHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtWindowHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtAwtEventHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcCoreEnumHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsDxmediaBehaviorHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcUiAxhostHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcCoreEventHandlerHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcCoreEventHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsLangMulticastDelegateHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsDllCallbackHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextBodyTagSupportHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextTagSupportHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAppletAppletHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcUiFormHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcUiUsercontrolHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextBodyContentHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextBodyTagHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextIterationTagHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaxServletJspTagextTagHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaUtilIteratorHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaUtilEnumerationHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.ComMsWfcCoreComponentHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaLangThreadHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaLangRunnableHandle, MappingTable.ZeroAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolConstants.JavaAwtScrollbarHandle, MappingTable.ZeroAtom)).forceAllSolutions();
		}
	}
}
