/*
 * Shared, ready-made atom values: the ten digit characters, the integers zero, one and two, and
 * the string "1". Code can reference these static fields instead of building new atoms each time.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex
{
	public class CommonAtoms
	{
		/// <summary>
		/// Each field is built once, when the class is first initialized. The fields are public and
		/// not readonly, so any reassignment is seen by every user.
		/// </summary>
		public static CharacterAtom CharZeroAtom = new CharacterAtom('0');
		public static CharacterAtom CharOneAtom = new CharacterAtom('1');
		public static CharacterAtom CharTwoAtom = new CharacterAtom('2');
		public static CharacterAtom CharThreeAtom = new CharacterAtom('3');
		public static CharacterAtom CharFourAtom = new CharacterAtom('4');
		public static CharacterAtom CharFiveAtom = new CharacterAtom('5');
		public static CharacterAtom CharSixAtom = new CharacterAtom('6');
		public static CharacterAtom CharSevenAtom = new CharacterAtom('7');
		public static CharacterAtom CharEightAtom = new CharacterAtom('8');
		public static CharacterAtom CharNineAtom = new CharacterAtom('9');
		public static IntegerAtom OneAtom = new IntegerAtom(1);
		/// <summary>
		/// This is a StringAtom holding the text "1", so it differs from the IntegerAtom OneAtom
		/// even though both show one.
		/// </summary>
		public static StringAtom OneStringAtom = new StringAtom("1");
		public static IntegerAtom ZeroAtom = new IntegerAtom(0);
		public static IntegerAtom TwoAtom = new IntegerAtom(2);
	}
}
