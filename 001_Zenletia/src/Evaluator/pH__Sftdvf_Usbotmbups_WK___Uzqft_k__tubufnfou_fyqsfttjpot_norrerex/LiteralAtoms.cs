/*
 * Builds a few string and integer atoms once in a static constructor and exposes them as public
 * static fields, so every reader shares the same instances.
 */
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
	public class LiteralAtoms
	{
		/// <summary>
		/// Runs before the first access to any field here, so readers never see these fields unset.
		/// </summary>
		static LiteralAtoms()
		{
			CopyToAtom = new StringAtom("CopyTo");
			OneAtom = new IntegerAtom(1L);
			ZeroAtom = new IntegerAtom(0L);
			LengthAtom = new StringAtom("Length");
			CloneAtom = new StringAtom("clone");
		}
		public LiteralAtoms()
		{
		}
		public static StringAtom CopyToAtom;
		public static IntegerAtom OneAtom, ZeroAtom;
		public static StringAtom LengthAtom, CloneAtom;
	}
	
}
