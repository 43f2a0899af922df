/*
 * Matches the value bound from a call's arguments against a nested pattern and, on success,
 * evaluates a fixed chain of calls over the captured parts. actualApply sends the head of that
 * binding through matchRuleHead and matchRuleArguments. The first argument is bound by
 * matchArgumentPattern and bindArgumentPair, and the rest by bindContinuationPair, which is
 * reached for each frame through flatmap and call. A matched head adjoins the first frame and runs
 * applyRuleBody; otherwise the fallback yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps{
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


public class com_ms_win32_Ole32_CoRegisterPSClsid:ClosureAtom{
public com_ms_win32_Ole32_CoRegisterPSClsid(Environment env):base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals){
  Environment matchedEnv = null;
  matchedEnv = (Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env));
  return actualApply(matchedEnv, globals);
}

public Flowable actualApply(Environment env, Globals globals){
  {
  Sexp head = (Sexp)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead());
  Flowable solution = null;
  Frame initialFrame = PairFrame.nil;
  // Only the first solution's frame is adjoined, via getHead; any later frames from the flatmap
  // are not consumed here.
  if ((solution = (Flowable)(matchRuleHead(head, initialFrame, env, globals))) != KStream.theEmptyStream)
    {
    env = (Environment)(env.adjoin((Frame)(solution.getHead())));
    return applyRuleBody(env, globals);
    }
  else if ((solution = (Flowable)(matchFallback(head, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
    {
    // matchFallback hands back the frame it was given, so this branch runs whenever PairFrame.nil
    // is not the empty stream, and it skips the rule body.
    env = (Environment)(env.adjoin((Frame)(solution.getHead())));
    return Compound.nil;
    }
  else return Globals.FALSE;
  }
}

public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals){
  {
  return cframe;
  }
}

/// <summary>
/// Runs only after a successful match, so m18172, m18740 and z118741 resolve from the adjoined
/// frame. The first two calls are forced for their effect and their results are discarded.
/// </summary>
public Flowable applyRuleBody(Environment env, Globals globals){
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  // Built inside out: m18164 applied to no arguments feeds z118163, whose result plus the constant
  // z121821 go to m18162. m18178 applied to m18740 and to z118741 gives two results for m18192.
  // z118191 then receives those two outcomes as its argument list.
  return (Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)(Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121821)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
}

public Flowable matchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals){
  {
  // Looking for a pattern
  if ((exp = (Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))) != null) return matchRuleArguments(((Compound)exp).cdr, cframe, env, globals);
  else return KStream.theEmptyStream;
  }
}

/// <summary>
/// An empty list fails. For arguments ((G a b) c d), (G a b) is matched first and (c d) is held in
/// the flatmap state.
/// </summary>
public Flowable matchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals){
  {
  // Conjunction
  if (exp != Compound.nil)
    {
    Flowable firstSolutions = (Flowable)(matchArgumentPattern(exp.car, cframe, env, globals));
    com_ms_win32_Ole32_CoRegisterPSClsid self = this;
    // Label 0 with state {rest, env, globals} makes call route each frame from the first match
    // into bindContinuationPair.
    return (Flowable)(firstSolutions.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)(self), 0, new Object[] { exp.cdr, env, globals}))));
    }
  else return KStream.theEmptyStream;
  }
}

/// <summary>
/// Needs exactly two remaining items, bound in order to m18740 and z118741: (c d) binds c and d,
/// while (c) or (c d e) yields the empty stream.
/// </summary>
public Flowable bindContinuationPair(Compound exp, Frame cframe, Environment env, Globals globals){
  {
  // Length: eq
  if (exp.Length() == 2)
    {
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, (Flowable)(exp.car)));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, (Flowable)(exp.car)));
    exp = exp.cdr;
    return cframe;
    }
  else return KStream.theEmptyStream;
  }
}

public Flowable matchArgumentPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
  {
  // Looking for a pattern
  if ((exp = (Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))) != null) return bindArgumentPair(((Compound)exp).cdr, cframe, env, globals);
  else return KStream.theEmptyStream;
  }
}

/// <summary>
/// Binds the first of exactly two items to m18172 and the second to z118173; any other length
/// fails.
/// </summary>
public Flowable bindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals){
  {
  // Length: eq
  if (exp.Length() == 2)
    {
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)(exp.car)));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)(exp.car)));
    exp = exp.cdr;
    return cframe;
    }
  else return KStream.theEmptyStream;
  }
}

 /// <summary>
 /// state[0] holds the remaining arguments and arg is a frame from the first-argument match; labels
 /// other than 0 return null.
 /// </summary>
 public override Flowable call(int label, Object[] state, Sexp arg) {
  Flowable result = null;
  switch (label) {
  case 0: result = bindContinuationPair((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
  break;
  }
  return result;
  }
}
}
