/*
 * Builds, once, the fixed set of atom values that the partial class xxxxx keeps in static fields.
 * It uses the IntegerAtom, StringAtom and FloatAtom types from the S-expression atoms namespace.
 * Many of the strings are qualified type or member names from Java AWT, applet, io, lang and net
 * APIs and from .NET System, System.Drawing and System.Windows.Forms, often wrapped in single
 * quotes; the rest are key names, color words, bare member names and short tokens. Every value
 * comes straight from a literal and no field is read during the build, so the only ordering that
 * matters is the runtime's guarantee that all assignments finish before other code can use the
 * class.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_jnbhf00_nmtq
{
	public partial class xxxxx
	{
		/// <summary>
		/// Has no access modifier and no parameters because C# permits neither on a static
		/// constructor. The runtime runs it at most once per application domain, before the first
		/// instance is created or any static member is referenced, and other threads that touch the
		/// class wait until it returns. If an atom constructor called here throws, the error
		/// reaches callers as a TypeInitializationException and the class stays unusable in that
		/// application domain, so any new entry must pass a value its atom type accepts.
		/// </summary>
		static  xxxxx()
		{
			// Every integer in the table carries the L suffix, so each literal is already a long
			// when IntegerAtom receives it; -1 is the only negative value among them.
			m3852 = new IntegerAtom(-1L);
			m984 = new IntegerAtom(1L);
			// Each right-hand side constructs a new atom from a constant and none reads another
			// field, so these assignments can be reordered or regrouped without changing any
			// stored value. An added entry that did read a field would have to come after that
			// field's assignment here, or it would see the field's earlier value instead of the
			// atom built below. The bare word in this entry also ends the longer dotted text held
			// in m8538.
			z18781 = new StringAtom("MultiSimple");
			z18401 = new IntegerAtom(4L);
			// Bare qualified names like this one stay distinct from the quoted entries: an
			// apostrophe is the first and last character of every quoted text, so a bare and a
			// quoted text never compare equal even when the dotted part is identical, as with m642
			// System.Exception and m14476 'System.Exception'.
			z11843 = new StringAtom("java.awt.Color");
			z18299 = new StringAtom("SetSelected");
			// The single quotes are ordinary characters of the C# literal, so the stored text
			// opens and closes with an apostrophe; here the dotted name
			// java.awt.Graphics.drawChars has 27 characters and the stored string 29.
			z16631 = new StringAtom("'java.awt.Graphics.drawChars'");
			z115613 = new StringAtom("'java.awt.event.KeyEvent.getKeyCode'");
			z1225 = new IntegerAtom(2L);
			m7008 = new StringAtom("Truncate");
			z1151 = new StringAtom("'java.applet.Applet.getDocumentBase'");
			m5510 = new IntegerAtom(12L);
			z16887 = new StringAtom("'java.awt.Graphics.fill3DRect'");
			// One of thirteen color words in the block (Yellow, Gray, Orange, Blue, Green, Black,
			// Magenta, Red, White, Cyan, Pink, LightGray, DarkGray). They match the thirteen
			// predefined java.awt.Color constants by name but start with a capital, the way
			// System.Drawing.Color names its properties.
			m2090 = new StringAtom("Yellow");
			z13721 = new StringAtom("'java.awt.Component.setVisible'");
			// Zero, one, two and four are held in z1989, m984, z1225 and z18401. Each is its own
			// new IntegerAtom, so a reference comparison against an atom of equal value built
			// anywhere else is false, and only a comparison by value can match them.
			z1989 = new IntegerAtom(0L);
			// Fourteen quoted java.awt.Cursor names ending in _CURSOR appear in the block,
			// covering DEFAULT, CROSSHAIR, TEXT, WAIT, HAND, MOVE and the eight RESIZE directions
			// N, S, E, W, NE, NW, SE and SW. The quoted java.awt.Frame cursor names are separate
			// strings because their class segment differs.
			z14851 = new StringAtom("'java.awt.Cursor.WAIT_CURSOR'");
			// The quoted SystemColors texts carry the full System.Drawing path. The bare member
			// words such as m11890 ControlLight are separate atoms, so the two forms never share a
			// string value.
			z111889 = new StringAtom("'System.Drawing.SystemColors.ControlLight'");
			z11399 = new StringAtom("System.Windows.Forms.ComboBoxStyle");
			m2504 = new StringAtom("System.IntPtr");
			// One of 26 one-letter texts: every capital from A to Z is present as its own atom,
			// scattered through the block rather than kept in alphabetical order, beside longer
			// key words such as PageDown and NumPad5.
			z116425 = new StringAtom("E");
			m1694 = new StringAtom("G");
			z116493 = new StringAtom("F");
			m12758 = new StringAtom("SelectionLength");
			m2224 = new StringAtom("Bounds");
			m1958 = new StringAtom("Gray");
			m17046 = new StringAtom("M");
			z117007 = new StringAtom("L");
			m17234 = new StringAtom("O");
			z19003 = new StringAtom("'java.awt.Menu.insertSeparator'");
			m11982 = new StringAtom("'System.Drawing.SystemColors.Desktop'");
			m12744 = new StringAtom("SelectedText");
			m1118 = new StringAtom("Panel");
			m5152 = new StringAtom("Height");
			// The temp_ texts differ only after the prefix, and under case-sensitive comparison
			// case matters there too: this one ends in lowercase frame, while m4898 holds
			// temp_Form with a capital F.
			m6114 = new StringAtom("temp_frame");
			m17586 = new StringAtom("W");
			m17354 = new StringAtom("Q");
			m17254 = new StringAtom("P");
			m6212 = new StringAtom("'java.awt.Frame.MOVE_CURSOR'");
			m1692 = new StringAtom("R");
			z114647 = new StringAtom("System.EventArgs");
			z16009 = new StringAtom("'System.Windows.Forms.Form'");
			m134 = new StringAtom("Directory");
			z11689 = new StringAtom("System.Convert");
			m12172 = new StringAtom("ScrollBar");
			m1458 = new StringAtom("SelectedIndex");
			z12757 = new StringAtom("Hide");
			z112287 = new StringAtom("Window");
			m2438 = new StringAtom("BackColor");
			m254 = new StringAtom("isActive");
			m17304 = new StringAtom("OemPeriod");
			z14685 = new StringAtom("'java.awt.Cursor.getDefaultCursor'");
			z16505 = new StringAtom("GraphicsManager.CreateGraphics");
			z119757 = new StringAtom("CapturePixels");
			m8356 = new StringAtom("'java.awt.List.getMinimumSize'");
			z15535 = new StringAtom("System.Drawing.FontStyle");
			m6772 = new StringAtom("DrawPath");
			m8138 = new StringAtom("System.Windows.Forms.ListBox");
			z15887 = new StringAtom("GetHeight");
			z16773 = new StringAtom("CreateGraphicsPath");
			z11825 = new StringAtom("'java.awt.Color.getBlue'");
			z19385 = new StringAtom("Parent");
			// In a regular C# string literal the doubled backslash stands for one backslash, so
			// the stored text is two characters, a backslash followed by the letter a. It is not
			// the \a alert escape, which would be a single control character.
			z113297 = new StringAtom("\\a");
			z14659 = new StringAtom("'java.awt.Cursor.DEFAULT_CURSOR'");
			m252 = new StringAtom("'java.applet.Applet.isActive'");
			z14671 = new StringAtom("'java.awt.Cursor.E_RESIZE_CURSOR'");
			m2478 = new StringAtom("temp_Point");
			z111981 = new StringAtom("'java.awt.SystemColor.DESKTOP'");
			z116633 = new StringAtom("F21");
			z12521 = new StringAtom("System.Drawing.Font");
			m4762 = new StringAtom("'java.awt.Cursor.NE_RESIZE_CURSOR'");
			m12472 = new StringAtom("ScrollBars");
			m6934 = new StringAtom("FillPath");
			z116663 = new StringAtom("F24");
			m1690 = new StringAtom("ToInt32");
			z1193 = new StringAtom("CurrentUICulture");
			z16919 = new StringAtom("FillEllipse");
			z110537 = new StringAtom("IntersectsWith");
			m6490 = new StringAtom("temp_Graphics");
			z115619 = new StringAtom("'System.Windows.Forms.KeyEventArgs.KeyValue'");
			m17622 = new StringAtom("System.Windows.Forms.MouseEventArgs");
			z19053 = new StringAtom("java.awt.MenuComponent");
			m6404 = new StringAtom("'java.awt.Frame.W_RESIZE_CURSOR'");
			m6534 = new StringAtom("Border3DStyle");
			m11924 = new StringAtom("'java.awt.SystemColor.CONTROL_TEXT'");
			z14819 = new StringAtom("'java.awt.Cursor.SW_RESIZE_CURSOR'");
			m642 = new StringAtom("System.Exception");
			m1664 = new StringAtom("Color");
			m8234 = new StringAtom("SelectionMode");
			m16146 = new StringAtom("Oemcomma");
			m17264 = new StringAtom("PageDown");
			m7114 = new StringAtom("GraphicsManager.manager.SetColor");
			m5020 = new StringAtom("System.Windows.Forms.FormBorderStyle.SizableToolWindow");
			m7578 = new StringAtom("'java.awt.Label.getAlignment'");
			// The leading dot is part of the text, so this atom is one character longer than
			// z110123 AddPointToGraphicsPath and never equals it. m10224 and z16773 form the same
			// pair for CreateGraphicsPath.
			z110121 = new StringAtom(".AddPointToGraphicsPath");
			m258 = new StringAtom("System.Boolean");
			z112143 = new StringAtom("'System.Drawing.SystemColors.WindowText'");
			z118757 = new StringAtom("getBlueMask");
			m2480 = new StringAtom("GetChildAtPoint");
			m18146 = new StringAtom("java.awt.image.ColorModel");
			m2024 = new StringAtom("Orange");
			m4726 = new StringAtom("'java.awt.Cursor.HAND_CURSOR'");
			z14065 = new StringAtom("Left");
			z1713 = new StringAtom("Text");
			z1951 = new StringAtom("System.Windows.Forms.Panel");
			m2502 = new StringAtom("temp_Cursor");
			m2836 = new StringAtom("Visible");
			m5190 = new StringAtom("'System.Drawing.Size.ToString'");
			z112639 = new StringAtom("Vertical");
			z113669 = new StringAtom("GetInstalledFonts");
			z114193 = new StringAtom("Clipboard");
			m19358 = new StringAtom("GetAlphaValues");
			z112183 = new StringAtom("'System.Drawing.SystemColors.Scrollbar'");
			m4140 = new StringAtom("CopyTo");
			z14635 = new StringAtom("Cross");
			m5992 = new StringAtom("'java.awt.FontMetrics.toString'");
			m11270 = new StringAtom("System.Windows.Forms.ScrollableControl");
			m18728 = new StringAtom("ColorSupport.GetAlphaMask");
			m14526 = new StringAtom("'System.Windows.Forms.DataObject.GetFormats'");
			m7220 = new StringAtom("System.SystemException");
			m10272 = new StringAtom("System.Windows.Forms.ContextMenu");
			m18368 = new StringAtom("ColorSupport.GetBlueFromColor");
			// F12 belongs to a complete run of function-key texts F1 through F24, 24 atoms in all,
			// placed out of numeric order. The lone letter F in z116493 is a different,
			// one-character text that no F-key entry equals.
			z116533 = new StringAtom("F12");
			z116543 = new StringAtom("F13");
			z114527 = new StringAtom("GetFormats");
			z116523 = new StringAtom("F11");
			z116573 = new StringAtom("F16");
			z116583 = new StringAtom("F17");
			m3502 = new StringAtom("Focus");
			z116563 = new StringAtom("F15");
			m19908 = new StringAtom("Dimensions");
			m16950 = new StringAtom("KanjiMode");
			z116593 = new StringAtom("F18");
			z116603 = new StringAtom("F19");
			z117431 = new StringAtom("Scroll");
			m13668 = new StringAtom("'java.awt.Toolkit.getFontList'");
			z14829 = new StringAtom("'java.awt.Cursor.TEXT_CURSOR'");
			z14881 = new StringAtom("java.awt.Dialog");
			z114889 = new StringAtom("NewValue");
			z12731 = new StringAtom("Focused");
			m7260 = new StringAtom("Graphics");
			z1907 = new StringAtom("SetCheckBox");
			z13571 = new StringAtom("'java.awt.Component.setBounds'");
			m880 = new StringAtom("java.lang.String");
			z16533 = new StringAtom("DrawBorder3D");
			z116623 = new StringAtom("F20");
			z116653 = new StringAtom("F23");
			z116643 = new StringAtom("F22");
			z115017 = new StringAtom("java.awt.event.ComponentEvent.getComponent");
			z1845 = new StringAtom("System.Windows.Forms.CheckBox");
			// This text and m240 System.void differ only in the case of the v, so they are two
			// different strings under ordinal comparison. The capital-V spelling is the .NET type
			// name that C#'s void keyword stands for.
			z151 = new StringAtom("System.Void");
			m956 = new StringAtom("System.ComponentModel.IContainer");
			m16116 = new StringAtom("OemCloseBrackets");
			z17009 = new StringAtom("ClipBounds");
			z115591 = new StringAtom("KeyValue");
			z112681 = new StringAtom("Multiline");
			m1968 = new StringAtom("Green");
			z13929 = new StringAtom("'System.Drawing.ContainerControl.Controls.Add'");
			z118803 = new StringAtom("getRed");
			m1824 = new StringAtom("method");
			m12144 = new StringAtom("WindowText");
			z118353 = new StringAtom("ColorSupport.GetAlphaFromColor");
			z1191 = new StringAtom("Globalization");
			z118817 = new StringAtom("getRedMask");
			z114525 = new StringAtom("'java.awt.datatransfer.StringSelection.getTransferDataFlavors'");
			// The block creates ten integer atoms: -1, 0, 1, 2, 4, 12, 255, 1073, 131072 and
			// 196608. This one is the only value between 12 and 1073.
			z11743 = new IntegerAtom(255L);
			z15201 = new StringAtom("Width");
			z1931 = new StringAtom("Checked");
			m4634 = new StringAtom("Cursors");
			m1346 = new StringAtom("Items");
			m12154 = new StringAtom("MenuText");
			// Quoted System.Windows.Forms.Cursors texts sit beside bare member words like m4752
			// SizeNS. The bare word holds only the member name, while the quoted form holds the
			// whole path plus apostrophes, so for SizeNS the lengths are 6 and 37.
			z14751 = new StringAtom("'System.Windows.Forms.Cursors.SizeNS'");
			m7646 = new StringAtom("'java.awt.Label.RIGHT'");
			m7582 = new StringAtom("System.Drawing.ContentAlignment");
			m11806 = new StringAtom("ActiveBorder");
			m17314 = new StringAtom("Oemplus");
			z118713 = new StringAtom("getAlpha");
			z16393 = new StringAtom("'java.awt.Frame.TEXT_CURSOR'");
			m11856 = new StringAtom("'System.Drawing.SystemColors.Control'");
			m6548 = new StringAtom("System.Windows.Forms.Border3DStyle.RaisedInner");
			// The quoted FontMetrics texts keep Java's lowercase method names, such as getAscent,
			// getDescent and getHeight. The bare words m5844 GetAscent, m5860 GetDescent and
			// z15887 GetHeight start with a capital, so the two spellings are different strings
			// under case-sensitive comparison.
			m5842 = new StringAtom("'java.awt.FontMetrics.getAscent'");
			z115279 = new StringAtom("Right");
			m5656 = new StringAtom("System.Drawing.FontStyle.Italic");
			z116921 = new StringAtom("K");
			z15339 = new StringAtom("'java.awt.FileDialog.getFile'");
			z19707 = new StringAtom("MenuItem");
			m6904 = new StringAtom("FillPie");
			m12346 = new StringAtom("System.Windows.Forms.TextBox");
			m236 = new StringAtom("init");
			m2602 = new StringAtom("'java.awt.Component.getLocationOnScreen'");
			z116037 = new StringAtom("Back");
			z114743 = new StringAtom("'java.awt.event.ActionEvent.getModifiers'");
			m18758 = new StringAtom("ColorSupport.GetBlueMask");
			z14661 = new StringAtom("Default");
			m6564 = new StringAtom("DrawArc");
			z110865 = new StringAtom("'System.Windows.Forms.ScrollEventArgs'");
			z116385 = new StringAtom("Delete");
			z17181 = new StringAtom("Translate");
			m3864 = new StringAtom("java.awt.Component");
			z18963 = new StringAtom("'java.awt.Menu.insert'");
			m12082 = new StringAtom("Info");
			m14372 = new StringAtom("java.awt.datatransfer.DataFlavor");
			m10134 = new StringAtom("GetBounds");
			z14899 = new StringAtom("FormBorderStyle");
			z116513 = new StringAtom("F10");
			m4752 = new StringAtom("SizeNS");
			z116553 = new StringAtom("F14");
			m11888 = new StringAtom("'java.awt.SystemColor.CONTROL_HIGHLIGHT'");
			m12436 = new StringAtom("'java.awt.TextArea.getPreferredSize'");
			z193 = new StringAtom("System.String");
			z110151 = new StringAtom("IsVisible");
			m42 = new StringAtom("Dispose");
			m6532 = new StringAtom("ControlPaint");
			z11675 = new StringAtom("Blue");
			m6684 = new StringAtom("CreateRectangle");
			m11794 = new StringAtom("ActiveCaption");
			m10264 = new StringAtom("GetYPoints");
			z117829 = new StringAtom("ClipRectangle");
			z11473 = new StringAtom("'java.awt.Choice.getSelectedItem'");
			z18429 = new StringAtom("SelectedIndices");
			z16291 = new StringAtom("'java.awt.Frame.SE_RESIZE_CURSOR'");
			z114147 = new StringAtom("System.Windows.Forms.Clipboard");
			m6304 = new StringAtom("'java.awt.Frame.setCursor'");
			m7562 = new StringAtom("property");
			m6444 = new StringAtom("Rectangle");
			m1192 = new StringAtom("System.Windows.Forms.MenuItem");
			z18235 = new StringAtom("System.Windows.Forms.SelectionMode.One");
			m2368 = new StringAtom("PerformLayout");
			m10174 = new StringAtom("System.Drawing.RectangleF");
			m15738 = new StringAtom("'java.awt.event.KeyEvent.toString()'");
			z110523 = new StringAtom("Intersect");
			m17364 = new StringAtom("OemQuotes");
			z19869 = new StringAtom("'java.awt.MenuShortcut.MenuShortcut'");
			m17104 = new StringAtom("IMENonconvert");
			m11366 = new StringAtom("AutoScrollPosition");
			z14631 = new StringAtom("'System.Windows.Forms.Cursors.Cross'");
			z118869 = new StringAtom("ImageSupport.FilterImage");
			m19666 = new StringAtom("PixelCapturer");
			m5496 = new StringAtom("Bold");
			m11792 = new StringAtom("'System.Drawing.SystemColors.ActiveCaption'");
			m3170 = new StringAtom("java.awt.Graphics");
			z14673 = new StringAtom("SizeWE");
			// The capitalised Constructor here and the lowercase constructor in z11739 are
			// different strings. The same split holds for m150 Method against m1824 method, and
			// for m14456 Field against z112605 field.
			z16679 = new StringAtom("Constructor");
			z14901 = new StringAtom("SizableToolWindow");
			m350 = new StringAtom("start");
			z115259 = new StringAtom("MouseButtons");
			m12370 = new StringAtom("AppendText");
			m2098 = new StringAtom("System.Windows.Forms.Control");
			z12695 = new StringAtom("System.Drawing.Size");
			z112607 = new StringAtom("Both");
			z114747 = new StringAtom("ModifierKeys");
			m5340 = new StringAtom("'System.Windows.Forms.FileDialog.FileName'");
			z15305 = new StringAtom("temp_file_dialog");
			z15681 = new StringAtom("Italic");
			m11816 = new StringAtom("'java.awt.SystemColor.ACTIVE_CAPTION_TEXT'");
			z114475 = new StringAtom("'java.awt.datatransfer.MimeTypeParseException'");
			m5064 = new StringAtom("FixedToolWindow");
			m3004 = new StringAtom("Console");
			m18412 = new StringAtom("ColorSupport.GetRedFromColor");
			m4356 = new StringAtom("minimumSize");
			z114257 = new StringAtom("System.Windows.Forms.DataFormats");
			m2518 = new StringAtom("Font");
			z114477 = new StringAtom("Exception");
			z116395 = new StringAtom("Divide");
			z110675 = new StringAtom("RectangleSupport.ReshapeRectangle");
			z112275 = new StringAtom("'java.awt.SystemColor.toString'");
			m3698 = new StringAtom("'System.Windows.Forms.Control.Size'");
			m12518 = new StringAtom("'java.awt.TextArea.minimumSize'");
			z111481 = new StringAtom("'java.awt.ScrollPane.ScrollPane(int)'");
			z15341 = new StringAtom("FileName");
			m19418 = new StringAtom("GetGreenValues");
			z11747 = new StringAtom("'System.Drawing.Color.FromArgb'");
			m16812 = new StringAtom("Help");
			z118833 = new StringAtom("getRGB");
			z15189 = new StringAtom("'java.awt.Dimension.toString'");
			m4774 = new StringAtom("'java.awt.Cursor.NW_RESIZE_CURSOR'");
			// Four quoted TextArea SCROLLBARS_ texts appear: BOTH here, NONE in m12628,
			// VERTICAL_ONLY in m12638 and HORIZONTAL_ONLY in z112617. The bare words Both, None,
			// Vertical and Horizontal are held separately, and only Both also has a full dotted
			// System.Windows.Forms.ScrollBars text, in z112687.
			m12606 = new StringAtom("'java.awt.TextArea.SCROLLBARS_BOTH'");
			m12618 = new StringAtom("Horizontal");
			m1398 = new StringAtom("DropDownStyle");
			m17204 = new StringAtom("NumPad7");
			z114829 = new StringAtom("System.Windows.Forms.ScrollEventType");
			m17184 = new StringAtom("NumPad5");
			m19690 = new StringAtom("GetColor");
			m17164 = new StringAtom("NumPad3");
			z18341 = new StringAtom("temp_ListBox");
			m5704 = new StringAtom("'java.awt.Font.Plain'");
			z116375 = new StringAtom("Decimal");
			m4080 = new StringAtom("Top");
			z112043 = new StringAtom("InactiveCaptionText");
			z16565 = new StringAtom("GraphicsManager.manager.GetPen");
			m1594 = new StringAtom("Clear");
			m17224 = new StringAtom("NumPad9");
			z116415 = new StringAtom("Down");
			m17074 = new StringAtom("IMEModeChange");
			m14818 = new StringAtom("ScrollEventType");
			z112489 = new StringAtom("temp_TextBox");
			z111913 = new StringAtom("'System.Drawing.SystemColors.ControlDark'");
			z16585 = new StringAtom("DrawBytes");
			m10644 = new StringAtom("temp_Size");
			z14633 = new StringAtom("Forms");
			z114579 = new StringAtom("System.Windows.Forms.IDataObject");
			m9844 = new StringAtom("System.Enum");
			z14219 = new StringAtom("getPreferredSize");
			m5706 = new StringAtom("Regular");
			z118727 = new StringAtom("getAlphaMask");
			z18455 = new StringAtom("SelectedItems");
			z111805 = new StringAtom("'System.Drawing.SystemColors.ActiveBorder'");
			m17084 = new StringAtom("Multiply");
			m11902 = new StringAtom("ControlLightLight");
			z112101 = new StringAtom("'java.awt.SystemColor.INFO_TEXT'");
			z12655 = new StringAtom("System.Windows.Forms.ContainerControl");
			z112005 = new StringAtom("'java.awt.SystemColor.getRGB'");
			m9246 = new StringAtom("'java.awt.MenuBar.remove'");
			z11663 = new StringAtom("Drawing");
			m12552 = new StringAtom("'java.awt.TextArea.preferredSize'");
			z115579 = new StringAtom("'java.awt.event.KeyEvent.getKeyChar()'");
			z14763 = new StringAtom("'System.Windows.Forms.Cursors.SizeNESW'");
			z18481 = new StringAtom("TopIndex");
			m14862 = new StringAtom("java.awt.event.AdjustmentEvent.getAdjustable");
			m11804 = new StringAtom("'java.awt.SystemColor.ACTIVE_CAPTION_BORDER'");
			z13845 = new StringAtom("'System.Windows.Forms.ContainerControl.Controls.Add'");
			z17605 = new StringAtom("temp_Label");
			z16813 = new StringAtom("DrawRectangle");
			m13296 = new StringAtom("Write");
			m980 = new StringAtom("temp_array");
			m10604 = new StringAtom("java.awt.Dimension");
			m6012 = new StringAtom("Form");
			m14458 = new StringAtom("StringFormat");
			z12823 = new StringAtom("CanFocus");
			m17094 = new StringAtom("N");
			z12561 = new StringAtom("GraphicsManager.manager.GetGraphics");
			z114121 = new StringAtom("BringToFront");
			m14194 = new StringAtom("GetDataObject");
			m17194 = new StringAtom("NumPad6");
			z110373 = new StringAtom("java.awt.Rectangle");
			z118383 = new StringAtom("ColorSupport.GetGreenFromColor");
			m8402 = new StringAtom("ItemHeight");
			z15925 = new StringAtom("'java.awt.FontMetrics.getMaxAscent'");
			z111791 = new StringAtom("'java.awt.SystemColor.ACTIVE_CAPTION'");
			// NumPad0 starts a complete set of ten texts, NumPad0 through NumPad9. Like the D0 to
			// D9 digit texts, they share their spelling with System.Windows.Forms.Keys members,
			// whose qualified type name is held in z114745.
			m17134 = new StringAtom("NumPad0");
			z19247 = new StringAtom("'System.Windows.Forms.MainMenu.MenuItems.Remove'");
			z16797 = new StringAtom("DrawLines");
			z14841 = new StringAtom("'java.awt.Cursor.W_RESIZE_CURSOR'");
			m10934 = new StringAtom("Minimum");
			m2564 = new StringAtom("CreateGraphics");
			z114513 = new StringAtom("System.Type");
			m17294 = new StringAtom("Pause");
			z112029 = new StringAtom("'java.awt.SystemColor.INACTIVE_CAPTION_BORDER'");
			z15309 = new StringAtom("OpenFileDialog");
			m12680 = new StringAtom("System.Windows.Forms.ScrollBars");
			z117479 = new StringAtom("Space");
			m150 = new StringAtom("Method");
			z14809 = new StringAtom("'java.awt.Cursor.SE_RESIZE_CURSOR'");
			m2588 = new StringAtom("Location");
			z16077 = new StringAtom("'java.awt.Frame.E_RESIZE_CURSOR'");
			m10522 = new StringAtom("intersection");
			// The largest integer in the table. It and m9870 also fit in the range of int, so the
			// L suffix changes only the literal's type, not its value.
			m9874 = new IntegerAtom(196608L);
			z14647 = new StringAtom("'System.Windows.Forms.Cursor'");
			z16383 = new StringAtom("'java.awt.Frame.SW_RESIZE_CURSOR'");
			m8538 = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
			m19330 = new StringAtom("IndexedColorArray");
			z12919 = new StringAtom("java.io.PrintStream");
			z16589 = new StringAtom("GraphicsManager.manager.GetFont");
			m11876 = new StringAtom("'java.awt.SystemColor.CONTROL_DK_SHADOW'");
			z112687 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
			z14139 = new StringAtom("temp_container");
			m4902 = new StringAtom("ShowInTaskbar");
			m13026 = new StringAtom("PasswordChar");
			z16741 = new StringAtom("DrawLine");
			z118453 = new StringAtom("PixelBits");
			m240 = new StringAtom("System.void");
			m988 = new StringAtom("Object");
			m12678 = new StringAtom("WordWrap");
			z1303 = new StringAtom("ResizeControl");
			z111353 = new StringAtom("AutoScroll");
			m11818 = new StringAtom("ActiveCaptionText");
			z110223 = new StringAtom("'java.awt.Polygon.Polygon'");
			z117441 = new StringAtom("OemSemicolon");
			z11979 = new StringAtom("GetHashCode");
			z116087 = new StringAtom("CapsLock");
			m4630 = new StringAtom("'java.awt.Cursor.CROSSHAIR_CURSOR'");
			z15953 = new StringAtom("'java.awt.FontMetrics.getMaxDescent'");
			z118743 = new StringAtom("getBlue");
			m4660 = new StringAtom("'System.Windows.Forms.Cursors.Default'");
			z19729 = new StringAtom("'java.awt.MenuItem.paramString'");
			z113715 = new StringAtom("FromFile");
			m17174 = new StringAtom("NumPad4");
			m17154 = new StringAtom("NumPad2");
			z16159 = new StringAtom("Menu");
			z119373 = new StringAtom("GetBlueFromPixel");
			m17144 = new StringAtom("NumPad1");
			m3850 = new StringAtom("System.Int32");
			z118441 = new StringAtom("ColorSupport.GetRGBDefault");
			z11475 = new StringAtom("SelectedItem");
			z17579 = new StringAtom("TextAlign");
			m4738 = new StringAtom("'java.awt.Cursor.MOVE_CURSOR'");
			z11665 = new StringAtom("Black");
			z14205 = new StringAtom("getMinimumSize");
			m11878 = new StringAtom("ControlDarkDark");
			m8964 = new StringAtom("'System.Windows.Forms.MenuItem.MenuItems.Add'");
			m6090 = new StringAtom("LOGM");
			z16683 = new StringAtom("DrawImage");
			z110053 = new StringAtom("'java.awt.Point.toString'");
			m1474 = new StringAtom("'System.Windows.Forms.ComboBox.SelectedItem'");
			m1904 = new StringAtom("'java.awt.Color.getGreen'");
			z16549 = new StringAtom("System.Windows.Forms.Border3DStyle.SunkenOuter");
			z12123 = new StringAtom("ContextMenu");
			m2014 = new StringAtom("Magenta");
			m6222 = new StringAtom("'java.awt.Frame.N_RESIZE_CURSOR'");
			z110921 = new StringAtom("Maximum");
			m12320 = new StringAtom("'java.awt.SystemColor.WINDOW_TEXT'");
			m11912 = new StringAtom("'java.awt.SystemColor.CONTROL_SHADOW'");
			z115269 = new StringAtom("Middle");
			m930 = new StringAtom("temp_CheckBox");
			m8532 = new StringAtom("System.Windows.Forms.ListBox.DefaultItemHeight");
			m14934 = new StringAtom("SmallIncrement");
			z12605 = new StringAtom("PointToScreen");
			z111983 = new StringAtom("Desktop");
			z14861 = new StringAtom("System.Windows.Forms.Form");
			z117499 = new StringAtom("Subtract");
			z11071 = new StringAtom("Add");
			// One of six bare ScrollEventType member words, with ThumbTrack, SmallIncrement,
			// SmallDecrement, LargeIncrement and LargeDecrement. The qualified enum type name is a
			// separate atom in z114829 and is not joined to any of them in this block.
			z114819 = new StringAtom("ThumbPosition");
			m18330 = new StringAtom("Finalize");
			m1946 = new StringAtom("ToArgb");
			z115039 = new StringAtom("System.Windows.Forms.ControlEventArgs");
			m15424 = new StringAtom("Shift");
			z1705 = new StringAtom("temp_Button");
			m7606 = new StringAtom("Label");
			m6200 = new StringAtom("System.Windows.Forms.FormBorderStyle.Sizable");
			z112309 = new StringAtom("'System.Drawing.SystemColors.WindowFrame'");
			m13714 = new StringAtom("Image");
			m14456 = new StringAtom("Field");
			m4830 = new StringAtom("'System.Windows.Forms.Cursors.IBean'");
			m14876 = new StringAtom("Type");
			z115559 = new StringAtom("System.Windows.Forms.KeyEventArgs");
			z16439 = new StringAtom("System.Drawing");
			z15549 = new StringAtom("FontFamily");
			m5266 = new StringAtom("System.Windows.Forms.OpenFileDialog");
			z11397 = new StringAtom("temp_ComboBox");
			z16351 = new StringAtom("FixedSingle");
			z11739 = new StringAtom("constructor");
			m15586 = new StringAtom("KeyChar");
			z16889 = new StringAtom("FillRectangle");
			m2004 = new StringAtom("LightGray");
			z113 = new StringAtom("System.Windows.Forms.UserControl");
			z114509 = new StringAtom("GetData");
			m6092 = new StringAtom("DIFF");
			z16093 = new StringAtom("BEHAVE");
			z14063 = new StringAtom("getAlignmentX");
			m3572 = new StringAtom("'System.Windows.Forms.Control.Bounds'");
			z111925 = new StringAtom("'System.Drawing.SystemColors.ControlText'");
			m17214 = new StringAtom("NumPad8");
			z114457 = new StringAtom("'System.Windows.Forms.DataFormats.StringFormat'");
			m4924 = new StringAtom("java.awt.Frame");
			z114849 = new StringAtom("LargeIncrement");
			m4852 = new StringAtom("'System.Windows.Forms.Cursors.WaitCursor'");
			m10550 = new StringAtom("IsEmpty");
			z111793 = new StringAtom("SystemColors");
			m14108 = new StringAtom("SendToBack");
			m14476 = new StringAtom("'System.Exception'");
			m12142 = new StringAtom("'java.awt.SystemColor.MENU_TEXT'");
			m6582 = new StringAtom("'System.Drawing.Graphics.DrawString'");
			z15325 = new StringAtom("InitialDirectory");
			z112899 = new StringAtom("SelectAll");
			m2642 = new StringAtom("Name");
			m4728 = new StringAtom("Hand");
			z19359 = new StringAtom("SystemInformation");
			z110311 = new StringAtom("'System.Windows.Forms.ContextMenu.Show'");
			m4064 = new StringAtom("System.Single");
			m3722 = new StringAtom("'System.Windows.Forms.Control.Visible'");
			z1207 = new StringAtom("getParameter");
			m11914 = new StringAtom("ControlDark");
			z1667 = new StringAtom("System.Windows.Forms.Button");
			m12628 = new StringAtom("'java.awt.TextArea.SCROLLBARS_NONE'");
			z16581 = new StringAtom("'java.awt.Graphics.drawBytes'");
			z112579 = new StringAtom("Substring");
			m6632 = new StringAtom("DrawString");
			m15614 = new StringAtom("'System.Windows.Forms.KeyEventArgs.KeyChar'");
			m4750 = new StringAtom("'java.awt.Cursor.N_RESIZE_CURSOR'");
			m17244 = new StringAtom("OemOpenBrackets");
			m6438 = new StringAtom("FillRegion");
			m1504 = new StringAtom("Insert");
			m4672 = new StringAtom("'System.Windows.Forms.Cursors.SizeWE'");
			z116067 = new StringAtom("C");
			z11695 = new StringAtom("B");
			z116175 = new StringAtom("IMEConvert");
			m15812 = new StringAtom("D1");
			// D1 is one of ten digit-key texts, D0 through D9. Each is two characters and differs
			// from the single letter D in z116205, so no digit key equals that letter.
			m15802 = new StringAtom("D0");
			z116435 = new StringAtom("End");
			m15822 = new StringAtom("D2");
			m15852 = new StringAtom("D5");
			m15842 = new StringAtom("D4");
			m15872 = new StringAtom("D7");
			m15862 = new StringAtom("D6");
			m15892 = new StringAtom("D9");
			m2604 = new StringAtom("temp_Control");
			m10908 = new StringAtom("SmallChange");
			z17129 = new StringAtom("GraphicsManager.manager.SetFont");
			z16281 = new StringAtom("'java.awt.Frame.S_RESIZE_CURSOR'");
			z1131 = new StringAtom("System.Uri");
			z14727 = new StringAtom("'System.Windows.Forms.Cursors.Hand'");
			m12308 = new StringAtom("'java.awt.SystemColor.WINDOW_BORDER'");
			m4898 = new StringAtom("temp_Form");
			m5844 = new StringAtom("GetAscent");
			z119461 = new StringAtom("GetRedValues");
			z16541 = new StringAtom("SunkenOuter");
			m17818 = new StringAtom("System.Windows.Forms.PaintEventArgs");
			z19585 = new StringAtom("None");
			z14775 = new StringAtom("'System.Windows.Forms.Cursors.SizeNWSE'");
			z114791 = new StringAtom("System.Windows.Forms.ScrollEventArgs");
			z1169 = new StringAtom("getImage");
			m5886 = new StringAtom("'java.awt.FontMetrics.getHeight'");
			z112469 = new StringAtom("'java.awt.TextArea.getScrollbarVisibility'");
			m12886 = new StringAtom("Select");
			m9928 = new StringAtom("java.awt.Panel");
			m1780 = new StringAtom("DarkGray");
			z110711 = new StringAtom("RectangleSupport.SetBoundsRectangle");
			z119403 = new StringAtom("GetGreenFromPixel");
			m10310 = new StringAtom("'java.awt.PopupMenu.show'");
			m5462 = new StringAtom("ShowDialog");
			z110253 = new StringAtom("GetXPoints");
			m17274 = new StringAtom("PageUp");
			z114497 = new StringAtom("System.Windows.Forms.DataObject");
			m15590 = new StringAtom("char");
			z16829 = new StringAtom("'System.Drawing.Graphics.DrawRectangle'");
			z112017 = new StringAtom("'java.awt.SystemColor.INACTIVE_CAPTION'");
			z13847 = new StringAtom("temp_Int");
			z115637 = new StringAtom("'System.Windows.Forms.KeyEventArgs.Modifiers.ToString'");
			m6586 = new StringAtom("ToByteArray");
			z12947 = new StringAtom("java.io.PrintWriter");
			m1070 = new StringAtom("Controls");
			z117795 = new StringAtom("'java.awt.event.MouseEvent.paramString'");
			z116503 = new StringAtom("F1");
			m10224 = new StringAtom(".CreateGraphicsPath");
			z116713 = new StringAtom("F7");
			z116703 = new StringAtom("F6");
			m11488 = new StringAtom("this");
			z116683 = new StringAtom("F4");
			m6970 = new StringAtom("'java.awt.Graphics.fillRoundRect'");
			m5858 = new StringAtom("'java.awt.FontMetrics.getDescent'");
			m6394 = new StringAtom("'System.Windows.Forms.Cursors.IBeam'");
			m5006 = new StringAtom("Modal");
			// The quoted java.awt.Label CENTER, LEFT and RIGHT texts are kept here and in z17623
			// and m7646. The bare ContentAlignment words MiddleCenter, MiddleLeft and MiddleRight
			// are held in m7566, m7624 and z17647.
			z17563 = new StringAtom("'java.awt.Label.CENTER'");
			m5306 = new StringAtom("Title");
			m17638 = new StringAtom("Clicks");
			m5618 = new StringAtom("Style");
			// Sizable, FixedSingle, SizableToolWindow and FixedToolWindow appear as bare words,
			// and full dotted texts exist only for Sizable and SizableToolWindow, in m6200 and
			// m5020. This word is a prefix of z14901's text, so a prefix test on Sizable would
			// match both.
			z16345 = new StringAtom("Sizable");
			m8428 = new StringAtom("temp_int_array");
			z112297 = new StringAtom("'java.awt.SystemColor.WINDOW'");
			m19388 = new StringAtom("GetBlueValues");
			m10598 = new StringAtom("NewParam4");
			z17303 = new StringAtom("System.Drawing.Bitmap");
			m3844 = new StringAtom("'java.awt.Container.add'");
			m156 = new StringAtom("getDocumentBase");
			m9868 = new StringAtom("temp_Shortcut");
			z16495 = new StringAtom("SupportClass");
			m6798 = new StringAtom("GetPoints");
			m11890 = new StringAtom("ControlLight");
			z110123 = new StringAtom("AddPointToGraphicsPath");
			m10662 = new StringAtom("System.ValueType");
			m1740 = new StringAtom("'java.awt.Color.Color'");
			z19709 = new StringAtom("NewParam3");
			m13956 = new StringAtom("ActiveControl");
			z19261 = new StringAtom("java.awt.Menu");
			m12808 = new StringAtom("ReadOnly");
			z110987 = new StringAtom("Value");
			m12030 = new StringAtom("'System.Drawing.SystemColors.InactiveBorder'");
			z11653 = new StringAtom("System.Drawing.Color");
			m10864 = new StringAtom("'java.awt.event.AdjustmentEvent'");
			z11333 = new StringAtom("System.Windows.Forms.ComboBox");
			z19681 = new StringAtom("System.Windows.Forms.Shortcut");
			m7866 = new StringAtom("java.awt.AWTEvent");
			z15495 = new StringAtom("FontStyle");
			m6858 = new StringAtom("'java.awt.Graphics.drawString'");
			m15912 = new StringAtom("IMEAceept");
			m15248 = new StringAtom("Keys");
			z1135 = new StringAtom("GetCurrentDirectory");
			z116743 = new StringAtom("FinalMode");
			z110863 = new StringAtom("Event");
			m6052 = new StringAtom("'java.awt.Frame.DEFAULT_CURSOR'");
			m12018 = new StringAtom("'System.Drawing.SystemColors.InactiveCaption'");
			m11900 = new StringAtom("'java.awt.SystemColor.CONTROL_LT_HIGHLIGHT'");
			m6686 = new StringAtom("Pixel");
			m7624 = new StringAtom("MiddleLeft");
			z115639 = new StringAtom("Modifiers");
			m5860 = new StringAtom("GetDescent");
			z111877 = new StringAtom("'System.Drawing.SystemColors.ControlDarkDark'");
			z14191 = new StringAtom("getMaximunSize");
			m1688 = new StringAtom("FromArgb");
			m15484 = new StringAtom("java.awt.event.ItemEvent.getItemSelectable");
			z17565 = new StringAtom("ContentAlignment");
			z16535 = new StringAtom("RaisedInner");
			z117519 = new StringAtom("Tab");
			m892 = new StringAtom("java.awt.CheckboxGroup");
			z114745 = new StringAtom("System.Windows.Forms.Keys");
			z16547 = new StringAtom("System.Windows.Forms.ControlPaint.DrawBorder3D");
			z11931 = new StringAtom("'java.awt.Color.getRed'");
			m12638 = new StringAtom("'java.awt.TextArea.SCROLLBARS_VERTICAL_ONLY'");
			m7180 = new StringAtom("Transform");
			m2044 = new StringAtom("Red");
			m15882 = new StringAtom("D8");
			z17623 = new StringAtom("'java.awt.Label.LEFT'");
			m19036 = new StringAtom("ImageSupport.ChangeFilterDimensions");
			z115249 = new StringAtom("Alt");
			m2080 = new StringAtom("White");
			m220 = new StringAtom("GetParameterInfo");
			m4740 = new StringAtom("SizeAll");
			m4714 = new StringAtom("'java.awt.Cursor.getType'");
			m132 = new StringAtom("System");
			// Quoted twin of z15669. Bold and Italic appear only in bare dotted form, in z15643
			// and m5656, with no quoted counterpart in the block.
			z15705 = new StringAtom("'System.Drawing.FontStyle.Regular'");
			m10950 = new StringAtom("HScrollBar");
			z112103 = new StringAtom("InfoText");
			z110895 = new StringAtom("LargeChange");
			z1905 = new StringAtom("CreateCheckBox");
			m6188 = new StringAtom("'java.awt.Frame.HAND_CURSOR'");
			m6756 = new StringAtom("DrawEllipse");
			z118787 = new StringAtom("getGreenMask");
			z17035 = new StringAtom("GraphicsManager.manager.GetColor");
			m4370 = new StringAtom("OnPaint");
			z116027 = new StringAtom("OemBackslash");
			m2692 = new StringAtom("Size");
			m6458 = new StringAtom("IntersectClip");
			m14914 = new StringAtom("ThumbTrack");
			m9708 = new StringAtom("System.EventHandler");
			m14604 = new StringAtom("'System.Windows.Forms.IDataObject.GetFormats'");
			z110105 = new StringAtom("System.Drawing.Drawing2D.GraphicsPath");
			z12565 = new StringAtom("System.Drawing.Graphics");
			z12503 = new StringAtom("System.Windows.Forms.Cursor");
			m9360 = new StringAtom("MenuFont");
			z11577 = new StringAtom("RemoveAt");
			z113955 = new StringAtom("ContainsFocus");
			m9904 = new StringAtom("'java.awt.MenuShortcut.toString'");
			z11945 = new StringAtom("'java.awt.Color.getRGB'");
			m17334 = new StringAtom("PrintScreen");
			m364 = new StringAtom("stop");
			m1414 = new StringAtom("Count");
			z116673 = new StringAtom("F3");
			z116613 = new StringAtom("F2");
			z112731 = new StringAtom("SelectionStart");
			z110067 = new StringAtom("Offset");
			m6496 = new StringAtom("GraphicsManager");
			z116693 = new StringAtom("F5");
			m19446 = new StringAtom("GetRedFromPixel");
			z115655 = new StringAtom("'System.Windows.Forms.KeyEventArgs.KeyValue.ToString'");
			z13853 = new StringAtom("Controls.SetChildIndex");
			z116723 = new StringAtom("F8");
			m9870 = new IntegerAtom(131072L);
			z119717 = new StringAtom("Pixels");
			m3660 = new StringAtom("'java.awt.Component.setLocation'");
			m11482 = new StringAtom("'System.Windows.Forms.ScrollableControl'");
			z119343 = new StringAtom("GetAlphaFromPixel");
			m88 = new StringAtom("GetUserControlInfo");
			m2034 = new StringAtom("Pink");
			m16842 = new StringAtom("I");
			z14597 = new StringAtom("Validate");
			z11805 = new StringAtom("Equals");
			m16832 = new StringAtom("Home");
			z110363 = new StringAtom("RectangleSupport.AddPointToRectangle");
			// The only floating-point atom in the block. 0.7 is a C# double literal, so the value
			// handed over is the nearest binary double to seven tenths, not exactly seven tenths.
			z11693 = new FloatAtom(0.7);
			m19490 = new StringAtom("TransparentPixel");
			m4764 = new StringAtom("SizeNESW");
			m6888 = new StringAtom("'System.Drawing.Graphics.FillRectangle'");
			z17481 = new StringAtom("Y");
			m15636 = new StringAtom("'java.awt.event.KeyEvent.getKeyModifiersText'");
			// A one-character text holding a hyphen-minus. It is a string atom and has no relation
			// to the integer -1 held in m3852.
			m8902 = new StringAtom("-");
			z1983 = new StringAtom("System.Object");
			m10208 = new StringAtom("PointCount");
			z13697 = new StringAtom("'java.awt.Component.setSize'");
			m12102 = new StringAtom("'System.Drawing.SystemColors.InfoText'");
			z118397 = new StringAtom("ColorSupport.PixelBits");
			m9334 = new StringAtom("System.Windows.Forms.Menu");
			z16677 = new StringAtom("'java.awt.Graphics.drawImage'");
			z14421 = new StringAtom("preferredSize");
			z12275 = new StringAtom("Contains");
			m6094 = new IntegerAtom(1073L);
			// The four-letter text null, not a null reference: the atom is built like every other
			// StringAtom and holds a non-empty string.
			z16269 = new StringAtom("null");
			z13661 = new StringAtom("'System.Windows.Forms.Control.Location'");
			m10348 = new StringAtom("RectangleSupport.AddXYToRectangle");
			m9680 = new StringAtom("'java.awt.MenuItem.getShortcut'");
			z16443 = new StringAtom("Region");
			z114427 = new StringAtom("'java.awt.datatransfer.DataFlavor.stringFlavor'");
			m8534 = new StringAtom("ListBox");
			m13446 = new StringAtom("java.awt.image.ImageProducer");
			m6440 = new StringAtom("SolidBrush");
			z11757 = new StringAtom("Cyan");
			z15097 = new StringAtom("Show");
			m1560 = new StringAtom("Remove");
			z18787 = new StringAtom("One");
			m6828 = new StringAtom("'java.awt.Graphics.drawRoundRect'");
			m17114 = new StringAtom("NumLock");
			m11926 = new StringAtom("ControlText");
			m10118 = new StringAtom("'java.awt.Polygon.addPoint'");
			m11338 = new StringAtom("AutoScrollMinSize");
			m6492 = new StringAtom("'java.awt.Graphics.create'");
			z116205 = new StringAtom("D");
			z1173 = new StringAtom("System.Drawing.Image");
			m6232 = new StringAtom("'java.awt.Frame.NE_RESIZE_CURSOR'");
			m15902 = new StringAtom("A");
			m15832 = new StringAtom("D3");
			z114267 = new StringAtom("java.lang.Class");
			z14079 = new StringAtom("getAlignmentY");
			m8856 = new StringAtom("MenuItems");
			m18788 = new StringAtom("ColorSupport.GetGreenMask");
			m6680 = new StringAtom("'System.Drawing.Graphics.drawImage'");
			z112131 = new StringAtom("'java.awt.SystemColor.MENU'");
			z115615 = new StringAtom("int");
			m16792 = new StringAtom("H");
			z1133 = new StringAtom("IO");
			z116881 = new StringAtom("J");
			z117529 = new StringAtom("U");
			z117509 = new StringAtom("T");
			m6102 = new StringAtom("java.awt.GraphicsConfiguration");
			m17576 = new StringAtom("V");
			z110381 = new StringAtom("RectangleSupport.AddRectangleToRectangle");
			z11687 = new StringAtom("temp_Color");
			z117421 = new StringAtom("S");
			// The quoted java.awt.SystemColor texts and the quoted System.Drawing.SystemColors
			// texts differ in the class segment, SystemColor against SystemColors, as well as in
			// casing. For example, CONTROL here does not match Control in m11856.
			z111855 = new StringAtom("'java.awt.SystemColor.CONTROL'");
			m18818 = new StringAtom("ColorSupport.GetRedMask");
			z112081 = new StringAtom("'System.Drawing.SystemColors.Info'");
			m7508 = new StringAtom("X");
			m8848 = new StringAtom("java.awt.MenuItem");
			m17614 = new StringAtom("Z");
			m7442 = new StringAtom("temp_Rectangle");
			m11486 = new StringAtom("ScrollControlConstructor");
			m192 = new StringAtom("CultureInfo");
			z16497 = new StringAtom("SetClip");
			z11229 = new StringAtom("temp_MenuItem");
			z110469 = new StringAtom("Inflate");
			z110355 = new StringAtom("java.awt.Point");
			m1400 = new StringAtom("DropDownList");
			z14903 = new StringAtom("Owner");
			m4632 = new StringAtom("Windows");
			z116445 = new StringAtom("Enter");
			m3848 = new StringAtom("temp_Container");
			m7882 = new StringAtom("java.awt.Event");
			z15643 = new StringAtom("System.Drawing.FontStyle.Bold");
			z16633 = new StringAtom("GraphicsManager.manager.GetBrush");
			m12182 = new StringAtom("'java.awt.SystemColor.SCROLLBAR'");
			z1153 = new StringAtom("DocumentBase");
			z15669 = new StringAtom("System.Drawing.FontStyle.Regular");
			m12414 = new StringAtom("'java.awt.TextArea.getMinimumSize'");
			// Quoted twin of z1153. With the two apostrophes its length is 14 characters against
			// 12 for the bare DocumentBase.
			m152 = new StringAtom("'DocumentBase'");
			m9584 = new StringAtom("Shortcut");
			m2798 = new StringAtom("Invalidate");
			z14739 = new StringAtom("'System.Windows.Forms.Cursors.SizeAll'");
			m582 = new StringAtom("ToString");
			m19476 = new StringAtom("GetARGBFromPixel");
			z16165 = new StringAtom("System.Windows.Forms.MainMenu");
			z12227 = new StringAtom("System.Drawing.Rectangle");
			z116733 = new StringAtom("F9");
			m12042 = new StringAtom("'System.Drawing.SystemColors.InactiveCaptionText'");
			m6442 = new StringAtom("GraphicsManager.manager.GetBackColor");
			m12298 = new StringAtom("'System.Drawing.SystemColors.Window'");
			// A third spelling of the same word beside m1824 and m150: wrapped in apostrophes, it
			// is 8 characters long instead of 6, so it equals neither.
			m14742 = new StringAtom("'method'");
			m1456 = new StringAtom("'java.awt.Choice.getSelectedIndex'");
			z16091 = new StringAtom("METH");
			z111901 = new StringAtom("'System.Drawing.SystemColors.ControlLightLight'");
			z14799 = new StringAtom("'java.awt.Cursor.S_RESIZE_CURSOR'");
			m4700 = new StringAtom("'java.awt.Cursor.getPredefinedCursor'");
			z111817 = new StringAtom("'System.Drawing.SystemColors.ActiveCaptionText'");
			z118773 = new StringAtom("getGreen");
			z114839 = new StringAtom("LargeDecrement");
			m4646 = new StringAtom("'java.awt.Cursor.Cursor'");
			z14853 = new StringAtom("WaitCursor");
			m10240 = new StringAtom("TranslateGraphicsPath");
			z112617 = new StringAtom("'java.awt.TextArea.SCROLLBARS_HORIZONTAL_ONLY'");
			m12080 = new StringAtom("'java.awt.SystemColor.INFO'");
			z116463 = new StringAtom("Escape");
			m2328 = new StringAtom("Enabled");
			z115583 = new StringAtom("System.Windows.Forms.KeyPressEventArgs");
			m14428 = new StringAtom("'System.Windows.Forms.DataFormats.Text'");
			z16305 = new StringAtom("'System.Windows.Forms.Form.Cursor'");
			z117451 = new StringAtom("Separator");
			z17647 = new StringAtom("MiddleRight");
			z17261 = new StringAtom("FromImage");
			z12479 = new StringAtom("System.Drawing.Point");
			m12132 = new StringAtom("'System.Drawing.SystemColors.Menu'");
			m13812 = new StringAtom("Screen");
			m7566 = new StringAtom("MiddleCenter");
			m19790 = new StringAtom("java.awt.Image");
			z16685 = new StringAtom("GraphicsUnit");
			z116931 = new StringAtom("KanaMode");
			z116997 = new StringAtom("Up");
			z18769 = new StringAtom("value");
			m4776 = new StringAtom("SizeNWSE");
			z13921 = new StringAtom("java.lang.Object");
			z112031 = new StringAtom("InactiveBorder");
			z112041 = new StringAtom("'java.awt.SystemColor.INACTIVE_CAPTION_TEXT'");
			m7540 = new StringAtom("System.Windows.Forms.Label");
			z12505 = new StringAtom("Cursor");
			m15654 = new StringAtom("'java.awt.event.KeyEvent.getKeyText'");
			m17064 = new StringAtom("OemMinus");
			m6242 = new StringAtom("'java.awt.Frame.NW_RESIZE_CURSOR'");
			z113813 = new StringAtom("PrimaryScreen");
			z111857 = new StringAtom("Control");
			z112019 = new StringAtom("InactiveCaption");
			m12310 = new StringAtom("WindowFrame");
			m2546 = new StringAtom("ForeColor");
			z112677 = new StringAtom("TextBox");
			m952 = new StringAtom("Container");
			z1253 = new StringAtom("'System.Windows.Forms.UserControl.isActive'");
			m15104 = new StringAtom("java.awt.event.ContainerEvent.getContainer");
			m14924 = new StringAtom("SmallDecrement");
			m1428 = new StringAtom("String");
			z15939 = new StringAtom("'java.awt.FontMetrics.getMaxDecent'");
			z12931 = new StringAtom("WriteLine");
			z116077 = new StringAtom("Cancel");
			// A single apostrophe as a one-character string. It is the same character that opens
			// and closes every quoted name in this table.
			m10120 = new StringAtom("'");
			z117967 = new StringAtom("java.awt.event.WindowEvent.getWindow");
			z113725 = new StringAtom("java.net.URL");
			z112605 = new StringAtom("field");
			m6414 = new StringAtom("'java.awt.Frame.WAIT_CURSOR'");
			m15668 = new StringAtom("Handled");
			z118427 = new StringAtom("ColorSupport.GetRGBFromColor");
			z13467 = new StringAtom("Refresh");
			z14831 = new StringAtom("IBeam");
			m10790 = new StringAtom("Union");
			m9856 = new StringAtom("'java.awt.MenuShortcut.getKey'");
			z114239 = new StringAtom("SetDataObject");
			m4900 = new StringAtom("System.Windows.Forms.FormBorderStyle");
			// The final assignment. Once it completes, the static constructor returns and every
			// field set above holds its atom. This quoted ComboBox text and m1456, the quoted
			// java.awt.Choice.getSelectedIndex text, are separate atoms that nothing in the block
			// connects.
			z11457 = new StringAtom("'System.Windows.Forms.ComboBox.SelectedIndex'");
		}
	}
}
