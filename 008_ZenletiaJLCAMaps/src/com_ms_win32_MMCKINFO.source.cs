/*
 * Works as a callable rewrite rule. apply matches the incoming arguments to the pattern variable
 * z118155, and _apply_rules takes the head of that value as the expression to rewrite. The
 * expression must pass the functor check for m18176 and have exactly two arguments, which are
 * bound into a frame. That frame extends the environment before _rewrite builds the result; if
 * matching fails, the result is Compound.nil or Globals.FALSE.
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
 public class com_ms_win32_MMCKINFO_fccType : ClosureAtom
 {  public com_ms_win32_MMCKINFO_fccType(Environment env):base(env){ }
 public override Flowable apply(Compound args, Flowable exp, Globals globals) 
 {
   Environment argsEnv;argsEnv=null;
   // MUtils.mmpat gives the environment in which _apply_rules later looks up z118155.
   argsEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
   return _apply_rules(argsEnv, globals);
 }
 public  Flowable _apply_rules(Environment env, Globals globals) 
 {
   Sexp exp;exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
   Flowable _res; Frame res_Frame;
   // Matching starts from the empty PairFrame.nil; KStream.theEmptyStream means no match, and any
   // other result is read as carrying the bindings frame as its head.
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
   // The m18160 call runs to completion through forceAllSolutions and its result is dropped,
   // before the returned expression is built.
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18416).cross(Compound.consFunc,Compound.nil), (Flowable)null,globals).forceAllSolutions();
   // The result is m18162 applied to the list (m18178 applied to (a), xxxxx.m18466), where a is
   // the first matched argument held in m18172.
   return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil), (Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18466.cross(Compound.consFunc,Compound.nil)), (Flowable)null,globals);
 }
 public  Flowable _assert_functor(Sexp exp, Frame cframe, Environment env, Globals globals) 
 {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
   return _assert_arguments(((Compound)exp).cdr,cframe,env,globals);
   return KStream.theEmptyStream;
 }
 public  Flowable _assert_arguments(Compound exp, Frame cframe, Environment env, Globals globals) 
 {
   // Only exactly two arguments match: for (a b), m18172 gets a and z118173 gets b; one or three
   // arguments give the empty stream.
   if (exp.Length()==2) 
   { 
     cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
     exp = exp.cdr;
     cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
     exp = exp.cdr;
   return cframe;
     } 
   return KStream.theEmptyStream;
 }
 }
}
