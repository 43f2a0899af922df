/*
 * Builds a flat table of shared parser atoms, created once when the type is first initialized,
 * that name Java AWT event classes, AWT listener interfaces and their callback methods, Windows
 * Forms event-argument and handler types, and a few punctuation and single-letter tokens. Every
 * member is a public static field holding either a StringAtom or a CharacterAtom. There are no
 * methods and no field reads another, so the textual order of the initializers has no effect on
 * any value. None of the fields is readonly, so assigning a new atom to one changes what every
 * later reader of that field sees.
 */
using System;

namespace Zenletia.JLCA.AwtEventHandling
{
    /// <summary>
    /// Holds only static fields and is never instantiated here. Code that needs one of these atoms
    /// reads the shared instance instead of constructing its own with the same text.
    /// </summary>
    public class EventNameTable
    {
        /// <summary>
        /// Listener interface names are stored unqualified, with no java.awt.event prefix, while
        /// the Java*EventName fields carry the full package path. The table holds eleven such
        /// listener names: Mouse, MouseMotion, Key, Focus, Component, Container, Window, Action,
        /// Item, Adjustment and Text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseListener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FocusListener");
        /// <summary>
        /// Fully qualified under java.awt.event, like the other Java*EventName fields except
        /// JavaEventName. Each event class here has a matching unqualified listener name in the
        /// table, for example WindowEvent and WindowListener.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaWindowEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.WindowEvent");
        /// <summary>
        /// Qualified counterpart of KeyPressEventArgsName. Joining SystemNamespaceName,
        /// WindowsNamespaceName and FormsNamespaceName with dots and then adding the short name
        /// gives this same text: System + Windows + Forms + KeyPressEventArgs becomes
        /// System.Windows.Forms.KeyPressEventArgs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressEventArgsTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyPressEventArgs");
        /// <summary>
        /// Lowercase with an underscore, so it cannot collide with any of the capitalized type
        /// names or the camel-case Java method names in the table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventSenderKey =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("event_sender");
        /// <summary>
        /// Short form only. The qualified System.Windows.Forms form is ScrollEventArgsTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollEventArgsName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollEventArgs");
        /// <summary>
        /// Consists only of slash characters. Written as a line of C# text, it would read as a line
        /// comment because it begins with two slashes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorLine =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("///////////////");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentListener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Button");
        /// <summary>
        /// Short form of ControlEventArgsTypeName. The pair differs only by the
        /// System.Windows.Forms. prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlEventArgsName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlEventArgs");
        /// <summary>
        /// The single callback of ActionListener, which is held in ActionListenerName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionPerformedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("actionPerformed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEventArgsName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseEventArgs");
        /// <summary>
        /// Unlike the listener callbacks, mouseDown and keyDown are methods of java.awt.Component
        /// in the older model that passes a java.awt.Event, whose name is JavaEventName. The text
        /// differs from MouseDownName only in the case of its first letter, so only a
        /// case-sensitive comparison tells the two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseDownMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaComponentEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ComponentEvent");
        /// <summary>
        /// Ends with a colon and no space. ResultProcessListenersPrefix instead starts with
        /// "result" and ends with a space, so the two never produce the same text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProcessListenersPrefix =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("process-listeners:");
        /// <summary>
        /// The accessor that java.util.EventObject defines and every AWT event class inherits. It
        /// returns the object on which the event first occurred.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSourceMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaAdjustmentEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.AdjustmentEvent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusLostMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("focusLost");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowClosingMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowClosing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaTextEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.TextEvent");
        /// <summary>
        /// Same text as SpaceChar but as a StringAtom. Which form a consumer needs depends on the
        /// atom type it expects, so the two are not interchangeable by type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpaceString =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(' ');
        /// <summary>
        /// Two characters, a tilde followed by a capital A.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatArgumentMarker =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~A");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionListener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommaString =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(",");
        /// <summary>
        /// The C# escape yields a single apostrophe character, not a backslash followed by an
        /// apostrophe.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom QuoteChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\'');
        /// <summary>
        /// The trailing space is part of the value, so anything appended directly after it is
        /// already separated by one space.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResultProcessListenersPrefix =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("result process-listeners ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenString =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
        /// <summary>
        /// OpenParenString and CloseParenString hold the same characters as OpenParenChar and
        /// CloseParenChar, split by atom type in the same way as the space pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenParenString =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenParenChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('(');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseClickedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseClicked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextValueChangedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("textValueChanged");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseParenChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(')');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaContainerEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ContainerEvent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowDeiconifiedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowDeiconified");
        /// <summary>
        /// The .NET root type. JavaObjectName holds the Java root type, so the table carries the
        /// root type of both platforms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemObjectName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdjustmentListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdjustmentListener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemStateChangedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("itemStateChanged");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaFocusEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.FocusEvent");
        /// <summary>
        /// Together with windowClosing, windowClosed, windowIconified, windowDeiconified,
        /// windowActivated and windowDeactivated, this covers all seven callbacks of
        /// WindowListener.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowOpenedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowOpened");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaObjectName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Object");
        /// <summary>
        /// Unqualified name of the base event-argument type. SystemEventArgsTypeName adds only the
        /// System. prefix, without the Windows.Forms part the other argument types carry.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventArgs");
        /// <summary>
        /// Capitalized, unlike MouseDownMethod. The same case split holds between KeyDownName and
        /// KeyDownMethod.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseDownName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseDown");
        /// <summary>
        /// One of the single namespace segments: System, Windows, Forms and ComponentModel. Joined
        /// with dots they rebuild the prefixes of the qualified type names, such as
        /// System.ComponentModel for CancelEventArgsTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespaceName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentShownMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentShown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentMovedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentMoved");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaMouseEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.MouseEvent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyDownName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressEventArgsName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyPressEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentModelName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentModel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseDraggedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseDragged");
        /// <summary>
        /// mouseClicked, mousePressed, mouseReleased, mouseEntered and mouseExited make up the five
        /// MouseListener callbacks. mouseDragged and mouseMoved belong to MouseMotionListener
        /// instead.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePressedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mousePressed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WindowListener");
        /// <summary>
        /// With keyTyped and keyReleased, this covers the three KeyListener callbacks. keyDown
        /// belongs to the Component event model, not to KeyListener.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("keyPressed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseReleasedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseReleased");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowDeactivatedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowDeactivated");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowClosedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowClosed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowActivatedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowActivated");
        /// <summary>
        /// componentAdded and componentRemoved are the ContainerListener callbacks. Despite the
        /// shared prefix, componentShown, componentHidden, componentMoved and componentResized
        /// belong to ComponentListener.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentRemovedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentRemoved");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlEventArgsTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ControlEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMovedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseMoved");
        /// <summary>
        /// A Windows Forms delegate type, not an argument type. MouseEventHandlerTypeName is the
        /// only other handler type in the table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyEventHandlerTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextListener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContainerListener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowIconifiedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("windowIconified");
        /// <summary>
        /// A one-letter StringAtom. LetterEChar holds the same letter as a CharacterAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventLetterString =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemEventArgsTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
        /// <summary>
        /// Paired with CloseBracketChar and stored only as characters, with no StringAtom forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenBracketChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('[');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentAddedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentAdded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyDownMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("keyDown");
        /// <summary>
        /// One of seven single lowercase-letter CharacterAtoms: d, e, a, o, v, r and m. Nothing in
        /// this class gives them any meaning beyond the letter itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterDChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterEChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterAChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
        /// <summary>
        /// ActionEvent is paired with the ActionListener name and the actionPerformed method.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaActionEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ActionEvent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseBracketChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(']');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaKeyEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.KeyEvent");
        /// <summary>
        /// The single callback of AdjustmentListener. Its event class is JavaAdjustmentEventName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdjustmentValueChangedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adjustmentValueChanged");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterOChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollEventArgsTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollEventArgs");
        /// <summary>
        /// focusGained and focusLost are the two FocusListener callbacks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusGainedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("focusGained");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEventArgsTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterVChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('v');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyListener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMotionListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseMotionListener");
        /// <summary>
        /// Qualified under System.ComponentModel rather than System.Windows.Forms, so it is the
        /// only argument type name here whose prefix uses ComponentModelName instead of the Windows
        /// and Forms segments.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelEventArgsTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.CancelEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterRChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaItemEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.event.ItemEvent");
        /// <summary>
        /// A static property path on Control, with no trailing space.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModifierKeysPropertyName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Control.ModifierKeys");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsNamespaceName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterMChar =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('m');
        /// <summary>
        /// Lowercase keyword text, distinct from SystemObjectName and the other type names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThisKeyword =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("this");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEnteredMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseEntered");
        /// <summary>
        /// The value ends with a space, so it is one character longer than the bare property path.
        /// Any exact comparison or concatenation sees that space, unlike the sibling
        /// ModifierKeysPropertyName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseButtonsPropertyName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(
                "System.Windows.Forms.Control.MouseButtons ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentResizedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentResized");
        /// <summary>
        /// The last of the three KeyListener callbacks. KeyEventArgsName and KeyEventArgsTypeName
        /// follow it as the short and qualified Windows Forms argument names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyReleasedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("keyReleased");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyEventArgsName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyEventArgsTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentHiddenMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("componentHidden");
        /// <summary>
        /// ItemListener has one callback, itemStateChanged, and one event class, held in
        /// JavaItemEventName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemListenerName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemListener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEventHandlerTypeName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventHandler");
        /// <summary>
        /// Short form of CancelEventArgsTypeName, which is prefixed by System.ComponentModel.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelEventArgsName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsNamespaceName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyTypedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("keyTyped");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseExitedMethod =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mouseExited");
        /// <summary>
        /// The only Java event name outside java.awt.event. It names the single class
        /// java.awt.Event, which the mouseDown and keyDown methods of the Component model receive.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaEventName =
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Event");
    }
}
