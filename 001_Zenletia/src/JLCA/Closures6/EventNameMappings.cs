/*
 * Holds shared StringAtom constants whose texts are Java AWT event method names and .NET type
 * names. The strings fall into four groups. The first is fully qualified java.awt.event Listener
 * and Adapter method names. The second is bare callback names such as mouseClicked. The third is
 * fully qualified .NET type names such as System.Windows.Forms.MouseEventArgs. The last is the
 * single name event_sender. Each atom is built once by a static field initializer, so every reader
 * of a field gets the same instance. The class has no methods and links none of these strings to
 * each other; any pairing of a qualified name with a bare name or an argument type is left to
 * whatever reads the fields.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.JLCA.Closures6
{
	
	/// <summary>
	/// Every member is a public static StringAtom field with an initializer, so all are created in
	/// textual order the first time the class is touched. None is readonly, so assigning a new atom
	/// to a field changes what every later reader sees. The type is not static and can be
	/// instantiated, but an instance carries no state of its own.
	/// </summary>
	public class EventNameMappings
	{
		/// <summary>
		/// Fields are neither grouped nor sorted, so the counterpart of a field, such as
		/// AdjustmentListenerValueChanged for this one, must be found by name. Each initializer
		/// uses only a literal, so no field depends on another, and reordering them changes no
		/// value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdjustmentAdapterValueChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.AdjustmentAdapter.adjustmentValueChanged");
		/// <summary>
		/// The Container callbacks are componentAdded and componentRemoved, which match
		/// ComponentAddedName and ComponentRemovedName. These belong to the Container group and not
		/// to the Component group, whose callbacks are resized, moved, shown and hidden.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerListenerComponentAdded = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ContainerListener.componentAdded");
		/// <summary>
		/// The qualified key callbacks (KeyPressed, KeyReleased and KeyTyped, for both KeyListener
		/// and KeyAdapter) use a capital K after the last dot, while the bare names keyPressed,
		/// keyReleased and keyTyped start lowercase. An exact, case-sensitive comparison of the
		/// tail of one against the other therefore fails. The same split holds for the Focus and
		/// Item qualified names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyListenerKeyPressed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.KeyListener.KeyPressed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerAdapterComponentAdded = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ContainerAdapter.componentAdded");
		/// <summary>
		/// The only value here with an underscore and no dots; it names neither a java.awt.event
		/// member nor a .NET type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventSenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("event_sender");
		/// <summary>
		/// A bare callback name is the part after the last dot of a qualified name.
		/// textValueChanged matches the tail of both TextListenerTextValueChanged and
		/// TextAdapterTextValueChanged exactly, including case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextValueChangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("textValueChanged");
		/// <summary>
		/// MouseAdapter carries five callbacks here: clicked, entered, exited, pressed and
		/// released, the same five listed for MouseListener. Moved and dragged live only under
		/// MouseMotionListener and MouseMotionAdapter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseAdapterMouseExited = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseAdapter.mouseExited");
		/// <summary>
		/// WindowListener and WindowAdapter each list seven callbacks: opened, closing, closed,
		/// iconified, deiconified, activated and deactivated. All are written lowercase after the
		/// last dot, matching WindowOpenedName and its siblings exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerWindowClosed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowListener.windowClosed");
		/// <summary>
		/// Two atoms spell the void type: System.void here and System.Void at SystemVoidPascal.
		/// They differ only in the case of the v, so an exact, case-sensitive comparison matches
		/// one of them and not the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemVoidLower = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowAdapterWindowClosed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowAdapter.windowClosed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMotionListenerMouseMoved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseMotionListener.mouseMoved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseAdapterMouseEntered = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseAdapter.mouseEntered");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyListenerKeyReleased = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.KeyListener.KeyReleased");
		/// <summary>
		/// The .NET argument type names are fully qualified. ScrollEventArgs, KeyPressEventArgs,
		/// ControlEventArgs, MouseEventArgs and KeyEventArgs sit in System.Windows.Forms, EventArgs
		/// and Object sit in System, and CancelEventArgs sits in System.ComponentModel.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollEventArgs");
		/// <summary>
		/// Bare names stand beside the qualified ones. For instance, actionPerformed is the tail of
		/// both ActionListenerActionPerformed and ActionAdapterActionPerformed, with identical
		/// case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionPerformedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("actionPerformed");
		/// <summary>
		/// ComponentAdapter and ComponentListener each list componentResized, componentMoved,
		/// componentShown and componentHidden. All are lowercase after the last dot and match
		/// ComponentResizedName and its siblings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentAdapterComponentResized = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentAdapter.componentResized");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentListenerComponentMoved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentListener.componentMoved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMotionAdapterMouseMoved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseMotionAdapter.mouseMoved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemVoidPascal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
		/// <summary>
		/// focusLost starts lowercase, while FocusAdapterFocusLost and FocusListenerFocusLost end
		/// in FocusLost, so the two forms differ in case at the first letter of the callback.
		/// focusGained and FocusGained differ the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusLostName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("focusLost");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextListenerTextValueChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.TextListener.textValueChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentAdapterComponentShown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentAdapter.componentShown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseAdapterMousePressed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseAdapter.mousePressed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMotionAdapterMouseDragged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseMotionAdapter.mouseDragged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseListenerMouseClicked = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseListener.mouseClicked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentAdapterComponentMoved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentAdapter.componentMoved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseClickedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseClicked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEnteredName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseEntered");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyPressEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowDeiconifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowDeiconified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseAdapterMouseClicked = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseAdapter.mouseClicked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowOpenedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowOpened");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowDeactivatedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowDeactivated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseListenerMouseExited = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseListener.mouseExited");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentShownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentShown");
		/// <summary>
		/// This shows the same case split as the focus names: itemStateChanged here versus
		/// ItemStateChanged at the end of ItemAdapterItemStateChanged and
		/// ItemListenerItemStateChanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemStateChangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("itemStateChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerWindowIconified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowListener.windowIconified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseDraggedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseDragged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePressedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mousePressed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerAdapterComponentRemoved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ContainerAdapter.componentRemoved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("keyPressed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseReleasedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseReleased");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyAdapterKeyReleased = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.KeyAdapter.KeyReleased");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowAdapterWindowIconified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowAdapter.windowIconified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyAdapterKeyPressed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.KeyAdapter.KeyPressed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowClosedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowClosed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowActivatedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowActivated");
		/// <summary>
		/// The Action group has only this Adapter entry and ActionListenerActionPerformed. Both end
		/// in actionPerformed, in the same case as ActionPerformedName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionAdapterActionPerformed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ActionAdapter.actionPerformed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ControlEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseListenerMouseEntered = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseListener.mouseEntered");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusAdapterFocusLost = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.FocusAdapter.FocusLost");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionListenerActionPerformed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ActionListener.actionPerformed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseAdapterMouseReleased = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseAdapter.mouseReleased");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowIconifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowIconified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentListenerComponentHidden = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentListener.componentHidden");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAdapterTextValueChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.TextAdapter.textValueChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentAddedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentAdded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAdapterItemStateChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ItemAdapter.ItemStateChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusListenerFocusGained = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.FocusListener.FocusGained");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerWindowDeactivated = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowListener.windowDeactivated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseListenerMouseReleased = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseListener.mouseReleased");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowAdapterWindowDeiconified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowAdapter.windowDeiconified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentListenerComponentResized = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentListener.componentResized");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerWindowDeiconified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowListener.windowDeiconified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMotionListenerMouseDragged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseMotionListener.mouseDragged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdjustmentValueChangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adjustmentValueChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusAdapterFocusGained = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.FocusAdapter.FocusGained");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentMovedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentMoved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemListenerItemStateChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ItemListener.ItemStateChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusGainedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("focusGained");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseListenerMousePressed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseListener.mousePressed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentAdapterComponentHidden = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentAdapter.componentHidden");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerWindowOpened = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowListener.windowOpened");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerWindowClosing = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowListener.windowClosing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentListenerComponentShown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentListener.componentShown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusListenerFocusLost = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.FocusListener.FocusLost");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.CancelEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyListenerKeyTyped = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.KeyListener.KeyTyped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowAdapterWindowOpened = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowAdapter.windowOpened");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowClosingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowClosing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowAdapterWindowClosing = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowAdapter.windowClosing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyReleasedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("keyReleased");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowAdapterWindowDeactivated = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowAdapter.windowDeactivated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyAdapterKeyTyped = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.KeyAdapter.KeyTyped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentResizedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentResized");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMovedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseMoved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemObjectType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		/// <summary>
		/// The Adjustment field names end in ValueChanged and do not repeat the full callback, but
		/// the text still ends in adjustmentValueChanged, matching AdjustmentValueChangedName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdjustmentListenerValueChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.AdjustmentListener.adjustmentValueChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentHiddenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentHidden");
		/// <summary>
		/// This completes the Container pair. The ContainerAdapter and ContainerListener entries
		/// each list only componentAdded and componentRemoved.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerListenerComponentRemoved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ContainerListener.componentRemoved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowAdapterWindowActivated = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowAdapter.windowActivated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerWindowActivated = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowListener.windowActivated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentRemovedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentRemoved");
		/// <summary>
		/// keyTyped is the bare form of KeyListenerKeyTyped and KeyAdapterKeyTyped, which write
		/// KeyTyped with a capital K.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyTypedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("keyTyped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseExitedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseExited");
		/// <summary>
		/// KeyEventArgsType and KeyPressEventArgsType are separate entries. They name two distinct
		/// System.Windows.Forms types, not two spellings of one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyEventArgs");
	}

}
