namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf00_nmtq
{
	using Reflection = System.Reflection;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Repeat=Zenletia.Kablok.Runtime.matcher.Repeater;
	using Matcher=Zenletia.Kablok.Runtime.matcher.Matcher;
	using TypeFactory=Zenletia.Kablok.Runtime.matcher.TypeFactory;
	/// <summary>
	/// xxxxx class definition
	/// </summary>
	public partial class xxxxx
	{
		/* constructors */
		public xxxxx()
		{
		}
	} // End of class
} // End of namespace
