/*
 * Same clause pipeline as the other MENUITEMINFO maps, differing only in the constant that
 * translateFieldAccess appends, here z116983. A two-argument expression that passes the z112777
 * functor check is translated, and any other expression falls to matchDefault. Translation order
 * matters, because the z112761 call runs before the returned expression is built.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
  public class com_ms_win32_MENUITEMINFO_T_hbmpChecked : ClosureAtom  {
    public com_ms_win32_MENUITEMINFO_T_hbmpChecked(Environment env) : base(env) {}
    /// <summary>
    /// MUtils.mmpat receives args, the key m12756 and the closure's stored env. evaluateClauses
    /// reads the argument back under that same key, so both places must use one key.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment env = null;
      env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
      return evaluateClauses(env, globals);
  }
    public Flowable evaluateClauses(Environment env, Globals globals) {
      Sexp arg1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead() ;
      Flowable __result__ = null;
      Frame cframe = PairFrame.nil;
      __result__ = matchFieldAccess(arg1, cframe, env, globals);
      if (__result__ != KStream.theEmptyStream) {
        env = env.adjoin((Frame)__result__.getHead());
        return translateFieldAccess(env, globals);
      }
      else {
        __result__ = matchDefault(arg1, PairFrame.nil, env, globals);
        if (__result__ != KStream.theEmptyStream) {
          env = env.adjoin((Frame)__result__.getHead());
          return Compound.nil;
        }
      }
      return Globals.FALSE;
    }
    /// <summary>
    /// Does not inspect the expression and returns the frame it was given, so the outcome depends
    /// on the caller passing PairFrame.nil.
    /// </summary>
    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
      return cframe;
  }
    /// <summary>
    /// The argument lists here are built with cross and Compound.consFunc ending in Compound.nil.
    /// The final list puts the z112779 result first and z116983 second.
    /// </summary>
    public Flowable translateFieldAccess(Environment env, Globals globals) {
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17030).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116983).cross(Compound.consFunc, Compound.nil)), null, globals);
  }
    /// <summary>
    /// A null result from wfeFunctorCheckExpression means no match, giving the empty stream.
    /// Otherwise the cdr, which holds the arguments after the head, is cast to Compound for
    /// binding.
    /// </summary>
    public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return bindArguments(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
  }
    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
  }
}
}
