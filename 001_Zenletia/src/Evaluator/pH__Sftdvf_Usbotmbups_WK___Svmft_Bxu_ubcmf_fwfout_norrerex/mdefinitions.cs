/*
 * Holds shared constants for the evaluator. One class resolves a fixed set of symbol names through
 * SymbolTable.getSymbol, and another wraps event, listener and type names in StringAtom values. A
 * third class exposes a static method that takes an Environment and returns without changing it.
 * Every constant is a public static field set by its initializer, so each lookup or allocation
 * happens once, when the runtime initializes that class, and every reader afterwards shares the
 * same atom objects.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	public class PrimitiveInitializer
	{
		/// <summary>
		/// The body is empty, so a call adds no bindings and leaves env as it was passed in. A null
		/// env causes no error because env is never dereferenced.
		/// </summary>
		public static void  initializeprimitives(Environment env)
		{
		}
	}
	/// <summary>
	/// Each field calls SymbolTable.getSymbol with a fixed text while the class initializes, in the
	/// order written, so code comparing against one of these gets whatever atom that call returned
	/// for that text. The fields are not readonly: assigning to one changes the value every later
	/// reader sees.
	/// </summary>
	public class KnownSymbols
	{
		/// <summary>
		/// Field names and symbol texts do not always match: this field holds "st+inherits?", with
		/// a prefix and a question mark. Search by the quoted text to find where a symbol is used.
		/// </summary>
		public static SymbolAtom InheritsPredicate = SymbolTable.getSymbol("st+inherits?");
		public static SymbolAtom ListenersTable = SymbolTable.getSymbol("listeners-table");
		public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
		public static SymbolAtom EventMissing = SymbolTable.getSymbol("event-missing");
		public static SymbolAtom ClassType = SymbolTable.getSymbol("class-type");
		public static SymbolAtom ClassHandle = SymbolTable.getSymbol("class-handle");
		/// <summary>
		/// The symbol text is "$id", with a leading dollar sign, not a spelling derived from the
		/// field name.
		/// </summary>
		public static SymbolAtom IdKey = SymbolTable.getSymbol("$id");
		public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
		/// <summary>
		/// The handle symbols share one spelling: "java-awt-", then the widget name lowercased and
		/// run together, then "-handle". For example, JavaAwtTextFieldHandle holds
		/// "java-awt-textfield-handle".
		/// </summary>
		public static SymbolAtom JavaAwtButtonHandle = SymbolTable.getSymbol("java-awt-button-handle");
		public static SymbolAtom JavaAwtContainerHandle = SymbolTable.getSymbol("java-awt-container-handle");
		public static SymbolAtom JavaAwtComponentHandle = SymbolTable.getSymbol("java-awt-component-handle");
		/// <summary>
		/// This field sits among the handle symbols, but its text "threesome" does not follow the
		/// handle spelling.
		/// </summary>
		public static SymbolAtom Threesome = SymbolTable.getSymbol("threesome");
		public static SymbolAtom JavaAwtTextComponentHandle = SymbolTable.getSymbol("java-awt-textcomponent-handle");
		public static SymbolAtom JavaAwtChoiceHandle = SymbolTable.getSymbol("java-awt-choice-handle");
		public static SymbolAtom JavaAwtTextFieldHandle = SymbolTable.getSymbol("java-awt-textfield-handle");
		public static SymbolAtom JavaAwtTextAreaHandle = SymbolTable.getSymbol("java-awt-textarea-handle");
		public static SymbolAtom JavaAwtWindowHandle = SymbolTable.getSymbol("java-awt-window-handle");
		public static SymbolAtom JavaAwtListHandle = SymbolTable.getSymbol("java-awt-list-handle");
		public static SymbolAtom JavaAwtCheckboxMenuItemHandle = SymbolTable.getSymbol("java-awt-checkboxmenuitem-handle");
		public static SymbolAtom JavaAwtCheckboxHandle = SymbolTable.getSymbol("java-awt-checkbox-handle");
		public static SymbolAtom JavaAwtScrollbarHandle = SymbolTable.getSymbol("java-awt-scrollbar-handle");
		public static SymbolAtom JavaAwtMenuItemHandle = SymbolTable.getSymbol("java-awt-menuitem-handle");
		/// <summary>
		/// The text is "callxoperator", all lowercase with no hyphens, unlike most of the names
		/// above.
		/// </summary>
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
	}
	/// <summary>
	/// Unlike KnownSymbols, this class builds each StringAtom directly with new rather than through
	/// SymbolTable. Each field therefore holds its own instance, created once when the class
	/// initializes.
	/// </summary>
	public class EventNames
	{
		/// <summary>
		/// The values come in several spellings: dotted java.awt type names like this one,
		/// lowercase-first listener method names such as focusGained, capitalized event names such
		/// as FocusGained, and fully qualified delegate type names. The fields are not grouped by
		/// kind.
		/// </summary>
		public static StringAtom ComponentTypeName = new StringAtom("java.awt.Component");
		public static StringAtom ContainerTypeName = new StringAtom("java.awt.Container");
		/// <summary>
		/// Listener and event constants often pair up and differ only in the first letter:
		/// FocusGainedListener holds "focusGained" and FocusGainedEvent holds "FocusGained". Some
		/// event names, such as KeyUp, KeyDown and Click, have no lowercase partner in this class.
		/// </summary>
		public static StringAtom FocusGainedListener = new StringAtom("focusGained");
		public static StringAtom MouseReleasedListener = new StringAtom("mouseReleased");
		public static StringAtom KeyUpEvent = new StringAtom("KeyUp");
		public static StringAtom KeyDownEvent = new StringAtom("KeyDown");
		public static StringAtom VisibleChangedEvent = new StringAtom("VisibleChanged");
		public static StringAtom WindowClosingEvent = new StringAtom("WindowClosing");
		public static StringAtom ClickEvent = new StringAtom("Click");
		public static StringAtom ComponentRemovedEvent = new StringAtom("ComponentRemoved");
		public static StringAtom WindowClosedEvent = new StringAtom("WindowClosed");
		public static StringAtom AdjustmentValueChangedListener = new StringAtom("adjustmentValueChanged");
		public static StringAtom ControlAddedEvent = new StringAtom("ControlAdded");
		public static StringAtom ComponentRemovedListener = new StringAtom("componentRemoved");
		public static StringAtom ComponentResizedListener = new StringAtom("componentResized");
		public static StringAtom ResizeEvent = new StringAtom("Resize");
		public static StringAtom TextValueChangedEvent = new StringAtom("TextValueChanged");
		public static StringAtom TextValueChangedListener = new StringAtom("textValueChanged");
		public static StringAtom FocusLostListener = new StringAtom("focusLost");
		public static StringAtom ControlRemovedEvent = new StringAtom("ControlRemoved");
		public static StringAtom KeyTypedEvent = new StringAtom("KeyTyped");
		public static StringAtom MousePressedListener = new StringAtom("mousePressed");
		public static StringAtom MousePressedEvent = new StringAtom("MousePressed");
		public static StringAtom ComponentShownEvent = new StringAtom("ComponentShown");
		public static StringAtom ComponentShownListener = new StringAtom("componentShown");
		public static StringAtom ActionPerformedListener = new StringAtom("actionPerformed");
		public static StringAtom WindowActivatedEvent = new StringAtom("WindowActivated");
		public static StringAtom WindowClosedListener = new StringAtom("windowClosed");
		public static StringAtom WindowOpenedEvent = new StringAtom("WindowOpened");
		public static StringAtom ComponentAddedEvent = new StringAtom("ComponentAdded");
		public static StringAtom ComponentAddedListener = new StringAtom("componentAdded");
		public static StringAtom ClosedEvent = new StringAtom("Closed");
		public static StringAtom WindowOpenedListener = new StringAtom("windowOpened");
		public static StringAtom LoadEvent = new StringAtom("Load");
		public static StringAtom ComponentMovedListener = new StringAtom("componentMoved");
		/// <summary>
		/// Each field ending in HandlerType holds a namespace-qualified delegate type name from
		/// System, System.ComponentModel or System.Windows.Forms, not an event name.
		/// </summary>
		public static StringAtom ControlEventHandlerType = new StringAtom("System.Windows.Forms.ControlEventHandler");
		public static StringAtom WindowDeiconifiedEvent = new StringAtom("WindowDeiconified");
		public static StringAtom WindowDeactivatedEvent = new StringAtom("WindowDeactivated");
		public static StringAtom MouseMovedEvent = new StringAtom("MouseMoved");
		public static StringAtom KeyReleasedEvent = new StringAtom("KeyReleased");
		public static StringAtom DeactivateEvent = new StringAtom("Deactivate");
		public static StringAtom ScrollEvent = new StringAtom("Scroll");
		public static StringAtom MoveEvent = new StringAtom("Move");
		public static StringAtom KeyPressEvent = new StringAtom("KeyPress");
		public static StringAtom ComponentMovedEvent = new StringAtom("ComponentMoved");
		public static StringAtom MouseClickedEvent = new StringAtom("MouseClicked");
		public static StringAtom MouseClickedListener = new StringAtom("mouseClicked");
		public static StringAtom AdjustmentValueChangedEvent = new StringAtom("AdjustmentValueChanged");
		public static StringAtom FocusLostEvent = new StringAtom("FocusLost");
		public static StringAtom CancelEventHandlerType = new StringAtom("System.ComponentModel.CancelEventHandler");
		public static StringAtom DoubleClickEvent = new StringAtom("DoubleClick");
		public static StringAtom EnterEvent = new StringAtom("Enter");
		public static StringAtom WindowClosingListener = new StringAtom("windowClosing");
		public static StringAtom WindowActivatedListener = new StringAtom("windowActivated");
		public static StringAtom SelectedIndexChangedEvent = new StringAtom("SelectedIndexChanged");
		public static StringAtom MouseExitedListener = new StringAtom("mouseExited");
		public static StringAtom WindowDeactivatedListener = new StringAtom("windowDeactivated");
		public static StringAtom MouseMovedListener = new StringAtom("mouseMoved");
		public static StringAtom KeyPressedEvent = new StringAtom("KeyPressed");
		public static StringAtom KeyPressedListener = new StringAtom("keyPressed");
		public static StringAtom FocusGainedEvent = new StringAtom("FocusGained");
		public static StringAtom KeyEventHandlerType = new StringAtom("System.Windows.Forms.KeyEventHandler");
		public static StringAtom MouseDownEvent = new StringAtom("MouseDown");
		/// <summary>
		/// This field adds the interface path java.awt.event.WindowListener in front of the
		/// capitalized name, while WindowDeiconifiedEvent holds the bare name. WindowIconified and
		/// MouseDragged use the same split, and MouseDragged takes the MouseMotionListener path
		/// instead.
		/// </summary>
		public static StringAtom WindowDeiconifiedQualifiedName = new StringAtom("java.awt.event.WindowListener.WindowDeiconified");
		public static StringAtom MouseMoveEvent = new StringAtom("MouseMove");
		public static StringAtom MouseEventHandlerType = new StringAtom("System.Windows.Forms.MouseEventHandler");
		public static StringAtom TextChangedEvent = new StringAtom("TextChanged");
		public static StringAtom ItemStateChangedEvent = new StringAtom("ItemStateChanged");
		public static StringAtom ItemStateChangedListener = new StringAtom("itemStateChanged");
		public static StringAtom ComponentHiddenEvent = new StringAtom("ComponentHidden");
		public static StringAtom ComponentHiddenListener = new StringAtom("componentHidden");
		public static StringAtom MouseExitedEvent = new StringAtom("MouseExited");
		public static StringAtom EventHandlerType = new StringAtom("System.EventHandler");
		public static StringAtom LeaveEvent = new StringAtom("Leave");
		public static StringAtom MouseReleasedEvent = new StringAtom("MouseReleased");
		public static StringAtom MouseDraggedQualifiedName = new StringAtom("java.awt.event.MouseMotionListener.MouseDragged");
		public static StringAtom MouseEnterEvent = new StringAtom("MouseEnter");
		public static StringAtom ClosingEvent = new StringAtom("Closing");
		public static StringAtom KeyPressEventHandlerType = new StringAtom("System.Windows.Forms.KeyPressEventHandler");
		public static StringAtom MouseDraggedEvent = new StringAtom("MouseDragged");
		public static StringAtom WindowIconifiedEvent = new StringAtom("WindowIconified");
		public static StringAtom KeyTypedListener = new StringAtom("keyTyped");
		public static StringAtom KeyReleasedListener = new StringAtom("keyReleased");
		public static StringAtom ActionPerformedEvent = new StringAtom("ActionPerformed");
		public static StringAtom MouseUpEvent = new StringAtom("MouseUp");
		public static StringAtom WindowIconifiedQualifiedName = new StringAtom("java.awt.event.WindowListener.WindowIconified");
		public static StringAtom EmptyText = new StringAtom("");
		public static StringAtom MouseEnteredListener = new StringAtom("mouseEntered");
		public static StringAtom MouseEnteredEvent = new StringAtom("MouseEntered");
		public static StringAtom MouseLeaveEvent = new StringAtom("MouseLeave");
		public static StringAtom ComponentResizedEvent = new StringAtom("ComponentResized");
		public static StringAtom ActivatedEvent = new StringAtom("Activated");
		/// <summary>
		/// Like the other fields ending in HandlerType, this holds a delegate type name, so code
		/// matching event names will not find it among the event constants.
		/// </summary>
		public static StringAtom ScrollEventHandlerType = new StringAtom("System.Windows.Forms.ScrollEventHandler");
	}
}
