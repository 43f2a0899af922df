/*
 * Implements a closure that binds its argument list to m12756 and tries two clauses on its first
 * element. Unlike the LOGPALETTE closures, the first clause, m13424, ignores the expression and
 * returns the frame it is passed. Whether the body z113425 runs therefore depends only on that
 * frame not being KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using E = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;
using V = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
using W = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
namespace Zenletia.JLCA.Maps{
public class com_ms_win32_LOGPEN: ClosureAtom{
	
	public com_ms_win32_LOGPEN(Environment env): base(env) {}
	
	
	public override Flowable apply(Compound args,Flowable exp,Globals globals){
	Environment aux=null;
	aux=MUtils.mmpat(E.xxxx.m12756,args,env);
	return z113423(aux,globals);
	}
	
	public Flowable z113423(Environment env,Globals globals){
	 Sexp aux0 =  env.lookupVariable(E.xxxx.m12756).getHead();
	 Flowable res = (Flowable)null;
	 Frame cframe = PairFrame.nil;
	// PairFrame.nil is passed here, so the adjoined frame adds no bindings to env.
	if(!object.ReferenceEquals(KStream.theEmptyStream, res = m13424(aux0,PairFrame.nil,env,globals) ))
	{
	 env = env.adjoin((Frame)res.getHead());
	return  z113425(env, globals);
	}
	else if(!object.ReferenceEquals(KStream.theEmptyStream, res = m13428(aux0,PairFrame.nil,env,globals) ))
	{
	 env = env.adjoin((Frame)res.getHead());
	return  Compound.nil;
	}
	 else return  Globals.FALSE;
	}
	
	public Flowable m13428(Sexp expr,Frame cframe,Environment env,Globals globals){ return  cframe; }
	
	public Flowable z113425(Environment env,Globals globals){
	  // Forces every solution of z112761 applied to a one-element list of m13426 for its effect
	  // only, and the result is discarded.
	  env.lookupVariable(E.xxxx.z112761).apply( env.lookupVariable(E.xxxx.m13426).cross(Compound.consFunc,Compound.nil), (Flowable)null ,globals).forceAllSolutions();
	// Builds the result from the inside out: z112765 is called with no arguments, its value is
	// passed in a one-element list to m12764, and z112763 receives that result followed by
	// V.z113427.
	return   env.lookupVariable(E.xxxx.z112763).apply( env.lookupVariable(E.xxxx.m12764).apply( env.lookupVariable(E.xxxx.z112765).apply(Compound.nil, (Flowable)null ,globals).cross(Compound.consFunc,Compound.nil), (Flowable)null ,globals).cross(Compound.consFunc,((Sexp)V.z113427).cross(Compound.consFunc,Compound.nil)), (Flowable)null ,globals);
	}
	
	
	public Flowable m13424(Sexp expr,Frame cframe,Environment env,Globals globals){ return  cframe; }
}
}
