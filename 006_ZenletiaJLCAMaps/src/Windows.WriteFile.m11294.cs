/*
 * Binds the given expression under a fixed key read from another class and returns the frame that
 * addBinding yields; env and globals go unused.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps {
public class com_ms_wfc_win32_Windows_WriteFile : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Throws InvalidCastException when exp is not a Flowable at run time, because the binding casts
  /// it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m11294 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    
    //set the `exp' expression into the current binding
    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3201_Sfmfbtf_dpn_nt_xgd_xjo3201_nmtq.xxxx.m512, (Flowable) exp)); 
    return cframe;
  }
}
}
