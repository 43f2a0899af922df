/*
 * Stores the incoming expression in the caller's frame under a fixed key and returns the frame
 * that addBinding gives back.
 */
namespace Zenletia.JLCA.Maps
{

	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;


	public class com_ms_wfc_win32_Windows_ReadFile : ClosureAtom
	{
		public Flowable m8398(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The expression is cast to Flowable so it can serve as the binding's value; the key
			// is the m512 field.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3201_Sfmfbtf_dpn_nt_xgd_xjo3201_nmtq.xxxx.m512,(Flowable)exp));
			// The caller receives the frame from addBinding, which holds the new binding.
			return cframe;
		}
	}
}
