/*
 * Declares one part of the partial class xxxxx, and this part holds only a public parameterless
 * constructor whose body does nothing.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq
{
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.JLCA.Maps;
    
    public partial class xxxxx	{
		
		
		public xxxxx()		{
		}
    }
}
