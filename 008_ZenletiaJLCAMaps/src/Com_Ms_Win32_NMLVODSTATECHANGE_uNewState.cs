/*
 * Implements a callable closure that matches its argument against two clauses in order and runs
 * the body of the first one that accepts it. apply binds the arguments under xxxx.z118155, and
 * m20314 reads that value back and tries m20316, then m20318. A clause's frame is adjoined to the
 * environment before its body runs. If neither clause yields a frame, the call returns
 * Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	public  class com_ms_win32_NMLVODSTATECHANGE_uNewState:ClosureAtom
{public com_ms_win32_NMLVODSTATECHANGE_uNewState(Environment env):base(env)
{}
public  override Flowable apply(Compound args, Flowable exp, Globals globals){
Environment tenv;
// mmpat stores the argument list under xxxx.z118155, and m20314 reads that same key back, so both
// places must use the same key.
tenv = MUtils.mmpat(xxxx.z118155, args, env);
return m20314(tenv, globals);}
public  Flowable m20314(Environment env, Globals globals)
{Sexp x;
Flowable tp;
x = (Sexp)(env.lookupVariable(xxxx.z118155)).getHead();
// Each clause returns either a frame of bindings or KStream.theEmptyStream for no match, and the
// result is compared by reference.
if((!object.ReferenceEquals((tp = m20316(x, PairFrame.nil, env, globals)), KStream.theEmptyStream)))
{env = env.adjoin((Frame)(object)tp.getHead());
return z120317(env, globals);}
else if((!object.ReferenceEquals((tp = m20318(x, PairFrame.nil, env, globals)), KStream.theEmptyStream)))
{env = env.adjoin((Frame)(object)tp.getHead());
return Compound.nil;}
else return Globals.FALSE;}
/// <summary>
/// This fallback clause checks nothing and returns the frame it is given, so its branch yields
/// Compound.nil unless that frame is the empty stream itself.
/// </summary>
public  Flowable m20318(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
public  Flowable z120317(Environment env, Globals globals)
{(env.lookupVariable(xxxx.m18160)).apply((env.lookupVariable(xxxx.z120271)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
(env.lookupVariable(xxxx.m18160)).apply((env.lookupVariable(xxxx.m19306)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
return (env.lookupVariable(xxxx.m18162)).apply((env.lookupVariable(xxxx.m18178)).apply((env.lookupVariable(xxxx.m18172)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m19918).cross(Compound.consFunc, Compound.nil)), null, globals);}
public  Flowable m20316(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((!object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)), null)))return z120315(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;}
public  Flowable z120315(Compound exp, Frame cframe, Environment env, Globals globals)
{if((exp.Length() == 2))
{cframe = cframe.addBinding(new Binding(xxxx.m18172, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
exp = exp.cdr;
return cframe;}
else return KStream.theEmptyStream;}
}
}
