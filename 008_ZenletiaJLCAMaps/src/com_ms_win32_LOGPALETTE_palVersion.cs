/*
 * Matches the argument list against m12756 and tries its first element against a z112777 pattern
 * with exactly two arguments. A match runs two forced z112761 calls and returns a z112763 call
 * whose list ends in V.z113417. A non-match falls through to a catch-all clause that returns an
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
public class com_ms_win32_LOGPALETTE_palVersion: ClosureAtom{
	
	public com_ms_win32_LOGPALETTE_palVersion(Environment env): base(env) {}
	
	
	/// <summary>
	/// MUtils.mmpat matches args against m12756 using the captured env, and the environment it
	/// returns is the one all clauses below read from.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals){
	Environment aux=null;
	aux=MUtils.mmpat(E.xxxx.m12756,args,env);
	return z113413(aux,globals);
	}
	
	public Flowable z113413(Environment env,Globals globals){
	 Sexp aux0 =  env.lookupVariable(E.xxxx.m12756).getHead();
	 Flowable res = (Flowable)null;
	 Frame cframe = PairFrame.nil;
	if(!object.ReferenceEquals(KStream.theEmptyStream, res = z113415(aux0,cframe,env,globals) ))
	{
	 env = env.adjoin((Frame)res.getHead());
	return  m13416(env, globals);
	}
	else if(!object.ReferenceEquals(KStream.theEmptyStream, res = m13418(aux0,PairFrame.nil,env,globals) ))
	{
	 env = env.adjoin((Frame)res.getHead());
	return  Compound.nil;
	}
	 else return  Globals.FALSE;
	}
	
	/// <summary>
	/// Catch-all clause: it returns the frame it receives, so when called with PairFrame.nil it
	/// adds no bindings and the caller returns Compound.nil.
	/// </summary>
	public Flowable m13418(Sexp expr,Frame cframe,Environment env,Globals globals){ return  cframe; }
	
	public Flowable m13416(Environment env, Globals globals){
	  env.lookupVariable(E.xxxx.z112761).apply( env.lookupVariable(E.xxxx.m13376).cross(Compound.consFunc,Compound.nil), (Flowable)null ,globals).forceAllSolutions();
	  env.lookupVariable(E.xxxx.z112761).apply( env.lookupVariable(E.xxxx.z113377).cross(Compound.consFunc,Compound.nil), (Flowable)null ,globals).forceAllSolutions();
	// The final value is a call to z112763 whose list holds z112779 applied to the z112773
	// binding, followed by V.z113417.
	return   env.lookupVariable(E.xxxx.z112763).apply( env.lookupVariable(E.xxxx.z112779).apply( env.lookupVariable(E.xxxx.z112773).cross(Compound.consFunc,Compound.nil), (Flowable)null ,globals).cross(Compound.consFunc,((Sexp)V.z113417).cross(Compound.consFunc,Compound.nil)), (Flowable)null ,globals);
	}
	
	
	public Flowable z113415(Sexp exp,Frame cframe,Environment env,Globals globals){
	// wfeFunctorCheckExpression returns null when the functor is not z112777. Otherwise the
	// expression's cdr, its argument list, goes to m13414 to be destructured.
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp,E.xxxx.z112777))!=null)return  m13414( ((Compound)exp).cdr, cframe, env, globals);
	else return  KStream.theEmptyStream;
	}
	
	public Flowable m13414(Compound exp,Frame cframe, Environment env, Globals globals){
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
