/*
 * Rewrites a form whose functor is z112777 and which has exactly two arguments, binding the first
 * to z112773 and the second to m12774. apply, dispatch and matchPattern follow the same
 * match-then-adjoin path as the MCI_WAVE_OPEN_PARMS handler, falling back to Compound.nil or
 * Globals.FALSE. rewrite first runs z112761, then builds its result from the first argument and
 * the constant xxxxx.z114821.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
  public class com_ms_win32_MCI_WAVE_OPEN_PARMS_lpstrDeviceType:ClosureAtom {
    public com_ms_win32_MCI_WAVE_OPEN_PARMS_lpstrDeviceType(Environment env) : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment matched = null;
      matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
      return dispatch(matched, globals);
    }
    public Flowable dispatch(Environment env, Globals globals) {
      Sexp match = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
      Flowable it = null;
      Frame frame = PairFrame.nil;
      // A non-empty result is the Frame from bindArguments. Adjoining it makes z112773 resolve to
      // the form's first argument inside rewrite.
      if((object)(it = matchPattern(match, frame, env, globals)) != (object)KStream.theEmptyStream) {
        env = env.adjoin((Frame)it.getHead());
        return rewrite(env, globals);
      }
      else if((object)(it = matchDefault(match,PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
        env = env.adjoin((Frame)it.getHead());
        return Compound.nil;
      }
      else    return Globals.FALSE;
    }
    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
      return cframe;
    }
    public Flowable rewrite(Environment env, Globals globals) {
      // This step completes before the returned expression is built. forceAllSolutions drains the
      // stream of z112761 applied to the value of z116245, and that value is discarded.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116245).cross(
          Compound.consFunc,
          Compound.nil),
        null,
        globals).forceAllSolutions();
      // For (z112777 x y): z112779 is applied to the list (x). Its result followed by
      // xxxxx.z114821 forms the two arguments of z112763, and the result of that call is returned.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
          env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
            Compound.consFunc,
            Compound.nil),
          null,
          globals).cross(
          Compound.consFunc,
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114821.cross(
            Compound.consFunc,
            Compound.nil)),
        null,
        globals);
    }
    public Flowable matchPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if((expr=WfeHelper.wfeFunctorCheckExpression(expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) {
        return bindArguments(((Compound)expr).cdr, cframe, env, globals);
      }
      else return KStream.theEmptyStream;
    }
    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Length() must be exactly 2: (z112777 x y) binds z112773 to x and m12774 to y. Any other
      // count returns the empty stream, so dispatch falls through.
      if(exp.Length()==2) {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else return KStream.theEmptyStream;
    }
  }
}
