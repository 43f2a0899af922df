/*
 * Rewrites a two-argument form headed by functor m18176 into a fixed series of calls. apply binds
 * the incoming arguments to z118155 with MUtils.mmpat, and evaluate tests the head of that binding
 * with matchPattern, whose bindArguments puts both arguments into a frame. On a match that frame
 * is adjoined to the environment and rewrite runs. Otherwise the matchAny branch returns
 * Compound.nil, and if that also fails, Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps {
  public class com_ms_win32_NMRBAUTOSIZE_fChanged
     : ClosureAtom
  {
    public com_ms_win32_NMRBAUTOSIZE_fChanged(Environment env)
      : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matchEnv = null;
// Matches args against z118155 in the closure's captured env, and evaluate reads that name back
// from the result.
matchEnv = MUtils.mmpat((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155), args, env);

 return evaluate(matchEnv, globals);
 }
    public Flowable evaluate(Environment env, Globals globals) {
      // Only the first element of the bound value is tested against the pattern.
      Sexp expression = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)).getHead();
      Flowable match = null;
      Frame frame = PairFrame.nil;
      if ((match = matchPattern(expression, frame, env, globals)) != KStream.theEmptyStream) {
        // Adjoining the frame lets rewrite find m18172 and z118173 by name.
        env = env.adjoin((Frame) match.getHead());
        return rewrite(env, globals);
      }
      else if ((match = matchAny(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
              env = env.adjoin((Frame) match.getHead());
        return Compound.nil;
      }
      else
        return Globals.FALSE;
    }
    public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
      // Returns the given frame unchanged and adds no bindings.
      return cframe;
    }
    public Flowable rewrite(Environment env, Globals globals) {
      // This call and the next two each apply m18160 to a one-element argument list and force all
      // solutions. That makes their effects happen, in this order, before the result is built, and
      // their values are dropped.
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120335)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // m18178 is applied to the first argument's value, its result is listed with the constant
      // xxxxx.m20346, and the stream from applying m18162 to that list is returned unforced.
      return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)).cross(Compound.consFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20346).cross(Compound.consFunc, Compound.nil)), null, globals);
}
    public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // A null from the functor check means no match; otherwise the cdr of the checked compound
      // holds the arguments.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
        return bindArguments(((Compound) exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }
    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      // For an argument list (a b), m18172 is bound to a and z118173 to b, and any other length
      // yields theEmptyStream.
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172),
        (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173),
        (Flowable) exp.car));
        exp = exp.cdr;
        return cframe;
      } else
        return KStream.theEmptyStream;

    }
  }
}
