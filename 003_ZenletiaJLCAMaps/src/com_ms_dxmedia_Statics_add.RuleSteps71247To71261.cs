/*
 * Matches an expression against one rule's pattern on the Kablok evaluator and builds the rule's
 * result. The expression must carry functor m66754, and its arguments are walked in order. Each
 * step adds bindings to a Frame, which is itself a one-solution stream, and passes the rest of the
 * list to a GenericInternalFunction whose integer tag selects the next step. Two steps run a guard
 * after binding, and any failure yields KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
public partial class com_ms_dxmedia_Statics_add: ClosureAtom
{
 /// <summary>
 /// The first two calls run for their effects only; forceAllSolutions drains them before the result
 /// is built. The returned value is m66766 applied to two items: three nested z166731 calls around
 /// m66732 of z166821(), pairing with m66822, z166823 and m71262 in turn, and m66768 of the z166795
 /// forms of the m67124 and z167125 bindings.
 /// </summary>
 public Flowable z171261 (Environment env, Globals globals)
 {
  env.lookupVariable( xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
  env.lookupVariable(xxxx.m66818).apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
                return env.lookupVariable( xxxx.m66766).apply(env.lookupVariable(xxxx.z166731 ).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(env.lookupVariable(xxxx.z166821).apply(Compound.nil, null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.m66822.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,xxxxx.z166823.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,xxxxx.m71262.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m66768).apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	 }
public Flowable m71260(Sexp exp,Frame cframe,Environment env,Globals globals)
{
 // wfeFunctorCheckExpression gives null when the functor differs; only the argument list (cdr) is
 // matched further.
 if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m66754))!=null)return z171259(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable z171259(Compound exp, Frame cframe, Environment env, Globals globals)
{
 // An empty list fails here. Otherwise the head must match z171249, and step 3 takes the tail for
 // each resulting frame.
 if(exp!= Compound.nil)return z171249(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 3,exp.cdr, env, globals)); else return KStream.theEmptyStream;
}
public Flowable z171247(Compound exp, Frame cframe, Environment env, Globals globals)
{
 // The head is bound to m67124 and must pass guard z171251 before step 2 gets the tail.
 if(exp!=Compound.nil)return m71254(m71252(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2,exp.cdr, env, globals)); else return KStream.theEmptyStream;
}
public Flowable m71250(Compound exp, Frame cframe, Environment env, Globals globals)
{
 // Accepts exactly one element: (a) binds z167125 to a, while () or (a b) fail.
 if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))return m71258(m71256(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
}
public Flowable m71258(Flowable matchresult, Environment env, Globals globals)
{
 // The frame is adjoined to env so the guard can see its bindings. A single non-FALSE guard result
 // keeps the frame unchanged, and FALSE drops it. A multi-solution result goes through step 1
 // along with the frame.
 if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream; else {Flowable result = null;result = z171255(env.adjoin((Frame)matchresult), globals);if(result == KStream.theEmptyStream)result= KStream.theEmptyStream;else if(result.isSingletonStream())if(result!=Globals.FALSE)result=matchresult;else result=KStream.theEmptyStream;else result=result.flatmap(new GenericInternalFunction(this,1, matchresult));return result;}
}
/// <summary>
/// Applies m66744 to the z167125 binding and to z166745 of the constant m67160.
/// </summary>
public Flowable z171255(Environment env, Globals globals)=>env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(xxxx.z166745).apply( xxxxx.m67160.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
public Flowable m71256(Sexp exp,Frame cframe,Environment env,Globals globals)
{
 // addBinding returns a new frame, so it is assigned back.
 cframe=cframe.addBinding(new Binding(xxxx.z167125,exp));
 return cframe;
}
public Flowable m71254(Flowable matchresult, Environment env, Globals globals)
{
 // Same filtering as m71258, but with guard z171251 and continuation tag 0.
 if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream; else {Flowable result = null;result = z171251(env.adjoin((Frame)matchresult), globals);if(result == KStream.theEmptyStream)result= KStream.theEmptyStream;else if(result.isSingletonStream())if(result!=Globals.FALSE)result=matchresult;else result=KStream.theEmptyStream;else result=result.flatmap(new GenericInternalFunction(this,0, matchresult));return result;}
}
/// <summary>
/// Same guard shape as z171255, testing the m67124 binding.
/// </summary>
public Flowable z171251(Environment env, Globals globals)=>env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(xxxx.z166745).apply( xxxxx.m67160.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
public Flowable m71252(Sexp exp,Frame cframe,Environment env,Globals globals)
{
 cframe=cframe.addBinding(new Binding(xxxx.m67124,exp));
 return cframe;
}
public Flowable z171249(Sexp exp,Frame cframe,Environment env,Globals globals)
{
 // Elements lacking functor m66778 fail.
 if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m66778))!=null)return m71248(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable m71248(Compound exp, Frame cframe, Environment env, Globals globals)
{
 // Needs exactly two arguments: (x y) binds z166775 to x and z166751 to y.
 if(exp.Length()==2){cframe=cframe.addBinding(new Binding(xxxx.z166775,exp.car));exp=exp.cdr;
  cframe=cframe.addBinding(new Binding(xxxx.z166751,exp.car));exp=exp.cdr;
  return cframe;}
 else return KStream.theEmptyStream;
}
}
}
