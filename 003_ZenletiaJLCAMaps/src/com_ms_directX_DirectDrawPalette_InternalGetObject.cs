/*
 * Defines a callable closure atom that matches its argument list and then rewrites the matched
 * expression by its shape. apply binds the pattern variable m33076 from the arguments, and z136559
 * tries three matchers in a fixed order. The first two are chains of functor and arity checks that
 * return an extended Frame or KStream.theEmptyStream, and the first one that matches picks the
 * result expression.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Maps {
  public class com_ms_directX_DirectDrawPalette_InternalGetObject : ClosureAtom {
    public com_ms_directX_DirectDrawPalette_InternalGetObject(Environment env) : base(env) { }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment matched = null;
      // mmpat unifies the incoming argument list with the pattern held in m33076 against this
      // closure's env, and the resulting environment carries the bindings that z136559 reads.
      matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
      return z136559(matched, globals);
    }
    public Flowable z136559(Environment env, Globals globals) {
      // getHead takes the first value bound to m33076, which is the expression every matcher below
      // inspects.
      Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
      // cframe starts as the empty PairFrame and each matcher adds bindings to it, so no branch
      // sees bindings left over from a failed one.
      Flowable cres; Frame cframe = PairFrame.nil;
      // Order matters: the two-argument m33092 form nested under z133097 is tested before the bare
      // m33104 form, and the catch-all m36566 is tested last.
      if ((cres = z136563(expr, cframe, env, globals)) != KStream.theEmptyStream) {
        // Adjoining the matched frame is what makes m33088 visible to the lookups on the next
        // line.
        env = env.adjoin((Frame)cres.getHead());
        // Each cross with Compound.consFunc conses an element onto a list, so this builds m33098
        // applied to two items: z133099 applied to (m33100 applied to the m33088 value, z126001),
        // and the result of calling z133101 with no arguments.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126001).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
      } else if ((cres = z136565(expr, cframe, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)cres.getHead());
        // Builds a five-element argument list for z133105: FALSE, m33106 applied to the
        // zero-argument results of z133107 and m33108, z126001, the result of z133109(), and
        // m33080 applied to m4976.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126001).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m4976).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
      } else if ((cres = m36566(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)cres.getHead());
        return Compound.nil;
      } else return Globals.FALSE;
    }
    /// <summary>
    /// Accepts any expression and returns the frame unchanged, so in z136559 it acts as a fallback
    /// that yields an empty list.
    /// </summary>
    public Flowable m36566(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    public Flowable z136565(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // Matches only when the functor is m33104, then passes the argument tail on to m36564.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null) return m36564(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    public Flowable m36564(Compound exp, Frame cframe, Environment env, Globals globals) {
      // The m33104 form must have no arguments at all, or the branch is rejected.
      if (exp == Compound.nil) return cframe;
      else return KStream.theEmptyStream;
    }
    public Flowable z136563(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null) return m36562(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    public Flowable m36562(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Exactly one argument is required, and that argument must itself be an m33092 form.
      if (exp != Compound.nil && exp.cdr == Compound.nil) return z136561(exp.car, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    public Flowable z136561(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null) return m36560(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    public Flowable m36560(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Exactly two arguments are required, and they are bound in order: the first to m33088 and
      // the second to z133089.
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, (Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, (Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      } else return KStream.theEmptyStream;
    }
  }
}
