/*
 * Rewrites a two-argument form headed by functor m18176 into a fixed chain of calls. apply binds
 * the arguments to z118155 through MUtils.mmpat, and evaluate passes the head of that binding to
 * matchPattern, which checks the functor and lets bindArguments bind both arguments in a frame. A
 * match layers the frame over the environment and calls rewrite. A miss falls to matchAny,
 * returning Compound.nil, or Globals.FALSE if that also fails.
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
  public class com_ms_win32_NMRBAUTOSIZE_hdr
     : ClosureAtom
  {
    public com_ms_win32_NMRBAUTOSIZE_hdr(Environment env)
      : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matchEnv = null;
// Binds args to the pattern variable z118155 in the captured env, and evaluate relies on that
// binding.
matchEnv = MUtils.mmpat((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155), args, env);

 return evaluate(matchEnv, globals);
 }
    public Flowable evaluate(Environment env, Globals globals) {
      // Only the head of the value bound to z118155 is matched.
      Sexp expression = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)).getHead();
      Flowable match = null;
      Frame frame = PairFrame.nil;
      if ((match = matchPattern(expression, frame, env, globals)) != KStream.theEmptyStream) {
        // The adjoined frame makes m18172 and z118173 visible to rewrite.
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
      // Accepts any expression by returning the frame it receives unchanged.
      return cframe;
    }
    public Flowable rewrite(Environment env, Globals globals) {
      // The three calls to m18160 run in sequence, each on a one-element argument list.
      // forceAllSolutions makes them take effect before the returned value is built, and their
      // results are discarded.
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120335)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // The first argument's value passes through m18178, and that result is paired with the
      // constant xxxxx.m19346. m18162 is applied to the two-element list, and the resulting stream
      // is returned unforced.
      return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)).cross(Compound.consFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346).cross(Compound.consFunc, Compound.nil)), null, globals);
}
    public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // The functor check returns null for a form not headed by m18176; otherwise its cdr is the
      // argument list.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
        return bindArguments(((Compound) exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }
    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      // For arguments (a b), m18172 is bound to a and z118173 to b, and one or three arguments
      // give theEmptyStream.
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
