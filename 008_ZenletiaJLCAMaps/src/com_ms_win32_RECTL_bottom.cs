/*
 * Implements a closure atom that matches a call on functor m30 with exactly two arguments. apply
 * stores the argument list under m8, and dispatch matches the head of that binding. A match binds
 * the first argument to m26 and the second to z127 in a new frame, which is adjoined before
 * evaluateBody runs. evaluateBody passes the m26 value to m32 and pairs the result with constant
 * m4022 for m16. Without a match the default path returns Compound.nil, and failing both,
 * Globals.FALSE.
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
public class com_ms_win32_RECTL_bottom: ClosureAtom
{
	public com_ms_win32_RECTL_bottom(Environment env): base(env)
	{}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env = null;
		// dispatch reads m8 back from this environment, so the binding made here is what the
		// pattern is tested against.
		env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
		return this.dispatch(env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch(Environment env,Globals globals)
	{
		Sexp step=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable limit=null;
		Frame cframe=PairFrame.nil;
		// Bindings from a successful match exist only in the frame at the head of the result, so
		// it must be adjoined before evaluateBody looks up m26.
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
	/// Passes its input frame straight back; dispatch always supplies PairFrame.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
		{ return cframe; }
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(Environment env,Globals globals)
	{
		// Run first and only for its effect: z113 gets a one-element list with the value of m4086,
		// and every solution is forced before the return value is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4086).cross(Compound.consFunc,Compound.nil),
		(((Flowable)null)),globals).forceAllSolutions();
		// m32 is applied to a one-element list holding the m26 argument. Its result, followed by
		// constant m4022, forms the two-argument list passed to m16, whose result is returned.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),
		(((Flowable)null)),globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4022).cross(Compound.consFunc,Compound.nil)),(((Flowable)null)),globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// A null result from the functor check means the head is not an m30 call; otherwise the
		// cdr after the functor holds the arguments.
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
			return this.bindArguments(((Compound)exp).cdr,cframe,env,globals);
		else
		return KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Requires exactly two arguments. For (a b), m26 is bound to a and z127 to b, in that
		// order. A list of any other length yields the empty stream.
		if (exp.Length()==2){
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,((Flowable)exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,((Flowable)exp.car)));
			exp=exp.cdr;
			return cframe;
		}
		else
		return KStream.theEmptyStream;
	}
}
}
