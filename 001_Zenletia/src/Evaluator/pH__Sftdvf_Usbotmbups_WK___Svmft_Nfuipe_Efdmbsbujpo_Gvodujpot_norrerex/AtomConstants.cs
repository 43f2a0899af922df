/*
 * Holds a fixed set of parser atoms as public static fields. There are two integer atoms, for 0
 * and 1, and string atoms for literal text: .NET type short names such as Int32, Int16, Int64,
 * Single, Double, Char and Byte, Java wrapper class names under java.lang, member names such as
 * GetType, Dispose, finalize, get and set, punctuation, and words such as this, base and value.
 * Each atom is created once during the class's static initialization. Code that reads a field gets
 * that shared instance rather than a new atom.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
	/// <summary>
	/// Declares no constructor, methods or instance members, so everything it offers is reached
	/// through the static fields.
	/// </summary>
	public class AtomConstants
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		/// <summary>
		/// The integer atoms are built from long literals (1L here and 0L for ZeroAtom), so
		/// IntegerAtom's constructor is handed a 64-bit value even for these small numbers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThisAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("components");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// Int32, Int16 and Int64 use the short names of the .NET System integer types without the
		/// System prefix, unlike the Java atoms, which carry the full java.lang package path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Int32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Int32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Int16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Int16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Int64Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Int64");
		/// <summary>
		/// Java wrapper class names are fully qualified and scattered through the list rather than
		/// grouped: java.lang.Byte here, and Long, Character, Float, Short, Boolean, Integer and
		/// Double further down, so search by value when looking for one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// CommaAtom, CloseParenAtom, OpenParenAtom and ArrayBracketsAtom are the punctuation
		/// atoms. Each holds its characters as one atom, so "[]" is a single two-character value,
		/// not two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(",");
		/// <summary>
		/// Text that starts with the name set-com-params and is followed by a short Spanish
		/// message, stored as an ordinary string atom like the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetComParamsErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("set-com-params!! esto no debio ocurrir");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenParenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("value");
		/// <summary>
		/// Holds only the two characters _f.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldPrefixAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_f");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinalizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("finalize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaLongAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NothingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nothing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaCharacterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Character");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaFloatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Float");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaShortAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaBooleanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("base");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaIntegerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaDoubleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
		/// <summary>
		/// Lowercase boolean is the Java primitive keyword spelling, unlike the capitalised .NET
		/// short names such as Double and Single. Keep the case as written wherever this text is
		/// compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BooleanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("disposing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayBracketsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("[]");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("set");
		/// <summary>
		/// DoubleAtom holds the .NET short name Double, while JavaDoubleAtom holds
		/// java.lang.Double. They are separate atoms with different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Double");
	}
}
