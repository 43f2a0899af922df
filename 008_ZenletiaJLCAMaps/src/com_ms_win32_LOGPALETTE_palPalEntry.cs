/*
 * Implements a closure that binds its argument list to the pattern variable m12756 and dispatches
 * on the list's first element. If that element is a compound with functor z112777 and exactly two
 * arguments, those arguments are bound and m13406 runs. Otherwise the catch-all clause returns an
 * empty list, and FALSE is returned only if both clauses fail.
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
public class com_ms_win32_LOGPALETTE_palPalEntry: ClosureAtom{
	
	public com_ms_win32_LOGPALETTE_palPalEntry(Environment env): base(env) {}
	
	
	public override Flowable apply(Compound args,Flowable exp,Globals globals){
	Environment aux=null;
	aux=MUtils.mmpat(E.xxxx.m12756,args,env);
	return z113403(aux,globals);
	}
	
	public Flowable z113403(Environment env,Globals globals){
	 Sexp aux0 =  env.lookupVariable(E.xxxx.m12756).getHead();
	 Flowable res = (Flowable)null;
	 Frame cframe = PairFrame.nil;
	// A clause fails by returning KStream.theEmptyStream, which is checked by reference. On
	// success the frame's bindings are adjoined to env, so the body can look up z112773 and
	// m12774.
	if(!object.ReferenceEquals(KStream.theEmptyStream, res = z113405(aux0,cframe,env,globals) ))
	{
	 env = env.adjoin((Frame)res.getHead());
	return  m13406(env, globals);
	}
	else if(!object.ReferenceEquals(KStream.theEmptyStream, res = m13408(aux0,PairFrame.nil,env,globals) ))
	{
	 env = env.adjoin((Frame)res.getHead());
	return  Compound.nil;
	}
	 else return  Globals.FALSE;
	}
	
	public Flowable m13408(Sexp expr,Frame cframe,Environment env,Globals globals){ return  cframe; }
	
	public Flowable m13406(Environment env, Globals globals){
	  // Runs z112761 on a one-element list of m13376 and then of z113377, forcing every solution
	  // for its effect. Both results are dropped before the returned expression is built.
	  env.lookupVariable(E.xxxx.z112761).apply( env.lookupVariable(E.xxxx.m13376).cross(Compound.consFunc,Compound.nil), (Flowable)null ,globals).forceAllSolutions();
	  env.lookupVariable(E.xxxx.z112761).apply( env.lookupVariable(E.xxxx.z113377).cross(Compound.consFunc,Compound.nil), (Flowable)null ,globals).forceAllSolutions();
	// Returns z112763 applied to the list (r V.z113407), where r is z112779 applied to the value
	// bound to z112773.
	return   env.lookupVariable(E.xxxx.z112763).apply( env.lookupVariable(E.xxxx.z112779).apply( env.lookupVariable(E.xxxx.z112773).cross(Compound.consFunc,Compound.nil), (Flowable)null ,globals).cross(Compound.consFunc,((Sexp)V.z113407).cross(Compound.consFunc,Compound.nil)), (Flowable)null ,globals);
	}
	
	
	public Flowable z113405(Sexp exp,Frame cframe,Environment env,Globals globals){
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp,E.xxxx.z112777))!=null)return  m13404( ((Compound)exp).cdr, cframe, env, globals);
	else return  KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Reached only after the functor check in z113405 passes. For arguments (a b) it binds z112773
	/// to a and m12774 to b, and any other count yields the empty stream.
	/// </summary>
	public Flowable m13404(Compound exp,Frame cframe, Environment env, Globals globals){
	if(exp.Length() == 2){
	 cframe = cframe.addBinding(new Binding(E.xxxx.z112773,(Flowable)exp.car));
	 exp = exp.cdr;
	 cframe = cframe.addBinding(new Binding(E.xxxx.m12774,(Flowable)exp.car));
	 exp = exp.cdr;
	return  cframe;
	}
	else return  KStream.theEmptyStream;
	}
}
}
