/*
 * Builds a linked argument list with one element per MappingTable type-name entry, then appends
 * whatever BuildArgumentList3 returns. BuildArgumentList fixes the order of the entries.
 * AppendTypeNameEntries then walks them recursively. For each entry, it calls the function bound
 * to SymbolConstants.ListAll in the environment with the pair (entry TRUE). It conses that result
 * onto the list built from the remaining entries.
 */
#pragma warning disable 108, 162

using System;

using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex {
	using MappingTable = Zenletia.Evaluator.GlobalVars.MappingTable;

	public partial class ArgumentListBuilder: Zenletia.Kablok.Runtime.utils.FileBase {
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Entries are held as object and cast to Sexp one at a time, so each MappingTable
			// value must be a Sexp or that cast throws InvalidCastException; array order becomes
			// list order.
			object[] typeNames = {
				MappingTable.CommandTypeTypeName,
				MappingTable.OleDbCommandTypeName,
				MappingTable.OleDbConnectionTypeName,
				MappingTable.OleDbDataReaderTypeName,
				MappingTable.OleDbExceptionTypeName,
				MappingTable.OleDbTypeTypeName,
				MappingTable.DateTimeTypeName,
				MappingTable.DecimalTypeName,
				MappingTable.DebugTypeName,
				MappingTable.FileVersionInfoTypeName,
				MappingTable.DoubleTypeName,
				MappingTable.BitmapTypeName,
				MappingTable.ColorTypeName,
				MappingTable.ContentAlignmentTypeName,
				MappingTable.DashStyleTypeName,
				MappingTable.FillModeTypeName,
				MappingTable.GraphicsPathTypeName,
				MappingTable.HatchBrushTypeName,
				MappingTable.HatchStyleTypeName,
				MappingTable.FontTypeName,
				MappingTable.FontStyleTypeName,
				MappingTable.GraphicsTypeName,
				MappingTable.GraphicsUnitTypeName,
				MappingTable.IconTypeName,
				MappingTable.ColorPaletteTypeName,
				MappingTable.MetafileTypeName,
				MappingTable.PenTypeName,
				MappingTable.PointTypeName,
				MappingTable.PointFTypeName,
				MappingTable.RectangleTypeName,
				MappingTable.RegionTypeName,
				MappingTable.SizeTypeName,
				MappingTable.SolidBrushTypeName,
				MappingTable.StringFormatTypeName,
				MappingTable.TextureBrushTypeName,
				MappingTable.ContextUtilTypeName,
				MappingTable.SecurityCallContextTypeName,
				MappingTable.SecurityCallersTypeName,
				MappingTable.SecurityIdentityTypeName,
				MappingTable.SharedPropertyTypeName,
				MappingTable.SharedPropertyGroupTypeName,
				MappingTable.SharedPropertyGroupManagerTypeName,
				MappingTable.SpecialFolderTypeName,
				MappingTable.EventHandlerTypeName,
				MappingTable.ExecutionEngineExceptionTypeName,
				MappingTable.DateTimeFormatInfoTypeName,
				MappingTable.NumberFormatInfoTypeName,
				MappingTable.GuidTypeName,
				MappingTable.IndexOutOfRangeExceptionTypeName,
				MappingTable.Int16TypeName
			};
			return AppendTypeNameEntries(typeNames, 0, env, globals);
		}

		private Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendTypeNameEntries(object[] typeNames, int index, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Once every entry is consumed, the list ends in BuildArgumentList3's result instead
			// of nil.
			if (index == typeNames.Length) {
				return BuildArgumentList3(env, globals);
			}
			Sexp entryArguments = (Sexp)typeNames[index];
			// Nested consFunc crosses build the two-element list (entry TRUE): TRUE is consed onto
			// nil, then the entry is consed onto that.
			Flowable flaggedArguments = entryArguments.cross((InternalFunction)Compound.consFunc, ((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil));
			// C# evaluates the receiver before the argument, so ListAll runs for this entry before
			// any later entry or BuildArgumentList3; call depth grows by one per entry.
			return env.lookupVariable(SymbolConstants.ListAll).apply(flaggedArguments, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, AppendTypeNameEntries(typeNames, index + 1, env, globals));
		}
	}
}
