/*
 * Binds the incoming expression into the call frame under a key read from a static member of
 * another class, and returns the frame that addBinding hands back.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_wfc_win32_Windows_DrawState : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable z13091(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame returned by addBinding, not the original argument, is what reaches the
			// caller.
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3201_Sfmfbtf_dpn_nt_xgd_xjo3201_nmtq.xxxx.m512, (Flowable) exp));
			return cframe;
		}
	}
}
