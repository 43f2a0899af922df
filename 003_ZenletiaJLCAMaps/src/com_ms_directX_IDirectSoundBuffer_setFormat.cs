/*
 * Runs a pattern-matching closure. apply binds the caller's arguments to m60892, and z163461 then
 * tests the head of that binding against three clause shapes in order; the first that yields a
 * frame decides the result. Each matcher returns either a Frame of new bindings or
 * KStream.theEmptyStream on failure. Nested shapes are chained with flatmap, and call resumes
 * matching under label 0. The first clause's result is continued through ifmethod labels 131 and
 * 132, and Globals.FALSE is returned when no clause matches.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
 /// <summary>
 /// A callable atom whose body is the clause dispatch in z163461; the env it is built with is the
 /// scope every pattern lookup starts from.
 /// </summary>
 public class com_ms_directX_IDirectSoundBuffer_setFormat:ClosureAtom
 {
	public com_ms_directX_IDirectSoundBuffer_setFormat(Environment env):base(env)
	{
	}
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
	 Environment mpat = null;
	 // mmpat matches the raw argument list against the pattern m60892 within the captured env, and
	 // returns the environment that z163461 reads the bound value from.
	 mpat = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892,args,env);
	 return z163461(mpat,globals);
	}
	public Flowable z163461(Environment env,Globals globals)
	{
	 // Only the head of the bound value is examined, so later elements of a multi-valued binding
	 // are ignored.
	 Sexp expr=(Sexp)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
	 Flowable res=null;
	 // Each clause starts from the empty PairFrame.nil, so bindings from a clause that failed
	 // never carry into the next one.
	 Frame cframe=PairFrame.nil;
	 // First clause shape is (z160911 (m60908 A B) C), which binds m60904=A, z160905=B and
	 // z160957=C; any other arity or functor yields the empty stream here.
	 if((res=m63466(expr,cframe,env,globals))!=KStream.theEmptyStream)
	 {
	  // Only the first frame of the match stream is adjoined, so if several matches exist, the
	  // rest are dropped.
	  env=env.adjoin((Frame)res.getHead());
	  // Applies m61546 to the list (value of m60904, result of z161547 called with no arguments);
	  // each result is flatmapped through ifinternalfunction, which calls back ifmethod under
	  // label 132 or 131 with this extended env.
	  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61546).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161547).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).flatmap((InternalFunction)new ifinternalfunction(132,131,this,env,globals));
	 }
	 else if((res=m63468(expr,cframe,env,globals))!=KStream.theEmptyStream)
	 {
	  env=env.adjoin((Frame)res.getHead());
	  // Calls z160921 on a list that starts with Globals.FALSE, followed by a nested expression
	  // built from m60922, z160923, m60924 and z160943. Part of that expression is
	  // MUtils.theexecuting applied to (m60946) and the value of z160957, and the list ends with
	  // m60896 applied to m7352.
	  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39600).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,(Compound)Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))),null,globals);
	 }
	 else if((res=z163469(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
	 {
	  env=env.adjoin((Frame)res.getHead());
	  return Compound.nil;
	 }
	 // Reached only when all three matchers returned the empty stream.
	 return Globals.FALSE;
	}
	/// <summary>
	/// Hands back its input frame unchanged and adds no bindings.
	/// </summary>
	public Flowable z163469(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
	 return cframe;
	}
	public Flowable m63468(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
	 // A non-null result means the functor is m60920; its cdr, the argument list, goes on to the
	 // arity check.
	 if((expr=WfeHelper.wfeFunctorCheckExpression(expr,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920))!=null) return z163467(((Compound)(expr)).cdr,cframe,env,globals);
	 return KStream.theEmptyStream;
	}
	public Flowable z163467(Compound expr,Frame cframe,Environment env,Globals globals)
	{
	 // Accepts exactly one argument: (x) binds x, while () or (x y) fail.
	 if(expr!=Compound.nil&&expr.cdr==Compound.nil)
	 {
	  cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957,(Flowable)expr.car));
	  return cframe;
	 }
	 return KStream.theEmptyStream;
	}
	public Flowable m63466(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
	 // Same functor test as above, but for z160911, the outer shape of the first clause.
	 if((expr=WfeHelper.wfeFunctorCheckExpression(expr,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911))!=null) return z163465(((Compound)(expr)).cdr,cframe,env,globals);
	 return KStream.theEmptyStream;
	}
	public Flowable z163465(Compound expr,Frame cframe,Environment env,Globals globals)
	{
	 // An empty argument list cannot hold the nested m60908 term, so it fails at once.
	 if(expr!=Compound.nil)
	 {
	  // The first argument is matched by m63464. The remaining arguments, env and globals are
	  // packed in that order into a GenericInternalFunction under label 0, so call continues with
	  // m63462 on every frame m63464 yields.
	  Flowable g=m63464(expr.car,cframe,env,globals);
	  return g.flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[]{expr.cdr,env,globals}));
	 }
	 return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same single-argument rule as z163467, but the frame it receives already holds m60904 and
	/// z160905, so a success returns all three bindings.
	/// </summary>
	public Flowable m63462(Compound expr,Frame cframe,Environment env,Globals globals)
	{
	 if(expr!=Compound.nil&&expr.cdr==Compound.nil)
	 {
	  cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957,(Flowable)expr.car));
	  return cframe;
	 }
	 return KStream.theEmptyStream;
	}
	public Flowable m63464(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
	 // Checks for the inner functor m60908 and passes its arguments on for the two-argument
	 // binding.
	 if((expr=WfeHelper.wfeFunctorCheckExpression(expr,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908))!=null) return z163463(((Compound)(expr)).cdr,cframe,env,globals);
	 return KStream.theEmptyStream;
	}
	public Flowable z163463(Compound expr,Frame cframe,Environment env,Globals globals)
	{
	 // For example, (m60908 A B) has arguments (A B) of length 2: A goes to m60904 and B to
	 // z160905; any other count fails.
	 if(expr.Length()==2)
	 {
	  cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904,(Flowable)expr.car));
	  expr=(Compound)expr.cdr;
	  cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905,(Flowable)expr.car));
	  expr=(Compound)expr.cdr;
	  return cframe;
	 }
	 return KStream.theEmptyStream;
	}
	/// <summary>
	/// Resumption point for the GenericInternalFunction built in z163465; arg is a frame produced
	/// by m63464.
	/// </summary>
	public override Flowable call(int label,object[] state,Sexp arg)
	{
	 Flowable res=null;
	 switch(label)
	 {
	  // The casts depend on the object array order built in z163465: remaining arguments,
	  // environment, globals.
	  case 0:res=m63462((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
	 }
	 // Labels other than 0 fall through and return null.
	 return res;
	}
	/// <summary>
	/// Continuation for the first clause, run with the env that already holds m60904, z160905 and
	/// z160957.
	/// </summary>
	public override Flowable ifmethod(int label,Environment env,Globals globals)
	{
	 Flowable res=null;
	 switch(label)
	 {
	  // Calls m60914 on two items. The first is z160915 applied to (m60916 of the m60904 value,
	  // m39600). The second is a z160917/m61024/m61544 chain over m60896 of z122407, plus z161545
	  // applied to m60916 of z160957 and z160917 of m5032.
	  case 131:res=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39600).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals);break;
	  // Same outer structure as label 131, but the first item uses m60896 applied to z126659
	  // instead of the m60904 value. The inner list holds only m60916 of z160957, without the
	  // z161545 and m5032 parts.
	  case 132:res=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126659).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39600).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals);break;
	 }
	 return res;
	}
 }
}
