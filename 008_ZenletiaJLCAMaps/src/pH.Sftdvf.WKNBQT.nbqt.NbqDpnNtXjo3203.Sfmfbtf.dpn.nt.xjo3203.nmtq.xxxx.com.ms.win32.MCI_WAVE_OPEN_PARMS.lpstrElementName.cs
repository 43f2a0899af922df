/*
 * Rewrites a form whose functor is z112777 and which has exactly two arguments, binding them in
 * order to z112773 and m12774. The match path is apply, then dispatch, then matchPattern, then
 * bindArguments, with Compound.nil or Globals.FALSE on failure. rewrite first forces z112761 on
 * the value of z116245, then combines the first argument with the constant xxxxx.z114831.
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
  public class com_ms_win32_MCI_WAVE_OPEN_PARMS_lpstrElementName:ClosureAtom {
    public com_ms_win32_MCI_WAVE_OPEN_PARMS_lpstrElementName(Environment env) : base(env) {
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
      // Only a result other than KStream.theEmptyStream reaches rewrite. Its head is the Frame
      // holding both argument bindings.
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
      // forceAllSolutions makes the call to z112761 run fully before anything is returned. The
      // stream it drains is not used afterwards.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116245).cross(
          Compound.consFunc,
          Compound.nil),
        null,
        globals).forceAllSolutions();
      // With (z112777 x y): z112779 gets the list (x). Its result and xxxxx.z114831 become the two
      // arguments of z112763, whose result is returned.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
          env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
            Compound.consFunc,
            Compound.nil),
          null,
          globals).cross(
          Compound.consFunc,
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114831.cross(
            Compound.consFunc,
            Compound.nil)),
        null,
        globals);
    }
    public Flowable matchPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
      // wfeFunctorCheckExpression gives null for any other functor. Otherwise its result is cast
      // to a Compound and the cdr holds the arguments.
      if((expr=WfeHelper.wfeFunctorCheckExpression(expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) {
        return bindArguments(((Compound)expr).cdr, cframe, env, globals);
      }
      else return KStream.theEmptyStream;
    }
    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Requires Length() to be exactly 2. Binding walks the list by cdr, so z112773 takes the
      // first element and m12774 the second. Forms with one or three arguments return the empty
      // stream.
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
