/*
 * Three closure atoms each bind their call arguments to m8 in a fresh environment, then test the
 * head of that value against two clauses in order. The first clause accepts a compound whose
 * functor matches a symbol and whose argument count fits. It binds those arguments into a frame
 * and runs a body. Any other head falls to a catch-all clause whose success yields Compound.nil,
 * with Globals.FALSE left for when neither clause matches. Each body first runs the z113 function
 * over the value of z1523 to exhaustion, then returns the result of applying looked-up functions
 * to argument lists built with cross and consFunc.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.JLCA.Maps
{
#pragma warning disable 1570, 1591

//===//
public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmWeight : ClosureAtom { // ClosureAtom public
public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmWeight(Environment env) : base(env)  {} 
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Environment callEnv = null;
 // mmpat builds the call environment from the m8 pattern, the incoming argument list and the
 // captured env; dispatch runs in that environment rather than in env itself.
 callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
 return m1220(callEnv, globals);
}// end of apply()
/// <summary>
/// Clauses are tried in order and the first non-empty match wins; its frame is read back through
/// getHead() and adjoined so the body can look up the names it bound.
/// </summary>
public Flowable m1220(Environment env, Globals globals) {
 Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
 Flowable matched;
 Frame frame = PairFrame.nil;
 // Starts from the empty PairFrame, so the only bindings the body sees beyond the call environment
 // are those z11221 adds.
 if ((matched = m1222(head, frame, env, globals)) != KStream.theEmptyStream) {
  env = env.adjoin((Frame) matched.getHead());
  return z11223(env, globals); // deterministic
 }// end-if
 else if ((matched = z11225(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
  env = env.adjoin((Frame) matched.getHead());
  return Compound.nil; // deterministic
 }// end-else-if
 // Reached only when both clauses return theEmptyStream.
 return Globals.FALSE; // deterministic
}// end of m1220()
/// <summary>
/// Catch-all clause: ignores expr and returns the frame it was given unchanged, so it adds no
/// bindings whatever the head is.
/// </summary>
public Flowable z11225(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; } // AssertClause
public Flowable z11223(Environment env, Globals globals) {
 // Calls the z113 function with the one-element list (z1523). forceAllSolutions drains every
 // solution and the result is discarded, so this work completes before the return value below is
 // computed.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
 // cross with consFunc onto Compound.nil makes a one-element list; onto another such list it makes
 // a pair. With m26 bound to a, this returns m16 applied to (m32(a) m1224).
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1224.cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
}// end of z11223()
public Flowable m1222(Sexp exp, Frame cframe, Environment env, Globals globals) {
 // The helper yields null unless the head's functor is m30; on success the cdr drops the functor
 // and leaves only the arguments for z11221.
 if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
  return z11221(((Compound) exp).cdr, cframe, env, globals);
 else return KStream.theEmptyStream; // KBuiltinFunction
}// end of m1222()
public Flowable z11221(Compound exp, Frame cframe, Environment env, Globals globals) {
 // Accepts exactly two arguments. For a head (F a b) the remaining list (a b) binds m26 to a and
 // z127 to b; (F a) or (F a b c) yields theEmptyStream and sends dispatch to the fallback.
 if (exp.Length() == 2) {
  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
  exp = exp.cdr;
  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
  exp = exp.cdr;
  return cframe;
 } else return KStream.theEmptyStream; // KBuiltinFunction
}// end of z11221()

}// end of class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmWeight
//===//
public class com_ms_win32_OUTLINETEXTMETRIC_otmusMinimumPPEM : ClosureAtom { // ClosureAtom public
public com_ms_win32_OUTLINETEXTMETRIC_otmusMinimumPPEM(Environment env) : base(env)  {} 
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Environment callEnv = null;
 callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
 return m1230(callEnv, globals);
}// end of apply()
/// <summary>
/// Same two-clause dispatch as the class above, with the same m30 functor and two-argument pattern;
/// only the method numbers differ.
/// </summary>
public Flowable m1230(Environment env, Globals globals) {
 Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
 Flowable matched;
 Frame frame = PairFrame.nil;
 if ((matched = m1232(head, frame, env, globals)) != KStream.theEmptyStream) {
  env = env.adjoin((Frame) matched.getHead());
  return z11233(env, globals); // deterministic
 }// end-if
 else if ((matched = z11235(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
  env = env.adjoin((Frame) matched.getHead());
  return Compound.nil; // deterministic
 }// end-else-if
 return Globals.FALSE; // deterministic
}// end of m1230()
public Flowable z11235(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; } // AssertClause
public Flowable z11233(Environment env, Globals globals) {
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
 // Same composition as the tmWeight body, except that m16 receives m1234 as the second element of
 // its pair.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1234.cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
}// end of z11233()
public Flowable m1232(Sexp exp, Frame cframe, Environment env, Globals globals) {
 if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
  return z11231(((Compound) exp).cdr, cframe, env, globals);
 else return KStream.theEmptyStream; // KBuiltinFunction
}// end of m1232()
public Flowable z11231(Compound exp, Frame cframe, Environment env, Globals globals) {
 // Same exactly-two-argument rule: m26 takes the first argument and z127 the second.
 if (exp.Length() == 2) {
  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
  exp = exp.cdr;
  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
  exp = exp.cdr;
  return cframe;
 } else return KStream.theEmptyStream; // KBuiltinFunction
}// end of z11231()

}// end of class com_ms_win32_OUTLINETEXTMETRIC_otmusMinimumPPEM
//===//
public class com_ms_win32_OUTLINETEXTMETRIC_OUTLINETEXTMETRIC : ClosureAtom { // ClosureAtom public
public com_ms_win32_OUTLINETEXTMETRIC_OUTLINETEXTMETRIC(Environment env) : base(env)  {} 
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Environment callEnv = null;
 callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
 return m1240(callEnv, globals);
}// end of apply()
/// <summary>
/// Same ordered dispatch, but the first clause checks the functor m232 and the fallback clause is
/// m1244.
/// </summary>
public Flowable m1240(Environment env, Globals globals) {
 Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
 Flowable matched;
 Frame frame = PairFrame.nil;
 if ((matched = m1242(head, frame, env, globals)) != KStream.theEmptyStream) {
  env = env.adjoin((Frame) matched.getHead());
  return z11243(env, globals); // deterministic
 }// end-if
 else if ((matched = m1244(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
  env = env.adjoin((Frame) matched.getHead());
  return Compound.nil; // deterministic
 }// end-else-if
 return Globals.FALSE; // deterministic
}// end of m1240()
/// <summary>
/// Catch-all like the others: returns its frame untouched whatever expr is.
/// </summary>
public Flowable m1244(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; } // AssertClause
public Flowable z11243(Environment env, Globals globals) {
 // Same exhaustive z113 call on (z1523), finished before the result is built.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
 // Built innermost first. m18 and m236 are called with an empty argument list. z117 gets (m18
 // result), m16 gets (z117 result, m524), and z1235 gets (m16 result, m236 result). m234 receives
 // that single value in a one-element list. Because C# evaluates the receiver before its
 // arguments, m18, z117 and m16 all run before m236.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m524.cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
}// end of z11243()
public Flowable m1242(Sexp exp, Frame cframe, Environment env, Globals globals) {
 // Only a head whose functor is m232 reaches z11241; its cdr holds just the arguments.
 if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
  return z11241(((Compound) exp).cdr, cframe, env, globals);
 else return KStream.theEmptyStream; // KBuiltinFunction
}// end of m1242()
public Flowable z11241(Compound exp, Frame cframe, Environment env, Globals globals) {
 // Accepts exactly one argument: the list must be non-empty with an empty tail. (G x) binds z127
 // to x, while (G) or (G x y) fails over to the fallback clause.
 if (exp != Compound.nil && exp.cdr == Compound.nil) {
  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
  return cframe;
 } else return KStream.theEmptyStream; // KBuiltinFunction
}// end of z11241()

}// end of class com_ms_win32_OUTLINETEXTMETRIC_OUTLINETEXTMETRIC
//===//
#pragma warning restore 1570, 1591
}// end of namespace
