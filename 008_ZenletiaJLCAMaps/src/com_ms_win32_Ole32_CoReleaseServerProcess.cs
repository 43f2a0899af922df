/*
 * Matches the value bound from a call's arguments against a head with exactly one argument, itself
 * a two-item pattern, and on success evaluates a fixed chain of calls. actualApply runs
 * matchRuleHead, matchRuleArguments, matchArgumentPattern and bindArgumentPair in turn, and each
 * of them returns the empty stream on failure. A matched head adjoins its frame and runs
 * applyRuleBody; otherwise the fallback yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps{
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


public class com_ms_win32_Ole32_CoReleaseServerProcess:ClosureAtom{
public com_ms_win32_Ole32_CoReleaseServerProcess(Environment env):base(env){}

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
  // Any failure along the match chain returns KStream.theEmptyStream, which is what this test
  // detects.
  if ((solution = (Flowable)(matchRuleHead(head, initialFrame, env, globals))) != KStream.theEmptyStream)
    {
    env = (Environment)(env.adjoin((Frame)(solution.getHead())));
    return applyRuleBody(env, globals);
    }
  else if ((solution = (Flowable)(matchFallback(head, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
    {
    // The fallback returns PairFrame.nil unchanged, so this branch adjoins it and returns
    // Compound.nil without running the rule body.
    env = (Environment)(env.adjoin((Frame)(solution.getHead())));
    return Compound.nil;
    }
  else return Globals.FALSE;
  }
}

/// <summary>
/// Ignores expr and returns cframe as it is, so it rejects nothing itself.
/// </summary>
public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals){
  {
  return cframe;
  }
}

/// <summary>
/// Relies on m18172 from the adjoined frame. The first two calls are forced for their effect and
/// discarded before the returned chain is built.
/// </summary>
public Flowable applyRuleBody(Environment env, Globals globals){
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  // Inside out: m18164 applied to no arguments feeds z118163, whose result plus the constant
  // z121833 go to m18162. That result and m18192 applied to no arguments form the two-item
  // argument list of z118191.
  return (Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)(Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121833)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound)(Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
}

public Flowable matchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals){
  {
  // Looking for a pattern
  if ((exp = (Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))) != null) return matchRuleArguments(((Compound)exp).cdr, cframe, env, globals);
  else return KStream.theEmptyStream;
  }
}

/// <summary>
/// Accepts exactly one argument: for (x), x is matched, while () and (x y) both yield the empty
/// stream.
/// </summary>
public Flowable matchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals){
  {
  // Conjunction
  if (exp != Compound.nil)
    {
    // Conjunction
    if (exp.cdr == Compound.nil) return matchArgumentPattern(exp.car, cframe, env, globals);
    else return KStream.theEmptyStream;
    }
  else return KStream.theEmptyStream;
  }
}

/// <summary>
/// Checks the argument against m18176 and passes its own argument list to bindArgumentPair.
/// </summary>
public Flowable matchArgumentPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
  {
  // Looking for a pattern
  if ((exp = (Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))) != null) return bindArgumentPair(((Compound)exp).cdr, cframe, env, globals);
  else return KStream.theEmptyStream;
  }
}

/// <summary>
/// For (a b), binds a to m18172 and b to z118173 on the incoming frame; any other length fails with
/// the empty stream.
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
}
}
