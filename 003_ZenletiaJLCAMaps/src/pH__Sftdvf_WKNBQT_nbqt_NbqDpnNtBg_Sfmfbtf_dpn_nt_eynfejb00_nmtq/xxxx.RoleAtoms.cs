using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq
{
	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public partial class xxxx
	{
		public static SymbolAtom BIND = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom CLOSE_COND_NAME = SymbolTable.getSymbol("p8");
		public static SymbolAtom OPEN_COND_NAME = SymbolTable.getSymbol("c");
		public static SymbolAtom SEXEMP = SymbolTable.getSymbol("$id");
	}

	public partial class xxxxx
	{
		public static StringAtom COLON_EMPHASIS = new StringAtom("COLON_EMPHASIS");
	}
}
