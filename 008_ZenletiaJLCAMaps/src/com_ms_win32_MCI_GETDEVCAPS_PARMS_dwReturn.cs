/*
 * Implements a closure that takes one expression from its call arguments and tries two clauses in
 * order. An expression with functor xxxx.z112777 and exactly two arguments binds xxxx.z112773 and
 * xxxx.m12774, and m15202 computes the result. Any other expression yields Compound.nil.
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

	public class com_ms_win32_MCI_GETDEVCAPS_PARMS_dwReturn : ClosureAtom
	{
		
		public com_ms_win32_MCI_GETDEVCAPS_PARMS_dwReturn (Environment env) : base (env)
		{}
		
		public override Flowable apply (Compound args, Flowable exp, 
			Globals globals)
		{
			Environment p1 = null;
			p1 = MUtils.mmpat( xxxx.m12756, args, env);
			return z115199( p1, globals);
		}
		
		public Flowable z115199 (Environment env, Globals globals)
		{	Sexp p1 = env.lookupVariable( xxxx.m12756).getHead ();
			Flowable p2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame p3 = PairFrame.nil;
			   // A KStream.theEmptyStream result means no match. Otherwise its head is the frame
			   // adjoined before m15202 runs.
			   if ((p2 = z115201( p1, p3, env, globals)) != KStream.theEmptyStream){
env = env.adjoin( (Frame)p2.getHead ());
return m15202( env, globals);}
else if ((p2 = m15204( p1, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
env = env.adjoin( (Frame)p2.getHead ());
return Compound.nil;}
else return Globals.FALSE;}
		/// <summary>
		/// This catch-all clause returns the empty frame unchanged, so it accepts anything the
		/// first clause rejected.
		/// </summary>
		public Flowable m15204(Sexp expr, Frame cframe, Environment env, Globals globals){
  return cframe;}
public Flowable m15202(Environment env, Globals globals){
  // Calls xxxx.z112761 with the value of xxxx.z115173 as its one argument and forces all
  // solutions, only for effect.
  env.lookupVariable( xxxx.z112761).apply (env.lookupVariable( xxxx.z115173).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
 // Passes the first matched argument, bound to xxxx.z112773, to xxxx.z112779. It then calls
 // xxxx.z112763 with that result and xxxxx.z115203 as a two-element list.
 return env.lookupVariable( xxxx.z112763).apply (env.lookupVariable( xxxx.z112779).apply (env.lookupVariable( xxxx.z112773).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross( (InternalFunction) Compound.consFunc, ( ((Sexp) xxxxx.z115203).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
}
public Flowable z115201(Sexp exp,Frame cframe,Environment env,Globals globals){
  if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z112777))!=null) return m15200(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable m15200(Compound exp,Frame cframe,Environment env,Globals globals){
  // For (a b), a goes to xxxx.z112773 and b to xxxx.m12774; (a) or (a b c) yield the empty stream.
  if (exp.Length()==2){
cframe = cframe.addBinding( new Binding( xxxx.z112773, (Flowable) exp.car));
 exp = exp.cdr;
cframe = cframe.addBinding( new Binding( xxxx.m12774, (Flowable) exp.car));
 exp = exp.cdr;
return cframe;}
else return KStream.theEmptyStream;
}
	}
}
