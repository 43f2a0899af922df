/*
 * Rewrites one expression using clause matching: evaluateClauses tries matchFieldAccess first and
 * then matchDefault. A match that keeps exactly two arguments binds them in a frame, which is
 * adjoined to the environment. translateFieldAccess then builds the result from those bindings,
 * other environment values and the constant z116973.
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
  public class com_ms_win32_MENUITEMINFO_T_fType : ClosureAtom  {
    public com_ms_win32_MENUITEMINFO_T_fType(Environment env) : base(env) {}
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment env = null;
      env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
      return evaluateClauses(env, globals);
  }
    /// <summary>
    /// A matcher result other than KStream.theEmptyStream counts as a match, and its head frame
    /// must be adjoined before translating so the bound names resolve. Globals.FALSE is returned
    /// only when both matchers yield the empty stream.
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
    /// The first call applies the value at z112761 to the value at m17030 and forces all its
    /// solutions, then discards the result, so it is run only for its effect. The second call's
    /// result is returned: z112763 applied to the z112779 result on the bound z112773 value,
    /// followed by z116973.
    /// </summary>
    public Flowable translateFieldAccess(Environment env, Globals globals) {
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17030).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116973).cross(Compound.consFunc, Compound.nil)), null, globals);
  }
    public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return bindArguments(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
  }
    /// <summary>
    /// For arguments (a b), z112773 is bound to a and m12774 to b. One argument or three give the
    /// empty stream, so the field-access clause fails.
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
