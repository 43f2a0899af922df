/*
 * Holds one shared set of parser atoms: string atoms for identifiers, namespace and type names,
 * designer markers and labels, plus integer atoms for 0, 1 and 2. Every field is public static and
 * gets its atom from its initializer before the Keywords type is first used, so all code that
 * reads a field sees the same instance. The fields are not readonly, so assigning to one replaces
 * that atom for every later reader in the process.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.Evaluator.ClassDeclaration
{
	public class Keywords
	{
		public static StringAtom HasMoreElements = new StringAtom("hasMoreElements");

		public static StringAtom SystemComponentModel = new StringAtom("System.ComponentModel");

		public static StringAtom Thread = new StringAtom("Thread");

		public static StringAtom InitForm = new StringAtom("initForm");

		/// <summary>
		/// The integer atoms are built from long literals, so 2L, 1L and 0L reach the IntegerAtom
		/// constructor as 64-bit values rather than as int.
		/// </summary>
		public static IntegerAtom Two = new IntegerAtom(2L);

		public static IntegerAtom One = new IntegerAtom(1L);

		public static IntegerAtom Zero = new IntegerAtom(0L);

		public static StringAtom Declarations = new StringAtom("Declarations");

		public static StringAtom WritingExtraDeclarations = new StringAtom("Writing extra declarations...");

		public static StringAtom ISerializable = new StringAtom("ISerializable");

		public static StringAtom GetEvents = new StringAtom("getEvents");

		public static StringAtom SystemRuntimeSerializationISerializable = new StringAtom("System.Runtime.Serialization.ISerializable");

		public static StringAtom SuspendLayout = new StringAtom("SuspendLayout");

		public static StringAtom EventInfo = new StringAtom("EventInfo");

		public static StringAtom JavaxServletGenericServlet = new StringAtom("javax.servlet.GenericServlet");

		public static StringAtom Runtime = new StringAtom("Runtime");

		public static StringAtom SystemData = new StringAtom("System.Data");

		public static StringAtom Runnable = new StringAtom("Runnable");

		/// <summary>
		/// Only the fragment _Class is stored here, with its leading underscore; joined after a
		/// name such as Form it would read Form_Class.
		/// </summary>
		public static StringAtom ClassSuffix = new StringAtom("_Class");

		public static StringAtom ThreadClass = new StringAtom("ThreadClass");

		public static StringAtom InitializeComponent = new StringAtom("InitializeComponent");

		public static StringAtom SystemCollections = new StringAtom("System.Collections");

		public static StringAtom Javax = new StringAtom("javax");

		public static StringAtom GetProperties = new StringAtom("getProperties");

		public static StringAtom Callback = new StringAtom("callback");

		public static StringAtom ComMsWin32 = new StringAtom("com.ms.win32");

		public static StringAtom Reset = new StringAtom("Reset");

		/// <summary>
		/// A single period, the same separator that appears inside the dotted names held by other
		/// fields, such as System.Data or com.ms.win32.
		/// </summary>
		public static StringAtom Dot = new StringAtom(".");

		public static StringAtom IThreadRunnable = new StringAtom("IThreadRunnable");

		/// <summary>
		/// The whole marker line, including the leading # and its spaces, is one atom rather than
		/// separate words; EndRegion further down holds the matching closing marker text.
		/// </summary>
		public static StringAtom RegionDesignerCode = new StringAtom("#region Windows Form Designer generated code");

		public static StringAtom Bool = new StringAtom("bool");

		public static StringAtom Empty = new StringAtom("");

		public static StringAtom Jsp = new StringAtom("jsp");

		public static StringAtom Tag = new StringAtom("Tag");

		public static StringAtom SystemWindowsFormsHelp = new StringAtom("System.Windows.Forms.Help");

		public static StringAtom SupportNamespace = new StringAtom("SupportNamespace");

		public static StringAtom InitBlock = new StringAtom("InitBlock");

		public static StringAtom TempAuxObj = new StringAtom("tempAuxObj");

		public static StringAtom True = new StringAtom("true");

		/// <summary>
		/// Differs from Init, which holds init, by exactly one leading period.
		/// </summary>
		public static StringAtom DotInit = new StringAtom(".init");

		/// <summary>
		/// The text is two names joined by a period, the same two values that EnclosingInstance and
		/// EnclosingInstanceAccessor hold on their own.
		/// </summary>
		public static StringAtom EnclosingInstanceEnclosingInstance = new StringAtom("enclosingInstance.Enclosing_Instance");

		public static StringAtom Help = new StringAtom("Help");

		public static StringAtom Base = new StringAtom("base");

		/// <summary>
		/// Contains a slash and a space, so this text cannot match a single identifier token.
		/// </summary>
		public static StringAtom GetSetFeature = new StringAtom("Get/Set Feature");

		public static StringAtom UserControl = new StringAtom("UserControl");

		public static StringAtom PropertyInfo = new StringAtom("PropertyInfo");

		public static StringAtom GenericServletSupport = new StringAtom("GenericServletSupport");

		public static StringAtom Tagext = new StringAtom("tagext");

		public static StringAtom Servlet = new StringAtom("servlet");

		public static StringAtom Serialization = new StringAtom("Serialization");

		public static StringAtom MoveNext = new StringAtom("MoveNext");

		/// <summary>
		/// The dotted form of ServletSupport under SupportClass; both parts also exist here as
		/// separate atoms, as do SupportClass.GenericServletSupport and its parts.
		/// </summary>
		public static StringAtom SupportClassServletSupport = new StringAtom("SupportClass.ServletSupport");

		public static StringAtom SystemDrawing = new StringAtom("System.Drawing");

		public static StringAtom JavaxServletJspTagextBodyTag = new StringAtom("javax.servlet.jsp.tagext.BodyTag");

		public static StringAtom ResumeLayout = new StringAtom("ResumeLayout");

		public static StringAtom ServletSupport = new StringAtom("ServletSupport");

		public static StringAtom ToolboxItem = new StringAtom("ToolboxItem");

		public static StringAtom SystemWindowsForms = new StringAtom("System.Windows.Forms");

		public static StringAtom JavaxServletServlet = new StringAtom("javax.servlet.Servlet");

		public static StringAtom EnclosingInstance = new StringAtom("enclosingInstance");

		public static StringAtom SystemNamespace = new StringAtom("System");

		/// <summary>
		/// True and False hold the lowercase words true and false as string atoms, not boolean
		/// values, and Bool holds the type keyword the same way.
		/// </summary>
		public static StringAtom False = new StringAtom("false");

		public static StringAtom SupportClassGenericServletSupport = new StringAtom("SupportClass.GenericServletSupport");

		public static StringAtom BodyTag = new StringAtom("BodyTag");

		public static StringAtom EnclosingInstanceAccessor = new StringAtom("Enclosing_Instance");

		public static StringAtom SystemDelegate = new StringAtom("System.Delegate");

		public static StringAtom SupportClass = new StringAtom("SupportClass");

		public static StringAtom SystemMulticastDelegate = new StringAtom("System.MulticastDelegate");

		public static StringAtom SystemObject = new StringAtom("System.Object");

		public static StringAtom Lang = new StringAtom("lang");

		/// <summary>
		/// Contains a space, so it is a two-word label, unlike ClassInfo, which holds only the
		/// first word.
		/// </summary>
		public static StringAtom ClassInfoComments = new StringAtom("ClassInfo Comments");

		public static StringAtom ClassInfo = new StringAtom("ClassInfo");

		/// <summary>
		/// The trailing colon is part of the stored text, so this atom is not equal to a plain
		/// Class string.
		/// </summary>
		public static StringAtom ClassLabel = new StringAtom("Class:");

		public static StringAtom Result = new StringAtom("result");

		public static StringAtom SystemInt32 = new StringAtom("System.Int32");

		public static StringAtom IterationTag = new StringAtom("IterationTag");

		public static StringAtom JavaxServletHttpHttpServlet = new StringAtom("javax.servlet.http.HttpServlet");

		public static StringAtom P = new StringAtom("p");

		public static StringAtom Java = new StringAtom("java");

		public static StringAtom JavaxServletJspTagextIterationTag = new StringAtom("javax.servlet.jsp.tagext.Iterationtag");

		public static StringAtom NextElement = new StringAtom("nextElement");

		/// <summary>
		/// Like StaticBlock, this text contains a space, so it is a label rather than something
		/// that could be written as one identifier.
		/// </summary>
		public static StringAtom InstanceBlock = new StringAtom("Instance Block");

		public static StringAtom JavaxServletJspTagextTag = new StringAtom("javax.servlet.jsp.tagext.Tag");

		public static StringAtom Init = new StringAtom("init");

		public static StringAtom Current = new StringAtom("Current");

		public static StringAtom StaticBlock = new StringAtom("Static Block");

		public static StringAtom EndRegion = new StringAtom("#endregion");

		/// <summary>
		/// Base and This hold the two C# keywords as plain string atoms, with nothing in them that
		/// marks them as keywords.
		/// </summary>
		public static StringAtom This = new StringAtom("this");
	}
}
