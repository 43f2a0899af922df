/*
 * Holds a shared StringAtom for the text "data" in the partial class xxxxx; it is created once
 * when the class is initialized and reused by every reference to m73592.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq
{
	public partial class xxxxx
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m73592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("data");
	}
}
