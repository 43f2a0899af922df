/*
 * Evaluates a closure call whose argument must be an m232 form holding an m30 form with exactly
 * two operands, followed by exactly one more operand. Matching runs z11915, m1914 and m1912, then
 * continues through call into m1910, and it binds m26, z127 and z11913 in a frame. That frame is
 * adjoined before m1916 runs. If the match fails, m1918's clause returns Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_PAPCFUNC_callback : ClosureAtom {
public com_ms_win32_PAPCFUNC_callback(Environment env):base(env){
}

public override  Flowable apply(Compound args, Flowable exp, Globals globals){
	Environment env = null;
	
	env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args, this.env);
	
	return z11909(env,globals);
}

public Flowable z11909(Environment env, Globals globals){
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();

Flowable lstream=null;

Frame fc= PairFrame.nil;

	if ((lstream=z11915(expr,fc,env,globals))!=KStream.theEmptyStream)
	{
		// Only the first frame is used, and it must be adjoined first because m1916 looks up m26
		// and z11913, which only the match binds.
		env=env.adjoin((Frame)lstream.getHead());
		return m1916(env,globals);
	}else if ((lstream=m1918(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
	{
		env=env.adjoin((Frame)lstream.getHead());
		return Compound.nil;
	}else return Globals.FALSE;

}
public Flowable m1918(Sexp expr, Frame cframe, Environment env, Globals globals)
{
 
  return cframe;
}

public Flowable m1916(Environment env, Globals globals){
 // The z113 call is forced to completion for its effect and its stream is discarded.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m1902).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// z1235 receives two arguments: m16 applied to (m32 of the m26 value, constant z11917), and m236
// applied to the one-element list holding m32 of the z11913 value.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}

public Flowable z11915(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// The check returns null when the functor is not m232; otherwise the cdr of the result, the
	// operand list, is matched.
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null)
	{
	 Compound result=(Compound)exp;

	   return (m1914(result.cdr,cframe,env,globals));
	}
	else return KStream.theEmptyStream;	
}
public Flowable m1914(Compound exp, Frame cframe, Environment env, Globals globals)
{
   // Example: for operands ((m30 a b) c), m1912 binds m26=a and z127=b. flatmap then passes each
   // frame together with the rest, (c), to call label 0, and m1910 binds z11913=c. An empty
   // operand list fails.
   if (exp!=Compound.nil)
       return 
	   m1912(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
   else return KStream.theEmptyStream;
}
public Flowable m1910(Compound exp, Frame cframe, Environment env, Globals globals)
{
  // Exactly one operand must remain; zero, two or more give the empty stream.
  if (exp!=Compound.nil && exp.cdr==Compound.nil)
  {
   cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913,(Flowable)exp.car));
   return cframe;
  }else return KStream.theEmptyStream;
}

public Flowable m1912(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
	{
	 Compound result=(Compound)exp;

	   return (z11911(result.cdr,cframe,env,globals));
	}
	else return KStream.theEmptyStream;	
}
public Flowable z11911(Compound exp, Frame cframe, Environment env, Globals globals)
{
  // Only a two-operand list matches: for (a b), m26 is bound to a and then z127 to b, each on the
  // frame from the step before.
  if (exp.Length()==2)
  {
   cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
   exp=exp.cdr;
   cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
   exp=exp.cdr;
   return cframe;
  }else return KStream.theEmptyStream;
}

      /// <summary>
      /// flatmap's continuation: label 0 resumes with the remaining operands, environment and
      /// globals saved in m1914, and arg is the frame just produced. Any other label returns null.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg) {
          Flowable __lstream = null;
          switch (label) {
              case 0: __lstream = m1910((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
          }
          return __lstream;
      }
}

}
