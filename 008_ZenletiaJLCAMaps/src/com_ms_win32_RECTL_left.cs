/*
 * Implements a closure atom for a call on functor m30 with exactly two arguments. apply stores the
 * argument list under m8, and dispatch takes its head and tries matchPattern. On success the first
 * argument is bound to m26 and the second to z127, and the frame is adjoined before evaluateBody.
 * The body feeds m32's result on the m26 value, together with constant m4032, to m16. Otherwise
 * the default path returns Compound.nil, and failing both, Globals.FALSE.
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
public class com_ms_win32_RECTL_left: ClosureAtom
{
	public com_ms_win32_RECTL_left(Environment env): base(env)
	{}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env = null;
		// The m8 binding made here is the only input dispatch uses; it is looked up again and its
		// head is matched.
		env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
		return this.dispatch(env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch(Environment env,Globals globals)
	{
		Sexp step=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable limit=null;
		Frame cframe=PairFrame.nil;
		// Trying the specific pattern before the default means the default only answers once the
		// m30 call shape has failed to match.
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
	/// Returns the given frame unchanged, which is PairFrame.nil when called from dispatch.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
		{ return cframe; }
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody(Environment env,Globals globals)
	{
		// Its result is discarded: z113 is applied to a one-element list with the value of m4086,
		// and forceAllSolutions drives that stream completely first.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4086).cross(Compound.consFunc,Compound.nil),
		(((Flowable)null)),globals).forceAllSolutions();
		// The m26 argument, alone in a list, goes to m32. Its result is consed in front of
		// constant m4032, and that two-element list is passed to m16, whose stream is the result.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),
		(((Flowable)null)),globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4032).cross(Compound.consFunc,Compound.nil)),(((Flowable)null)),globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// On success the checked expression is treated as a Compound, and the arguments following
		// the functor are passed on; null from the check means no match.
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
			return this.bindArguments(((Compound)exp).cdr,cframe,env,globals);
		else
		return KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Exactly two arguments are needed. For (a b), m26 takes a and z127 takes b. () or (a)
		// gives the empty stream and sends dispatch to the default.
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
