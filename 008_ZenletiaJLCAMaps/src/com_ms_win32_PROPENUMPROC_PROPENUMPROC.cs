/*
 * Implements a closure atom whose apply matches its arguments against the pattern m8, then
 * branches on the shape of the value bound there. If that value is a compound with functor m232
 * and exactly one argument, the argument is bound to z127 in a new frame, the frame is adjoined to
 * the environment, and z13477 builds and returns a nested chain of calls to looked-up functions.
 * Otherwise the catch-all clause z13479 applies and the result is Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// Keeps no state of its own beyond the environment handed to the ClosureAtom base.
	/// </summary>
	public class com_ms_win32_PROPENUMPROC_PROPENUMPROC : ClosureAtom
	{
		public com_ms_win32_PROPENUMPROC_PROPENUMPROC(Environment env):base(env) {
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment baseFrame = null;
			// The match runs against the closure's stored env, and the result is cast to the
			// environment that the body then reads.
			baseFrame = (Environment) MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m3474 (baseFrame,globals );
		}



public Flowable m3474 (Environment env,Globals globals)
{
Flowable pathSols = null;
// getHead takes the first element of the value bound to m8; that element is what the clauses test.
Sexp loc1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Frame zp3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clauses are tried in order, each starting from the empty frame; the first one that
			// does not yield the empty stream wins.
			if ((object)(pathSols = (m3476(loc1,zp3,env,globals)))!=KStream.theEmptyStream){
{
// The first solution's frame is adjoined so the body runs in an environment extended by that
// match.
env = env.adjoin((Frame) pathSols.getHead());
return (z13477 (env,globals ));
}
} else if ((object)(pathSols = (z13479(loc1,PairFrame.nil,env,globals)))!=KStream.theEmptyStream){
{
// Reached only when the m232 clause fails; this clause returns Compound.nil instead of evaluating
// a body.
env = env.adjoin((Frame) pathSols.getHead());
return (Compound.nil);
}
} else return ((Flowable) Globals.FALSE);

}
/// <summary>
/// Ignores expr and env and returns the frame it was given, so it accepts any value.
/// </summary>
public Flowable z13479 (Sexp expr,Frame cframe,Environment env,Globals globals)  {return (cframe);
}
public Flowable z13477 (Environment env,Globals globals)  {{
// z113 is called with a one-element list holding z13455's value; forceAllSolutions runs it to
// completion and its result is discarded before the returned expression is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13455).cross(Compound.consFunc, Compound.nil), null, globals )
		.forceAllSolutions();
// Returns m234(z1235(m16(z117(m18()), m3478), m236(m16(m234(z1235(m16(z117(m18()), m3456),
// m236())), z11917)))); each argument list is built by crossing with Compound.consFunc onto
// Compound.nil.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals)
          .cross(Compound.consFunc, Compound.nil), null, globals)
      .cross(Compound.consFunc,
        ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3478).cross(Compound.consFunc, Compound.nil)), null, globals)



    .cross(Compound.consFunc,
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
          env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
              env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
                  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals)
                    .cross(Compound.consFunc, Compound.nil), null, globals)
                .cross(Compound.consFunc,
                  ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3456).cross(Compound.consFunc, Compound.nil)), null, globals)



              .cross(Compound.consFunc,
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals)
                  .cross(Compound.consFunc, Compound.nil)), null, globals)



            .cross(Compound.consFunc, Compound.nil), null, globals)



          .cross(Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917).cross(Compound.consFunc, Compound.nil)), null, globals)



        .cross(Compound.consFunc, Compound.nil), null, globals)



      .cross(Compound.consFunc, Compound.nil)), null, globals)



  .cross(Compound.consFunc, Compound.nil), null, globals);




}
}

public Flowable m3476 (Sexp exp,Frame cframe,Environment env,Globals globals)
{
// A null result from the functor check means failure; on success, cdr gives the argument list for
// the arity check.
if ((object)(exp = (WfeHelper.wfeFunctorCheckExpression(exp,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))) )!=null) return z13475 (((Compound) exp).cdr,cframe,env,globals );
else 
{
return (KStream.theEmptyStream);
}
}
/// <summary>
/// Succeeds only for exactly one argument: for arguments (a) z127 is bound to a, while () or (a b)
/// fall through to the empty stream.
/// </summary>
public Flowable z13475 (Compound exp,Frame cframe,Environment env,Globals globals)  {if ((object)exp!=Compound.nil)
				{
					Compound defenvs = (Compound)exp;
					if ((object)defenvs.cdr == Compound.nil)
					{
						// The extended frame itself is returned as the solution, which m3474 reads
						// back with getHead.
						cframe = cframe.addBinding(
							new Binding(
							pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,
							((Flowable) defenvs.car)));
						return cframe;
					}
				}
            
return (KStream.theEmptyStream);
}
}
}
