using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	/// <summary>
	/// Quoted constants of this module's rules that the constant list above does not hold.
	/// The module's first-commit constants (Encapsulaci_n__Funciones_.java.cs) are 46, as many as
	/// the closures' distinct Builtins references; those on catch-set-get-is-methods' path
	/// (SymbolCatalog says how that closure was found) are given the values of the ones whose role
	/// their use shows, the same strings and characters: the profiler's head printing
	/// ((format () "~A" '(...)) read back as a quote, an open paren or bracket, the functor up to a
	/// space, and a close paren or bracket: QuoteChar, OpenParen/OpenBracket, SpaceChar,
	/// CloseParen/CloseBracket, AestheticFormat); the accessor prefixes SetName, IsName and GetName
	/// (the getter is the accessor whose property-classification is "get" or "is", as the method
	/// rules test it; "set" is the one left); EmptyString for a member of an interface with no
	/// parent (the method rules' EvaluateOrMatch answers the empty string there; also the
	/// is-dotnet-non-virtual-method rule's name of a parameter type it cannot name); ValueName and
	/// ValueRenamedName for a setter's parameter, renamed to value as the method rules' mapped
	/// property does (RuleClosure3.SetGetPropertyForms). The 19 on the paths of closures 1 and 4 are the 19 left:
	/// the character codes of "remove" and "add" (Number114, 101, 109, 111, 118; 97, 100), of O,
	/// n, A and Z (Number79, 110, 65, 90) that closure 1 matches a name's characters with, and
	/// Number304, the one code left, as the other letter it takes after "On"; AddOnPrefix and
	/// RemoveOnPrefix, the other accessor's name it asks for; EventHandlerName, the event's type;
	/// DisposeName, DisposedName and ComponentInterfaceName, the IComponent event's name; MinusOne,
	/// closure 4's access of no method.
	/// </summary>
	public partial class Builtins
	{
		public static CharacterAtom m50642 = new CharacterAtom('(');
		public static CharacterAtom m50650 = new CharacterAtom(')');
		public static CharacterAtom m50666 = new CharacterAtom(' ');
		public static StringAtom m50756 = new StringAtom("set");
		/// <summary>
		/// The .NET table's "not virtual" answer (IsVirtualMethod/IsVirtualProperty answer 1, 0 or -1); the
		/// rule answers true, and its caller records the method as non-virtual, when the answer equals it.
		/// </summary>
		public static IntegerAtom m50758 = new IntegerAtom(0);
		public static StringAtom m50784 = new StringAtom("");
		public static StringAtom m50808 = new StringAtom("value_Renamed");
		public static IntegerAtom m50854 = new IntegerAtom(111);
		public static IntegerAtom m50864 = new IntegerAtom(90);
		public static IntegerAtom m50866 = new IntegerAtom(65);
		public static IntegerAtom m50874 = new IntegerAtom(110);
		public static IntegerAtom m50876 = new IntegerAtom(118);
		public static IntegerAtom m50878 = new IntegerAtom(114);
		public static StringAtom m50890 = new StringAtom("addOn");
		public static StringAtom m50904 = new StringAtom("com.ms.wfc.core.IComponent");
		public static StringAtom m50908 = new StringAtom("EventHandler");
		public static IntegerAtom m50950 = new IntegerAtom(97);
		public static StringAtom m50958 = new StringAtom("removeOn");
		public static IntegerAtom m50996 = new IntegerAtom(-1);
		/// <summary>
		/// Put before a class-typed parameter's name; the primitive type names below carry the same leading
		/// space, so the parameters read " Type Type" after the method name.
		/// </summary>
		public static StringAtom m51038 = new StringAtom(" ");
		public static StringAtom z150631 = new StringAtom("~A");
		public static CharacterAtom z150643 = new CharacterAtom('[');
		public static CharacterAtom z150651 = new CharacterAtom(']');
		public static CharacterAtom z150677 = new CharacterAtom('\'');
		/// <summary>
		/// Joins class and member in the names this module builds: (string-append class "." name ...), as
		/// IsVirtualMethod reads "Class.Method ParamType ...".
		/// </summary>
		public static StringAtom z150691 = new StringAtom(".");
		public static StringAtom z150757 = new StringAtom("is");
		public static StringAtom z150759 = new StringAtom("get");
		public static StringAtom z150809 = new StringAtom("value");
		public static IntegerAtom z150853 = new IntegerAtom(79);
		public static IntegerAtom z150867 = new IntegerAtom(304);
		public static IntegerAtom z150875 = new IntegerAtom(101);
		public static IntegerAtom z150877 = new IntegerAtom(109);
		public static StringAtom z150901 = new StringAtom("Disposed");
		public static StringAtom z150905 = new StringAtom("Dispose");
		public static IntegerAtom z150949 = new IntegerAtom(100);
		/// <summary>
		/// A primitive parameter's .NET type name, with its leading space, answered for the primitive node
		/// tested just before it (SymbolCatalog m51074 ... m51056); the same strings as the module's
		/// System* constants.
		/// </summary>
		public static StringAtom z151055 = new StringAtom(" System.Void");	// %void
		public static StringAtom z151057 = new StringAtom(" System.Single");	// %float
		public static StringAtom z151059 = new StringAtom(" System.Double");	// %double
		public static StringAtom z151061 = new StringAtom(" System.Char");	// %char
		public static StringAtom z151063 = new StringAtom(" System.Boolean");	// %boolean
		public static StringAtom z151065 = new StringAtom(" System.SByte");	// %sbyte
		public static StringAtom z151067 = new StringAtom(" System.Byte");	// %byte
		public static StringAtom z151069 = new StringAtom(" System.Int16");	// %short
		public static StringAtom z151071 = new StringAtom(" System.Int64");	// %long
		public static StringAtom z151073 = new StringAtom(" System.Int32");	// %integer
		/// <summary>
		/// The property marker the method-declaration rules pass (SharedAtoms.PropertyKeyword, "property");
		/// the other marker, "method", asks IsVirtualMethod.
		/// </summary>
		public static StringAtom z151083 = new StringAtom("property");
	}
}
