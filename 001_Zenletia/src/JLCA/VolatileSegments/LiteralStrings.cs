/*
 * Holds shared string atoms as static fields; VolatileInitializer takes DefaultClassName as the
 * starting value of class-name.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.VolatileSegments
{
	public class LiteralStrings
	{
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom DefaultClassName = new StringAtom("");
		public static StringAtom EnvironmentModifiersLabel = new StringAtom("Environment Volatile Modifiers");
	}
}
