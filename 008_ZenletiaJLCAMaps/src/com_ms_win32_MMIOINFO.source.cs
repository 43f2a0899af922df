/*
 * Works as a callable rewrite rule whose match step, _assert_any, checks nothing about the
 * expression. It returns the starting frame unchanged and adds no bindings. Any input whose match
 * result differs from KStream.theEmptyStream goes to _rewrite, which runs m18160 on m18484 for its
 * effect and then returns a call built from looked-up functions and the constant xxxxx.z118485.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
 public class com_ms_win32_MMIOINFO : ClosureAtom
 {  public com_ms_win32_MMIOINFO(Environment env):base(env){ }
 public override Flowable apply(Compound args, Flowable exp, Globals globals) 
 {
   Environment argsEnv;argsEnv=null;
   argsEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
   return _apply_rules(argsEnv, globals);
 }
 public  Flowable _apply_rules(Environment env, Globals globals) 
 {
   Sexp exp;exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
   Flowable _res; Frame res_Frame;
   // _assert_any gets PairFrame.nil, so the frame adjoined below holds no bindings from the
   // expression.
   _res =_assert_any(exp,PairFrame.nil,env,globals);
   if(_res != KStream.theEmptyStream)
   {
   res_Frame = (Frame)_res.getHead();
   env = env.adjoin(res_Frame);
   return _rewrite(env, globals);
   }
   else if((_res =_assert_fallback(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
   res_Frame = (Frame)_res.getHead();
   env = env.adjoin(res_Frame);
   return Compound.nil;
   }
   return Globals.FALSE;
 }
 public  Flowable _assert_fallback(Sexp expr, Frame cframe, Environment env, Globals globals) 
 {
 return cframe;
 }
 public  Flowable _rewrite(Environment env, Globals globals) 
 {
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc,Compound.nil), (Flowable)null,globals).forceAllSolutions();
   // The result is m18162 applied to the list (z118163 applied to (m18164()), xxxxx.z118485); no
   // part of the matched expression appears in it.
   return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, (Flowable)null,globals).cross(Compound.consFunc,Compound.nil), (Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118485.cross(Compound.consFunc,Compound.nil)), (Flowable)null,globals);
 }
 /// <summary>
 /// The expression is ignored; the frame passed in comes back unchanged, with no bindings added.
 /// </summary>
 public  Flowable _assert_any(Sexp expr, Frame cframe, Environment env, Globals globals) 
 {
 return cframe;
 }
 }
}
