/*
 * Rewrites a call whose m8 value has its head shaped like (m232 (m30 A B) C D E). The matcher
 * chain is z13467, then m3466, then z13465 and m3464 for the first argument, then z13463 for the
 * other three. The last step is reached through a flatmap continuation that re-enters via call
 * label 0. m3468 reads the bindings once they are adjoined to env. Other heads fall to a clause
 * that returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_PROPENUMPROC_callback : ClosureAtom
{
  public com_ms_win32_PROPENUMPROC_callback(Environment env) : base(env) {
  }

  public override Flowable apply(Compound args, Flowable exp, Globals globals){
    Environment env=null;
    env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
    return m3462(env, globals);}

  public Flowable m3462(Environment env, Globals globals){
     Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
     Flowable match=null;
     Frame cframe=PairFrame.nil;
    // The second matcher returns its input frame, so it catches whatever the pattern clause
    // rejects. Globals.FALSE is reached only if it also returns the empty stream.
    if ((match=z13467(head, cframe, env, globals))!=KStream.theEmptyStream)
     {

       env=env.adjoin((Frame)match.getHead());
       return m3468(env, globals);}else if ((match=z13469(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
     {

       env=env.adjoin((Frame)match.getHead());
       return Compound.nil;}else return Globals.FALSE;}

  public Flowable z13469(Sexp expr, Frame cframe, Environment env, Globals globals){
    return cframe;}

  public Flowable m3468(Environment env, Globals globals){
    // Forces every solution of z113 applied to z13455 before the result is built, and discards the
    // value.
    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13455).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
    // The result is z1235 applied to two arguments. The first is m16 of (m32 of A) and the
    // constant z11917. The second is m236 of m32 applied to C, D and E in order. Here A, C, D and
    // E are the values bound to m26, m2118, z12119 and m2120.
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
;}

  public Flowable z13467(Sexp exp, Frame cframe, Environment env, Globals globals){
    // If WfeHelper.wfeFunctorCheckExpression returns null against m232, the result is the empty
    // stream. Otherwise only the argument list (the cdr) is matched further.
    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null)
      return m3466(((Compound)exp).cdr, cframe, env, globals);
    else
      return KStream.theEmptyStream;}

  public Flowable m3466(Compound exp, Frame cframe, Environment env, Globals globals){
   // An empty argument list never matches. Each frame yielded for the first argument is passed to
   // call label 0 together with the remaining arguments, env and globals.
   if (exp!=Compound.nil)
    {

      return z13465(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));}else return KStream.theEmptyStream;}

  public Flowable z13463(Compound exp, Frame cframe, Environment env, Globals globals){
   // Needs exactly three remaining arguments. For example, for the list (c d e) this binds
   // m2118=c, z12119=d and m2120=e onto the frame already built from the first argument.
   if (exp.Length()==3)
    {

     cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, (Flowable)exp.car));
     exp=exp.cdr;
     cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, (Flowable)exp.car));
     exp=exp.cdr;
     cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, (Flowable)exp.car));
     exp=exp.cdr;
      return cframe;}else return KStream.theEmptyStream;}

  public Flowable z13465(Sexp exp, Frame cframe, Environment env, Globals globals){
    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))
!=null)      return m3464(((Compound)exp).cdr, cframe, env, globals);
    else      return KStream.theEmptyStream;}

  public Flowable m3464(Compound exp, Frame cframe, Environment env, Globals globals){
    // Exactly two arguments are required. For example, (a b) binds m26=a and z127=b, while (a)
    // fails with the empty stream.
    if (exp.Length()==2)
    {
     cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
     exp=exp.cdr;
     cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
     exp=exp.cdr;
      return cframe;}else
      return KStream.theEmptyStream;}

  /// <summary>
  /// Continuation target for the flatmap in m3466. state holds the rest of the argument list, env
  /// and globals in that order, and arg is the frame built so far. Any other label returns null.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg) {
    Flowable s=null;
    switch(label) {
      case 0:
        s=this.z13463((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
    }
    return s;
  }
}
}
