/*
 * Holds a set of shared atoms as public static fields: integers, strings and single characters.
 * Any code that reads a field gets one shared instance rather than building its own atom each
 * time. The fields are set once, when the class is initialized, in the order they are written.
 * None of them depends on another, so that order does not change any value. The fields are not
 * readonly, so an assignment anywhere replaces the atom that every later reader sees.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	
	
	/// <summary>
	/// The class has no instance members, so everything is reached through the type name, for
	/// example SharedAtoms.Zero. An instance of it would carry nothing.
	/// </summary>
	public class SharedAtoms
	{
		
		//atoms generated
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		/// <summary>
		/// Int108 wraps the long 108. Every numeric field here passes a long literal such as 108L,
		/// so each IntegerAtom is built from a 64-bit value even when the value would fit in an
		/// int.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int108 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(108L);
		/// <summary>
		/// The leading underscore is part of the stored text, so the atom holds exactly _EventArg.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_EventArg");
		/// <summary>
		/// This is the lower-case finalize. FinalizeMethodName further down holds the capitalised
		/// Finalize, so the two atoms differ as text only in the case of the first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinalizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("finalize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int111 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(111L);
		/// <summary>
		/// Three, Zero and One are named by word, while the Int-prefixed fields carry their value
		/// in the name. If a value is changed, its name should be changed to match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Three = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// TildeString is a one-character StringAtom. It is a different atom type from CharS below,
		/// which is built from a char literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TildeString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~");
		/// <summary>
		/// CharS, CharT and CharE are the only CharacterAtom fields in the class. Each one is built
		/// from a single char literal rather than a string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
		/// <summary>
		/// InitFormName holds the bare method name initForm. ComponentInitFormName further down
		/// holds the same name prefixed with its dotted package path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("initForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(114L);
		/// <summary>
		/// BaseName holds the bare word base, with no qualifier or punctuation.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("base");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(116L);
		/// <summary>
		/// GraphicsName is the short type name Graphics. GraphicsTypeName near the end holds the
		/// namespace-qualified System.Drawing.Graphics.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphicsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Graphics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(115L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int117 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(117L);
		/// <summary>
		/// ThisName holds the bare word this.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThisName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("this");
		/// <summary>
		/// EntryName holds the capitalised Main. MainLowerName holds the lower-case main, so the
		/// two atoms differ only in case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Main");
		/// <summary>
		/// Fully qualified member names like this one are stored whole as a single string atom,
		/// dots included, rather than split into parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaContainerPaintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Container.paint");
		/// <summary>
		/// The dotted namespace path and the type name are kept together in one string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintEventArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.PaintEventArgs");
		/// <summary>
		/// HttpDummyBaseName is another dotted, fully qualified name kept as one string atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HttpDummyBaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("javax.servlet.HttpDummyBase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("property");
		/// <summary>
		/// VoidTypeName holds the namespace-qualified spelling System.Void, not a short keyword
		/// form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VoidTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
		/// <summary>
		/// JavaThreadRunName and JavaRunnableRunName further down both end in .run. They differ
		/// only in the type part before the last dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaThreadRunName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Thread.run");
		/// <summary>
		/// LocalRenamingLabel is a label with spaces between its words, stored as one atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocalRenamingLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment Local Renaming");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(110L);
		/// <summary>
		/// Dot, Space, OpenParen and CloseParen each hold exactly one punctuation or blank
		/// character as a StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Space = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("is");
		/// <summary>
		/// ShouldMessage, OutMessage, InMessage and InterfaceNameMessage share the same leading
		/// word. Each one adds a space and a different trailing word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShouldMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PETO should");
		/// <summary>
		/// The square brackets are part of the stored text, so the atom holds the whole bracketed
		/// attribute form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom STAThreadAttribute = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("[STAThread]");
		/// <summary>
		/// The colon and the trailing space are part of the value. Text placed straight after this
		/// label follows the separator with no further spacing needed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingDeclarationLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mapping Declaration: ");
		/// <summary>
		/// FinalizeMethodName is the capitalised Finalize, in contrast with FinalizeName above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinalizeMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Finalize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateGraphicsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("value");
		/// <summary>
		/// ShouldSerializePrefix and OnPrefix further down are stored as bare prefixes, with no
		/// separator after them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShouldSerializePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShouldSerialize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaRunnableRunName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Runnable.run");
		/// <summary>
		/// ComponentInitFormName holds the qualified counterpart of InitFormName, with initForm as
		/// its last dotted part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentInitFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.core.Component.initForm");
		/// <summary>
		/// Int65 wraps the long 65.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int65 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(65L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PETO out");
		/// <summary>
		/// SetKeyword and GetKeyword further down hold the lower-case words set and get.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getParameter");
		/// <summary>
		/// JavaStringTypeName holds the dotted, fully qualified type name as one atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaStringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InterfaceNameMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PETO interface-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
		/// <summary>
		/// MainLowerName is the lower-case companion of EntryName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("main");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PETO in");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(80L);
		/// <summary>
		/// OnPrefix is a two-letter prefix with no trailing separator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("On");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get");
		/// <summary>
		/// OnPaintName is a single word made from the On prefix and Paint, stored already joined.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnPaintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnPaint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reset");
		/// <summary>
		/// Int90 wraps the long 90.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(90L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// GraphicsTypeName is the qualified form of GraphicsName above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphicsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Graphics");
		/// <summary>
		/// Int100 wraps the long 100.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(100L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
		/// <summary>
		/// Int104, Int105 and Int101 are built like the other numeric atoms. The fields are not
		/// sorted by value, so Int101 comes after Int104 and Int105.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(104L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(105L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Int101 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(101L);
	}
}
