/*
 * Defines a closure that binds its arguments, then checks them against two clauses in turn. The
 * first clause needs the functor xxxx.m18176 with two arguments, and its body runs for effect
 * before returning a computed value. The second clause yields Compound.nil. Globals.FALSE is
 * returned when no clause produces a frame.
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
	public  class com_ms_win32_NMLVODSTATECHANGE_uOldState:ClosureAtom
{public com_ms_win32_NMLVODSTATECHANGE_uOldState(Environment env):base(env)
{}
public  override Flowable apply(Compound args, Flowable exp, Globals globals){
Environment tenv;
// The new environment from mmpat holds the arguments under xxxx.z118155, and z120323 matches
// against the head of that value.
tenv = MUtils.mmpat(xxxx.z118155, args, env);
return z120323(tenv, globals);}
public  Flowable z120323(Environment env, Globals globals)
{Sexp x;
Flowable tp;
x = (Sexp)(env.lookupVariable(xxxx.z118155)).getHead();
if((!object.ReferenceEquals((tp = z120325(x, PairFrame.nil, env, globals)), KStream.theEmptyStream)))
{env = env.adjoin((Frame)(object)tp.getHead());
return m20326(env, globals);}
else if((!object.ReferenceEquals((tp = z120327(x, PairFrame.nil, env, globals)), KStream.theEmptyStream)))
{env = env.adjoin((Frame)(object)tp.getHead());
return Compound.nil;}
else return Globals.FALSE;}
public  Flowable z120327(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
public  Flowable m20326(Environment env, Globals globals)
{(env.lookupVariable(xxxx.m18160)).apply((env.lookupVariable(xxxx.z120271)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
(env.lookupVariable(xxxx.m18160)).apply((env.lookupVariable(xxxx.m19306)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// The result is xxxx.m18162 applied to a two-item list: xxxx.m18178 applied to the bound m18172
// value, and the constant xxxxx.m19928.
return (env.lookupVariable(xxxx.m18162)).apply((env.lookupVariable(xxxx.m18178)).apply((env.lookupVariable(xxxx.m18172)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m19928).cross(Compound.consFunc, Compound.nil)), null, globals);}
public  Flowable z120325(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((!object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)), null)))return m20324(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;}
public  Flowable m20324(Compound exp, Frame cframe, Environment env, Globals globals)
{if((exp.Length() == 2))
{cframe = cframe.addBinding(new Binding(xxxx.m18172, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
exp = exp.cdr;
return cframe;}
else return KStream.theEmptyStream;}
}
}
