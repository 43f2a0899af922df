/*
 * Matches the head of the call's arguments against a nested pattern and, on a match, builds a
 * result from functions looked up in the environment. The outer form must have functor m232. Its
 * first argument must be an m30 form with two arguments, and exactly three arguments must follow
 * it. m2142 and m2140 fill one frame in turn, joined by flatmap, which re-enters this class
 * through call with label 0. If the pattern fails, z12147 is tried and gives nil; FALSE comes back
 * only if both return the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.utils;
  public class com_ms_win32_PFNLVCOMPARE_pfnlvcompare : ClosureAtom
  {
    public com_ms_win32_PFNLVCOMPARE_pfnlvcompare(Environment env) : base(env)
    {
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment tmp = null;
      // mmpat binds the call's arguments to the pattern variable m8 over the closure's captured
      // env; z12139 reads that binding back first.
      tmp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
      return z12139(tmp, globals);
    }

    public Flowable z12139(Environment env, Globals globals)
    {
      // Only the head of the m8 binding is matched, so for arguments (e1 e2) just e1 is inspected.
      Sexp tmp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
      Flowable solution = null;
      Frame metaFrame = PairFrame.nil;
      // Only the first frame of the solution stream is used; adjoin layers its bindings over env
      // so z12145 can look up m26, m2118, z12119 and m2120.
      if ((solution = m2144(tmp, metaFrame, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame) solution.getHead());
        return z12145(env, globals);
      }
      else 
      if ((solution = z12147(tmp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame) solution.getHead());
        return Compound.nil;
      }
      else return Globals.FALSE;
    }

    public Flowable z12147(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }

    public Flowable z12145(Environment env, Globals globals)
    {
      // z113 is applied to a one-element list of z12107 only for its effect: forceAllSolutions
      // drains the stream and the value is dropped before the result is built.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12107).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // The result is z1235 applied to two items: m16 of (m32 of m26, m2146) and m236 of (m32 of
      // m2118, m32 of z12119, m32 of m2120); x.cross(consFunc, nil) gives a one-element list.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2146.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    public Flowable m2144(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    BACKTRACK: do {
      // Fails with the empty stream unless exp has functor m232; on success only its argument list
      // goes on to z12143.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) return z12143(((Compound) exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;} while (false);
    }

    public Flowable z12143(Compound exp, Frame cframe, Environment env, Globals globals)
    {
    BACKTRACK1: do {
      // An m232 form with no arguments fails. Otherwise its first argument goes to m2142, and each
      // frame from that goes through flatmap and label 0 to m2140 with the rest.
      if (exp != Compound.nil)
      {
        Flowable tmp = m2142(exp.car, cframe, env, globals);
        com_ms_win32_PFNLVCOMPARE_pfnlvcompare self = this;
        int label = 0;
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return tmp.flatmap(new GenericInternalFunction(self, label, state));
      }
      else return KStream.theEmptyStream;} while (false);
    }

    public Flowable m2140(Compound exp, Frame cframe, Environment env, Globals globals)
    {
    BACKTRACK2: do {
      // For the rest (a b c) the frame gains m2118=a, z12119=b, m2120=c; any count other than
      // three fails.
      if (exp.Length() == 3)
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, (Flowable) exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else return KStream.theEmptyStream;} while (false);
    }

    public Flowable m2142(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    BACKTRACK3: do {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z12141(((Compound) exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;} while (false);
    }

    public Flowable z12141(Compound exp, Frame cframe, Environment env, Globals globals)
    {
    BACKTRACK4: do {
      // For (x y) the frame gains m26=x and z127=y; any other count fails.
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else return KStream.theEmptyStream;} while (false);
    }

    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable solution = null;
      // state comes from z12143 (remaining arguments, env, globals) and arg is a frame from m2142;
      // a label other than 0 returns null.
      switch (label)
      {
      case 0: 
        solution = m2140((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
       break;
      }

      return solution;
    }

  }

}
