/*
 * Builds one list by calling whatever function the environment binds to SymbolConstants.ListAll
 * once for each of a long, fixed run of type-name constants from MappingTable, always with
 * Globals.TRUE as the second argument. The results are chained with Compound.consFunc, in source
 * order, into a single list whose tail is whatever BuildSexpList returns. Each call shares the
 * same env and globals. Because the chain nests inside one expression, the ListAll calls run left
 * to right, starting at Int32TypeName and ending at ClipboardTypeName. BuildSexpList is evaluated
 * only after all of them, so it runs last.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex
{
	using MappingTable = Zenletia.Evaluator.GlobalVars.MappingTable;
	public partial class ArgumentListBuilder : FileBase
	{
		/// <summary>
		/// Returns a cons chain whose elements are, in order, the result of ListAll applied to
		/// (Int32TypeName TRUE), then to (Int64TypeName TRUE), and so on through (ClipboardTypeName
		/// TRUE). The chain ends with the value of BuildSexpList(env, globals) rather than
		/// Compound.nil. With only the first two entries, the shape would be cross(r1, cross(r2,
		/// BuildSexpList(...))). Here r1 and r2 are the two ListAll results. Any exception from a
		/// lookup, an apply or BuildSexpList escapes before a list is returned.
		/// </summary>
		public Flowable BuildArgumentList3(Environment env, Globals globals)
		{
			// For each entry, the argument list is built as name.cross(consFunc,
			// TRUE.cross(consFunc, nil)), a proper two-element list (name TRUE) ending in
			// Compound.nil. It is passed to apply with null as the middle argument. C# evaluates
			// the receiver of each .cross before its argument, so earlier entries are applied
			// before later ones. ListAll is looked up in env again before every call instead of
			// once. Changing the order of entries changes both the order of the returned elements
			// and the order of the calls. The closing parentheses must match the number of nested
			// .cross calls.
			return env.lookupVariable(SymbolConstants.ListAll)
				.apply(((Sexp) MappingTable.Int32TypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.Int64TypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.BufferedStreamTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.FileAccessTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.FileAttributesTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.FileInfoTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.FileModeTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.FileShareTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.PathTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.MathTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.MulticastNotSupportedExceptionTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.OperatingSystemTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.TargetInvocationExceptionTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ResourceWriterTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ArrayWithOffsetTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.BindOptsTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ConnectDataTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.DispIdAttributeTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.GCHandleTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.MarshalTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.STATSTGTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.DSAParametersTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.SecurityManagerTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.SingleTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.StackOverflowExceptionTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.StringTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.StringBuilderTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ManualResetEventTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ThreadExceptionEventHandlerTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.VoidTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.HttpApplicationStateTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.HttpContextTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.HttpCookieTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.HttpRequestTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.HttpResponseTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.WebControlsBorderStyle).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.AccessibleStatesTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.AnchorStylesTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.AppearanceTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ApplicationTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ArrangeDirectionTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ArrangeStartingPositionTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.Border3DSideTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.Border3DStyleTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.BorderStyleType).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ButtonStateTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.CaptionButtonTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.CharacterCasingTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.CheckStateTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable
				(SymbolConstants.ListAll).apply(((Sexp) MappingTable.ClipboardTypeName).cross
				(Compound.consFunc, ((Sexp) Globals.TRUE).cross
				(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, BuildSexpList(env, globals))))))))))))))))))))))))))
				)))))))))))))))))))))))));
		}
	}
}
