/*
 * Works as a callable rewrite rule with the same matching steps as the other map classes. The
 * functor must be m18188 with exactly one argument, which is bound to z118173. On a match,
 * _rewrite first runs m18160 on m18416 for its effect. It then returns a nested call tree that
 * uses only looked-up functions and the constant xxxxx.z118417, not the matched argument.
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
 public class com_ms_win32_MMCKINFO_MMCKINFO : ClosureAtom
 {  public com_ms_win32_MMCKINFO_MMCKINFO(Environment env):base(env){ }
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
   // A result other than KStream.theEmptyStream is treated as carrying the bindings frame as its
   // head, which is cast and adjoined to env.
   _res =_assert_functor(exp,PairFrame.nil,env,globals);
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
   // forceAllSolutions makes the m18160 call run fully before the result is built; its value is
   // dropped.
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18416).cross(Compound.consFunc,Compound.nil), (Flowable)null,globals).forceAllSolutions();
   // Read from the inside out: m18164() and z118163 give the first argument of m18162, with
   // xxxxx.z118417 as its second. That call and m18192() are the two arguments of z118191, and
   // m18190 receives that single result as a one-element list.
   return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, (Flowable)null,globals).cross(Compound.consFunc,Compound.nil), (Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118417.cross(Compound.consFunc,Compound.nil)), (Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, (Flowable)null,globals).cross(Compound.consFunc,Compound.nil)), (Flowable)null,globals).cross(Compound.consFunc,Compound.nil), (Flowable)null,globals);
 }
 public  Flowable _assert_functor(Sexp exp, Frame cframe, Environment env, Globals globals) 
 {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)
   return _assert_arguments(((Compound)exp).cdr,cframe,env,globals);
   return KStream.theEmptyStream;
 }
 public  Flowable _assert_arguments(Compound exp, Frame cframe, Environment env, Globals globals) 
 {
   // Accepts exactly one argument: the list must be non-empty and its tail must be Compound.nil,
   // so () and (a b) both give the empty stream.
   if ((exp!=Compound.nil&&exp.cdr==Compound.nil)) 
   { 
     cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
   return cframe;
     } 
   return KStream.theEmptyStream;
 }
 }
}
