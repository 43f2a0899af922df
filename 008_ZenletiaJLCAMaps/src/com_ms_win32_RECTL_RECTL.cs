/*
 * Implements a callable closure atom. apply binds the incoming argument list under m8 in an
 * environment built from the closure's own, and dispatch then pattern-matches the head of that
 * binding. A match needs the functor check against m232 to pass and exactly one argument, which is
 * bound to z127 in a fresh frame. That frame is adjoined to the environment before evaluateBody
 * runs. Otherwise the default path returns Compound.nil, and failing both, Globals.FALSE.
 */
using System; 
using System.Data.SqlClient;
using System.Data.OleDb;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_RECTL_RECTL: ClosureAtom
{
	public com_ms_win32_RECTL_RECTL(Environment env): base(env)
	{}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env = null;
		// mmpat produces the environment that dispatch reads, so m8 must be bound there: dispatch
		// looks that name up again and takes its head.
		env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
		return this.dispatch(env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch(Environment env,Globals globals)
	{
		// Only the head of the bound value is examined by the pattern match.
		Sexp step=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable limit=null;
		Frame cframe=PairFrame.nil;
		// The specific pattern is tried first, and its frame is adjoined only when it yields a
		// non-empty stream; the adjoined environment is how the bound argument reaches
		// evaluateBody.
		if ((limit=this.matchPattern(step,cframe,env,globals))!=KStream.theEmptyStream){
			env=env.adjoin((Frame)limit.getHead());
			return this.evaluateBody(env,globals);
		}
		else if ((limit=this.matchDefault(step,cframe,env,globals))!=KStream.theEmptyStream){
			env=env.adjoin((Frame)limit.getHead());
			return Compound.nil;
		}
		else
			return Globals.FALSE;
	}
	/// <summary>
	/// Returns the frame it was given unchanged, which from dispatch is PairFrame.nil, so the
	/// default path adds no bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
		{ return cframe; }
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(Environment env,Globals globals)
	{
		// Called for its effect only: z113 receives a one-element list holding the value of m4086,
		// and forceAllSolutions runs that stream to the end before the returned value is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4086).cross(Compound.consFunc,Compound.nil),
		(((Flowable)null)),globals).forceAllSolutions();
		// Evaluated inside out. m18 is called with no arguments and its result is passed alone to
		// z117. That result and constant z14087 are the two arguments of m16. The results of m16
		// and of the no-argument call to m236 are the two arguments of z1235. Its result alone is
		// passed to m234, whose stream is returned.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(((Compound)Compound.nil),(((Flowable)null)),globals).cross(Compound.consFunc,Compound.nil),
		(((Flowable)null)),globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14087).cross(Compound.consFunc,Compound.nil)),(((Flowable)null)),globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(((Compound)Compound.nil),(((Flowable)null)),globals).cross(Compound.consFunc,Compound.nil)),(((Flowable)null)),globals).cross(Compound.consFunc,Compound.nil),(((Flowable)null)),globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// The check gives null on failure; on success its result is cast to Compound, and its cdr,
		// the arguments after the functor, is handed to bindArguments.
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null)
			return this.bindArguments(((Compound)exp).cdr,cframe,env,globals);
		else
		return KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Accepts exactly one argument. For (a) it binds z127 to a. For () or (a b) it returns the
		// empty stream, so dispatch falls through to the default.
		if (exp!=Compound.nil
			&&	exp.cdr==Compound.nil){
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,((Flowable)exp.car)));
			return cframe;
		}
		else
		return KStream.theEmptyStream;
	}
}
}
