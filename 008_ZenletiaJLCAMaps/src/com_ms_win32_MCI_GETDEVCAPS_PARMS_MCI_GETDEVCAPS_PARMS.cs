/*
 * Implements a closure that takes one expression from its call arguments and tries two clauses in
 * order. An expression with functor xxxx.z112789 and exactly one argument binds that argument to
 * xxxx.m12774, and m15212 builds the result. Any other expression falls to a catch-all clause that
 * yields Compound.nil.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

	public class com_ms_win32_MCI_GETDEVCAPS_PARMS_MCI_GETDEVCAPS_PARMS : ClosureAtom
	{
		
		public com_ms_win32_MCI_GETDEVCAPS_PARMS_MCI_GETDEVCAPS_PARMS (Environment env) : base (env)
		{}
		
		public override Flowable apply (Compound args, Flowable exp, 
			Globals globals)
		{
			Environment p1 = null;
			// Arguments are matched into the base class's env field. The exp parameter is not
			// consulted.
			p1 = MUtils.mmpat( xxxx.m12756, args, env);
			return z115209( p1, globals);
		}
		
		public Flowable z115209 (Environment env, Globals globals)
		{	Sexp p1 = env.lookupVariable( xxxx.m12756).getHead ();
			Flowable p2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame p3 = PairFrame.nil;
			   // A matcher returns KStream.theEmptyStream on failure. On success, the head of its
			   // result is a frame of bindings, which is adjoined so the clause body can look them
			   // up.
			   if ((p2 = z115211( p1, p3, env, globals)) != KStream.theEmptyStream){
env = env.adjoin( (Frame)p2.getHead ());
return m15212( env, globals);}
else if ((p2 = z115213( p1, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
env = env.adjoin( (Frame)p2.getHead ());
return Compound.nil;}
else return Globals.FALSE;}
		public Flowable z115213(Sexp expr, Frame cframe, Environment env, Globals globals){
  return cframe;}
public Flowable m15212(Environment env, Globals globals){
  // Calls xxxx.z112761 on a one-element list holding the value of xxxx.z115173 and forces every
  // solution, only for its effects.
  env.lookupVariable( xxxx.z112761).apply (env.lookupVariable( xxxx.z115173).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
 // cross with consFunc builds the argument lists. z112765 and z112793 are called with none. m12764
 // gets the z112765 result, z112763 pairs that with xxxxx.m15174, m12792 gets that plus the
 // z112793 result, and z112791 receives the whole as its one argument.
 return env.lookupVariable( xxxx.z112791).apply (env.lookupVariable( xxxx.m12792).apply (env.lookupVariable( xxxx.z112763).apply (env.lookupVariable( xxxx.m12764).apply (env.lookupVariable( xxxx.z112765).apply (Compound.nil, (Flowable) null, globals).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross( (InternalFunction) Compound.consFunc, ( ((Sexp) xxxxx.m15174).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross( (InternalFunction) Compound.consFunc, env.lookupVariable( xxxx.z112793).apply (Compound.nil, (Flowable) null, globals).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
}
public Flowable z115211(Sexp exp,Frame cframe,Environment env,Globals globals){
  if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z112789))!=null) return m15210(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable m15210(Compound exp,Frame cframe,Environment env,Globals globals){
  // For (a), this binds xxxx.m12774 to a; () or (a b) yield the empty stream.
  if (exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe = cframe.addBinding( new Binding( xxxx.m12774, (Flowable) exp.car));
return cframe;}
else return KStream.theEmptyStream;
}
	}
}
