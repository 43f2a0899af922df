/*
 * Defines a closure that binds its arguments and tries two clauses, both of which accept any input
 * by returning the frame they are given. The first clause reaches m20334, which makes three
 * effect-only calls and then returns a computed value. The second clause yields Compound.nil.
 * Globals.FALSE is returned only if both clauses hand back the empty stream.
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
	public  class com_ms_win32_NMRBAUTOSIZE:ClosureAtom
{public com_ms_win32_NMRBAUTOSIZE(Environment env):base(env)
{}
public  override Flowable apply(Compound args, Flowable exp, Globals globals){
Environment tenv;
// Arguments go under xxxx.z118155, and m20332 reads them from the environment built here.
tenv = MUtils.mmpat(xxxx.z118155, args, env);
return m20332(tenv, globals);}
public  Flowable m20332(Environment env, Globals globals)
{Sexp x;
Flowable tp;
x = (Sexp)(env.lookupVariable(xxxx.z118155)).getHead();
// z120333 performs no check, so this branch is taken whenever the frame it returns is not the
// empty-stream object.
if((!object.ReferenceEquals((tp = z120333(x, PairFrame.nil, env, globals)), KStream.theEmptyStream)))
{env = env.adjoin((Frame)(object)tp.getHead());
return m20334(env, globals);}
else if((!object.ReferenceEquals((tp = z120337(x, PairFrame.nil, env, globals)), KStream.theEmptyStream)))
{env = env.adjoin((Frame)(object)tp.getHead());
return Compound.nil;}
else return Globals.FALSE;}
public  Flowable z120337(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
public  Flowable m20334(Environment env, Globals globals)
{(env.lookupVariable(xxxx.m18160)).apply((env.lookupVariable(xxxx.z120335)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
(env.lookupVariable(xxxx.m18160)).apply((env.lookupVariable(xxxx.m19306)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
(env.lookupVariable(xxxx.m18160)).apply((env.lookupVariable(xxxx.m19156)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// xxxx.m18164 is called with no arguments. Its result is wrapped in a list and passed to
// xxxx.z118163, and that value is paired with the constant xxxxx.m20336 for xxxx.m18162.
return (env.lookupVariable(xxxx.m18162)).apply((env.lookupVariable(xxxx.z118163)).apply((env.lookupVariable(xxxx.m18164)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m20336).cross(Compound.consFunc, Compound.nil)), null, globals);}
public  Flowable z120333(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
}
}
