/*
 * Rewrites a form whose functor is z112789 and which has exactly one argument. apply matches the
 * incoming arguments against m12756, and dispatch takes the head of that binding. matchPattern
 * then checks the functor, and bindArguments binds m12774 to the argument. On a match, the frame
 * is adjoined to the environment and rewrite builds the result from values looked up there.
 * Otherwise dispatch returns Compound.nil or Globals.FALSE.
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
  public class com_ms_win32_MCI_WAVE_OPEN_PARMS_MCI_WAVE_OPEN_PARMS:ClosureAtom {
    public com_ms_win32_MCI_WAVE_OPEN_PARMS_MCI_WAVE_OPEN_PARMS(Environment env) : base(env) {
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
      // Failure is signalled by identity with KStream.theEmptyStream. Any other result is cast to
      // a Frame, whose bindings rewrite can then look up.
      if((object)(it = matchPattern(match, frame, env, globals)) != (object)KStream.theEmptyStream) {
        env = env.adjoin((Frame)it.getHead());
        return rewrite(env, globals);
      }
      else if((object)(it = matchDefault(match,PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
        // matchDefault returns the frame it is given. So this branch yields Compound.nil unless
        // that frame is the empty-stream object, in which case Globals.FALSE is returned.
        env = env.adjoin((Frame)it.getHead());
        return Compound.nil;
      }
      else    return Globals.FALSE;
    }
    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
      return cframe;
    }
    public Flowable rewrite(Environment env, Globals globals) {
      // z112761 is applied to a one-element list holding the value of z116245. forceAllSolutions
      // drains that stream before the result is built, and the value it produces is dropped.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116245).cross(
          Compound.consFunc,
          Compound.nil),
        null,
        globals).forceAllSolutions();
      // Evaluated innermost first: z112765 with no arguments feeds m12764. That result followed by
      // the constant xxxxx.m16246 forms the two arguments of z112763. Its result followed by
      // z112793 applied with no arguments forms the two arguments of m12792. The result of m12792
      // is the sole argument of z112791.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(
          env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
              env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
                Compound.nil,
                null,
                globals).cross(
                Compound.consFunc,
                Compound.nil),
              null,
              globals).cross(
              Compound.consFunc,
              pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16246.cross(
                Compound.consFunc,
                Compound.nil)),
            null,
            globals).cross(
            Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(
              Compound.nil,
              null,
              globals).cross(
              Compound.consFunc,
              Compound.nil)),
          null,
          globals).cross(
          Compound.consFunc,
          Compound.nil),
        null,
        globals);
    }
    public Flowable matchPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
      // A null return means the functor is not z112789. A non-null return is treated as a Compound
      // whose cdr is the argument list.
      if((expr=WfeHelper.wfeFunctorCheckExpression(expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null) {
        return bindArguments(((Compound)expr).cdr, cframe, env, globals);
      }
      else return KStream.theEmptyStream;
    }
    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Exactly one argument is accepted: (z112789 a) binds m12774 to a, while (z112789) or
      // (z112789 a b) return the empty stream.
      if(!(exp == Compound.nil)&&(object)exp.cdr==Compound.nil) {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
        return cframe;
      }
      else return KStream.theEmptyStream;
    }
  }
}
