/*
 * Holds a shared table of pre-built string and integer atoms that evaluator code can read instead
 * of building new atoms each time. Every member is a public static field initialized once with the
 * type, so all readers share the same instance. The fields are not readonly, so an assignment
 * anywhere replaces the value every later reader sees. The class defines no methods and needs no
 * call order; it only supplies values.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using System;
    
    
    /// <summary>
    /// Contains only field declarations. Because there is no static constructor, the runtime may
    /// run these initializers at any point before the first field access, not exactly at it.
    /// </summary>
    public class AnalysisConstants
    {
        
        /// <summary>
        /// The start and end message prefixes come in two forms, with and without "the class ".
        /// Each ends in a space, so appending a name such as "Foo" gives "End Analyzing Class Info
        /// for Foo".
        /// </summary>
        public static StringAtom EndAnalyzingClassInfoPrefix = new StringAtom("End Analyzing Class Info for ");
        
        /// <summary>
        /// The integers 1, -1 and 0 are shared IntegerAtom instances. The atoms "ONE",
        /// "NEGATIVE_ONE" and "ZERO" declared later are separate StringAtoms holding text, not
        /// these numbers.
        /// </summary>
        public static IntegerAtom IntegerOne = new IntegerAtom(1);
        
        public static IntegerAtom IntegerNegativeOne = new IntegerAtom(-1);
        
        public static StringAtom OneName = new StringAtom("ONE");
        
        public static StringAtom DefaultValueAttributeName = new StringAtom("DefaultValueAttribute");
        
        public static StringAtom ControlName = new StringAtom("Control");
        
        public static IntegerAtom IntegerZero = new IntegerAtom(0);
        
        public static StringAtom EndAnalyzingClassInfoForClassPrefix = new StringAtom("End Analyzing Class Info for the class ");
        
        public static StringAtom DragDropName = new StringAtom("DragDrop");
        
        public static StringAtom DispIdName = new StringAtom("DispId");
        
        public static StringAtom EmptyString = new StringAtom("");
        
        /// <summary>
        /// The lower-case names getEvents, getProperties and getAttributes sit alongside the
        /// interface names IEvents, IProperties and IAttributes, which are declared elsewhere in
        /// this class.
        /// </summary>
        public static StringAtom GetEventsMethodName = new StringAtom("getEvents");
        
        public static StringAtom ColorControlName = new StringAtom("COLOR_CONTROL");
        
        public static StringAtom BindableAttributeName = new StringAtom("BindableAttribute");
        
        public static StringAtom PositionName = new StringAtom("Position");
        
        public static StringAtom EventInfoName = new StringAtom("EventInfo");
        
        public static StringAtom DescriptionName = new StringAtom("Description");
        
        /// <summary>
        /// Boolean and null words exist in lower-case and upper-case forms as separate atoms, so
        /// code that needs one spelling uses the matching field.
        /// </summary>
        public static StringAtom FalseKeyword = new StringAtom("false");
        
        public static StringAtom AddName = new StringAtom("add");
        
        public static StringAtom DispIdAttributeName = new StringAtom("DispidAttribute");
        
        public static StringAtom FocusName = new StringAtom("Focus");
        
        /// <summary>
        /// Unlike single-segment names such as SystemName or DrawingName, this atom holds a whole
        /// dotted namespace in one string.
        /// </summary>
        public static StringAtom InteropServicesNamespace = new StringAtom("System.Runtime.InteropServices");
        
        public static StringAtom IPropertiesName = new StringAtom("IProperties");
        
        public static StringAtom GetPropertiesMethodName = new StringAtom("getProperties");
        
        public static StringAtom AppearanceName = new StringAtom("Appearance");
        
        /// <summary>
        /// PropertySuffix, EventSuffix and SpacedPeriodSuffix each begin with a space. Appending
        /// one after a member name, for example "Size" + " property.", gives "Size property.".
        /// </summary>
        public static StringAtom PropertySuffix = new StringAtom(" property.");
        
        public static StringAtom ResetName = new StringAtom("Reset");
        
        public static StringAtom YesKeyword = new StringAtom("YES");
        
        public static StringAtom PersistableAttributeName = new StringAtom("PersistableAttribute");
        
        public static StringAtom WfcName = new StringAtom("wfc");
        
        public static StringAtom ShowInToolboxAttributeName = new StringAtom("ShowInToolboxAttribute");
        
        public static StringAtom NullKeyword = new StringAtom("null");
        
        public static StringAtom FieldPrefixM = new StringAtom("m_");
        
        public static StringAtom DrawingName = new StringAtom("Drawing");
        
        public static StringAtom AnalyzingClassInfoPrefix = new StringAtom("Analyzing Class Info for ");
        
        public static StringAtom IAttributesName = new StringAtom("IAttributes");
        
        /// <summary>
        /// Several attributes appear twice, as a short name (Description, Category, Browsable,
        /// Bindable, Localizable, DefaultValue) and as the name ending in Attribute. Each form is
        /// its own atom.
        /// </summary>
        public static StringAtom DescriptionAttributeName = new StringAtom("DescriptionAttribute");
        
        public static StringAtom AnalyzingClassInfoForClassPrefix = new StringAtom("Analyzing Class Info for the class ");
        
        public static StringAtom TrueKeyword = new StringAtom("true");
        
        public static StringAtom DefaultValueName = new StringAtom("DefaultValue");
        
        public static StringAtom IEventsName = new StringAtom("IEvents");
        
        public static StringAtom MouseName = new StringAtom("Mouse");
        
        public static StringAtom PropertyInfoName = new StringAtom("PropertyInfo");
        
        public static StringAtom ComName = new StringAtom("com");
        
        public static StringAtom ZeroName = new StringAtom("ZERO");
        
        public static StringAtom BrowsableName = new StringAtom("Browsable");
        
        /// <summary>
        /// Holds a qualified enum member, dot included, as one string rather than as separate type
        /// and member atoms.
        /// </summary>
        public static StringAtom DesignerSerializationHiddenValue = new StringAtom("DesignerSerializationVisibility.Hidden");
        
        public static StringAtom GetAttributesMethodName = new StringAtom("getAttributes");
        
        public static StringAtom ActionName = new StringAtom("Action");
        
        public static StringAtom ValueName = new StringAtom("value");
        
        public static StringAtom WindowName = new StringAtom("Window");
        
        public static StringAtom HelpAttributeName = new StringAtom("HelpAttribute");
        
        public static StringAtom ToolboxItemName = new StringAtom("ToolboxItem");
        
        public static StringAtom EmptyArrayName = new StringAtom("EMPTY_ARRAY");
        
        public static StringAtom DesignerSerializationVisibleValue = new StringAtom("DesignerSerializationVisibility.Visible");
        
        public static StringAtom KeyName = new StringAtom("Key");
        
        public static StringAtom LocalizableName = new StringAtom("Localizable");
        
        /// <summary>
        /// COLOR_WINDOW and COLOR_CONTROL are upper-case identifiers held as text. SystemColorsName
        /// holds the type name on its own.
        /// </summary>
        public static StringAtom ColorWindowName = new StringAtom("COLOR_WINDOW");
        
        public static StringAtom SystemColorsName = new StringAtom("SystemColors");
        
        public static StringAtom CategoryAttributeName = new StringAtom("CategoryAttribute");
        
        public static StringAtom NegativeOneName = new StringAtom("NEGATIVE_ONE");
        
        public static StringAtom CoreName = new StringAtom("core");
        
        public static StringAtom CategoryName = new StringAtom("Category");
        
        public static StringAtom DataName = new StringAtom("Data");
        
        public static StringAtom UserControlName = new StringAtom("UserControl");
        
        public static StringAtom TrueUpperKeyword = new StringAtom("TRUE");
        
        public static StringAtom BindableName = new StringAtom("Bindable");
        
        public static StringAtom ClassInfoName = new StringAtom("ClassInfo");
        
        public static StringAtom NullUpperKeyword = new StringAtom("NULL");
        
        public static StringAtom FalseUpperKeyword = new StringAtom("FALSE");
        
        public static StringAtom BehaviorName = new StringAtom("Behavior");
        
        public static StringAtom EventSuffix = new StringAtom(" event.");
        
        public static StringAtom MsName = new StringAtom("ms");
        
        public static StringAtom SpacedPeriodSuffix = new StringAtom(" .");
        
        /// <summary>
        /// DEFAULT, YES and NO are upper-case words kept as text atoms, like TRUE and FALSE.
        /// </summary>
        public static StringAtom DefaultKeyword = new StringAtom("DEFAULT");
        
        public static StringAtom NoKeyword = new StringAtom("NO");
        
        public static StringAtom DesignerSerializationVisibilityAttributeName = new StringAtom("DesignerSerializationVisibilityAttribute");
        
        public static StringAtom EmptyStringName = new StringAtom("EMPTY_STRING");
        
        public static StringAtom LocalizableAttributeName = new StringAtom("LocalizableAttribute");
        
        public static StringAtom BrowsableAttributeName = new StringAtom("BrowsableAttribute");
        
        /// <summary>
        /// A dotted name kept whole in one atom, like InteropServicesNamespace.
        /// </summary>
        public static StringAtom SupportClassHelpName = new StringAtom("SupportClass.Help");
        
        public static StringAtom SystemName = new StringAtom("System");
    }
}
