/*
 * Holds one shared CharacterAtom for each of a fixed set of characters: dot, star, dash and
 * several lowercase letters. Other code can reference these static fields instead of building its
 * own atoms.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Sexpressions
{
	public class CharacterAtomConstants
	{
		/// <summary>
		/// Each field is created once, when the class is first used. The fields are public and not
		/// readonly, so assigning one elsewhere replaces that atom for every later reader.
		/// </summary>
		public static CharacterAtom CharDot = new CharacterAtom('.');
		public static CharacterAtom CharT = new CharacterAtom('t');
		public static CharacterAtom CharR = new CharacterAtom('r');
		public static CharacterAtom CharA = new CharacterAtom('a');
		public static CharacterAtom CharO = new CharacterAtom('o');
		public static CharacterAtom CharC = new CharacterAtom('c');
		public static CharacterAtom CharE = new CharacterAtom('e');
		public static CharacterAtom CharS = new CharacterAtom('s');
		public static CharacterAtom CharL = new CharacterAtom('l');
		public static CharacterAtom CharM = new CharacterAtom('m');
		public static CharacterAtom CharN = new CharacterAtom('n');
		public static CharacterAtom CharStar = new CharacterAtom('*');
		public static CharacterAtom CharP = new CharacterAtom('p');
		public static CharacterAtom CharDash = new CharacterAtom('-');
		
    }
}
