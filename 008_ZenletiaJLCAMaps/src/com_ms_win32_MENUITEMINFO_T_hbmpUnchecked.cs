/*
 * Shares the match-then-translate flow of the fType and hbmpChecked maps, and only the trailing
 * constant z116993 is different. apply binds the call arguments under m12756, and evaluateClauses
 * takes the head of that value. A two-argument match against functor z112777 is sent to
 * translateFieldAccess, and otherwise the default clause runs.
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
  public class com_ms_win32_MENUITEMINFO_T_hbmpUnchecked : ClosureAtom  {
    public com_ms_win32_MENUITEMINFO_T_hbmpUnchecked(Environment env) : base(env) {}
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment env = null;
      env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
      return evaluateClauses(env, globals);
  }
    /// <summary>
    /// arg1 is the head of the value bound under m12756, not the whole argument list. The default
    /// branch adjoins its frame and returns Compound.nil, which is an empty result and not
    /// Globals.FALSE.
    /// </summary>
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
    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
      return cframe;
  }
    /// <summary>
    /// The z112761 call's solutions are forced eagerly and ignored, so its effect occurs before
    /// z112763 is applied. z112763 takes two items: the z112779 output for the matched first
    /// argument, and z116993.
    /// </summary>
    public Flowable translateFieldAccess(Environment env, Globals globals) {
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17030).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116993).cross(Compound.consFunc, Compound.nil)), null, globals);
  }
    public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return bindArguments(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
  }
    /// <summary>
    /// bindArguments checks the length before reading car, so a list with two or more missing items
    /// never reaches cdr. Each addBinding result is reassigned, so the returned frame holds both
    /// bindings, z112773 first and then m12774.
    /// </summary>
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
