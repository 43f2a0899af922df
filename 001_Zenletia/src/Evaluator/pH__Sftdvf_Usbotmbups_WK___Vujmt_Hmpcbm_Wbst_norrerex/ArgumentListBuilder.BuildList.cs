/*
 * Calls the function bound to SymbolConstants.ListAll once per MappingTable name and returns a
 * list of the results, in the same order as the names. Each call gets that name plus Globals.TRUE,
 * and BuildList collects every result into an array before linking them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex
{	
	using MappingTable = Zenletia.Evaluator.GlobalVars.MappingTable;
	public partial class ArgumentListBuilder : FileBase
	{
		/// <summary>
		/// The function is looked up in env, so the list depends on what env binds to
		/// SymbolConstants.ListAll when BuildList runs.
		/// </summary>
		public Flowable BuildList(Environment env, Globals globals)
		{
			// The order of this array sets the order of the returned list, so adding, removing or
			// moving a name moves its result to match.
			Sexp[] names =
			{
				MappingTable.MessageTypeName,
				MappingTable.MethodInvokerTypeName,
				MappingTable.HitAreaName,
				MappingTable.HitTestInfoName,
				MappingTable.MouseButtonsTypeName,
				MappingTable.MouseEventHandlerTypeName,
				MappingTable.NodeLabelEditEventHandlerTypeName,
				MappingTable.OpenFileDialogTypeName,
				MappingTable.OrientationTypeName,
				MappingTable.PaintEventHandlerTypeName,
				MappingTable.PictureBoxSizeModeTypeName,
				MappingTable.ProgressBarTypeName,
				MappingTable.QueryContinueDragEventHandlerTypeName,
				MappingTable.RichTextBoxFindsTypeName,
				MappingTable.RichTextBoxScrollBarsTypeName,
				MappingTable.RichTextBoxSelectionAttributeTypeName,
				MappingTable.RichTextBoxSelectionTypesTypeName,
				MappingTable.RichTextBoxStreamTypeName,
				MappingTable.RichTextBoxWordPunctuationsTypeName,
				MappingTable.SaveFileDialogTypeName,
				MappingTable.ScrollBarsTypeName,
				MappingTable.ScrollButtonTypeName,
				MappingTable.ScrollEventHandlerTypeName,
				MappingTable.ScrollEventTypeTypeName,
				MappingTable.SelectionModeTypeName,
				MappingTable.SelectionRangeTypeName,
				MappingTable.ShortcutTypeName,
				MappingTable.SortOrderTypeName,
				MappingTable.SplitterEventHandlerTypeName,
				MappingTable.StatusBarDrawItemEventHandlerTypeName,
				MappingTable.StatusBarPanelAutoSize,
				MappingTable.StatusBarPanelBorderStyleTypeName,
				MappingTable.StatusBarPanelClickEventHandlerTypeName,
				MappingTable.StatusBarPanelStyleTypeName,
				MappingTable.TabAlignmentTypeName,
				MappingTable.TabAppearanceTypeName,
				MappingTable.TabDrawModeTypeName,
				MappingTable.TabSizeModeTypeName,
				MappingTable.TickStyleTypeName,
				MappingTable.ToolBarAppearanceTypeName,
				MappingTable.ToolBarButtonClickEventHandlerTypeName,
				MappingTable.ToolBarButtonStyleTypeName,
				MappingTable.ToolBarTextAlignTypeName,
				MappingTable.ToolTipTypeName,
				MappingTable.TreeViewCancelEventHandlerTypeName,
				MappingTable.TreeViewEventHandlerTypeName,
				MappingTable.ViewTypeName
			};

			// The entries array keeps each result at its name's index, so the second loop can link
			// them in order.
			Flowable[] entries = new Flowable[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				// Builds the two-item argument list (name TRUE) by crossing with Compound.consFunc
				// onto Compound.nil, then applies the looked-up function to it with globals.
				entries[i] = env.lookupVariable(SymbolConstants.ListAll).apply(names[i].cross(Compound.consFunc, Globals.TRUE.cross(Compound.consFunc, Compound.nil)), null, globals);
			}

			Flowable list = Compound.nil;
			// Links from the back so the order holds: for results a, b, c the list goes nil, (c),
			// (b c), then (a b c).
			for (int i = entries.Length - 1; i >= 0; i--)
			{
				list = entries[i].cross(Compound.consFunc, list);
			}
			// Holds one result per name, in name order.
			return list;
		}
	}
}
