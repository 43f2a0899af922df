/*
 * Builds one long list by calling the function bound to SymbolConstants.ListAll once for each of
 * 50 MappingTable entries and chaining the results together with Compound.consFunc. Each call gets
 * a fresh two-element list whose head is the entry and whose second element is Globals.TRUE, along
 * with a null second argument and the caller's globals. The results are joined front to back in
 * the order they are written. BuildList on the same class supplies everything after the last of
 * them, so the output is those 50 results followed by BuildList's result.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex
{
	using MappingTable = Zenletia.Evaluator.GlobalVars.MappingTable;
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;

    public partial class ArgumentListBuilder : Zenletia.Kablok.Runtime.utils.FileBase
    {
    
    	    
          
              
          /// <summary>
          /// Takes the environment used to resolve SymbolConstants.ListAll and the globals passed
          /// to every apply call and to BuildList. The lookup is repeated for every entry rather
          /// than done once, so each call resolves the name in env at the moment that call runs.
          /// For example, the first element of the result is what the ListAll function returns for
          /// the list (ColorDepthType TRUE), and position 51 onward holds whatever BuildList(env,
          /// globals) returns.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSexpList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
              // C# evaluates a receiver before its arguments, so in each a.cross(consFunc, rest)
              // the apply call that produces a runs before anything in rest. The 50 apply calls
              // therefore happen top to bottom, and BuildList runs last. The list is still joined
              // from the inside out: the MenuMergeTypeName result is consed onto BuildList's
              // result, then MenuGlyphTypeName onto that, and so on up to ColorDepthType, which
              // ends up first. Each (entry TRUE) argument is made by consing TRUE onto
              // Compound.nil and then the entry onto that. Adding an entry means inserting one
              // line and one more closing parenthesis.
              return
    	        env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ColorDepthType).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ColumnClickEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ColumnHeaderStyleTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ComboBoxStyleTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ContentsResizedEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.CursorTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.CursorsTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DataGridLineStyleTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DateBoldEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DateRangeEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DateTimePickerFormatTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DayTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.AnchorEditorTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DockEditorTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DialogResultTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DockStyleTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DragActionTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DragDropEffectsTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DragEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DrawItemEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DrawItemStateTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.DrawModeTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.FormBorderStyleTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.FormStartPositionTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.FormWindowStateTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.GiveFeedbackEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.HelpEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.HorizontalAlignmentTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ImageListTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ImageListStreamerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.InputLanguageTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.InputLanguageChangedEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.InputLanguageChangingEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ItemActivation).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ItemBoundsPortionTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ItemCheckEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ItemDragEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.KeyEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.KeyPressEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.KeysTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.LabelEditEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.LayoutEventArgsTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.LayoutEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.LeftRightAlignmentTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.ListViewAlignmentTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.MdiClientTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.MdiLayoutTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.MeasureItemEventHandlerTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.MenuGlyphTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    		     env.lookupVariable(SymbolConstants.ListAll).apply(((Sexp)MappingTable.MenuMergeTypeName).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,
    	      	 BuildList(env, globals)))))))))))))))))))))))))))))))))))))))))))))))))));
          }
      
    }
}
