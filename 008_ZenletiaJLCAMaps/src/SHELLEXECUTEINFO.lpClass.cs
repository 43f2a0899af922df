/*
 * A closure atom whose apply passes its arguments through MUtils.mmpat and hands the resulting
 * environment to m4980. m4980 takes the head bound under m8 and tries two clauses in order. The
 * first clause, m4982 with z14981, binds two operands into a frame, and z14983 evaluates the body
 * with that frame adjoined. Otherwise the fallback z14985 is tried, and Globals.FALSE is returned
 * last.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SHELLEXECUTEINFO_lpClass:ClosureAtom
	{
		
		public com_ms_win32_SHELLEXECUTEINFO_lpClass(Environment env):base(env)
		{}

public override Flowable apply(Compound args,Flowable exp,Globals globals) {
	Environment matched=null;
	matched=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
	return m4980(matched, globals);
}

public Flowable m4980(Environment env, Globals globals)
{
	Sexp head=env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
	Flowable result=null;
	Frame frame=PairFrame.nil;
	// A result other than KStream.theEmptyStream means the clause matched; its head is the bound
	// frame, which is adjoined so z14983 can look up m26.
	if((result=m4982(head,frame,env,globals))!=KStream.theEmptyStream){
		env=env.adjoin((Frame)(object)result.getHead());
		return z14983(env,globals);
	} else if((result=z14985(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
		env=env.adjoin((Frame)(object)result.getHead());
		return Compound.nil;
	} else return Globals.FALSE;
}

public Flowable z14985(Sexp expr,Frame cframe,Environment env,Globals globals) {
	return cframe;
}
/// <summary>
/// The value of z113 is first applied to an argument built from m4644 with all solutions forced and
/// the result dropped. Then m32 is applied to the m26 binding, that result is crossed with the
/// constant m4984, and m16 is applied to the combination.
/// </summary>
public Flowable z14983(Environment env, Globals globals)
{		env.lookupVariable(				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4984).cross(Compound.consFunc,Compound.nil)), null, globals);
}
public Flowable m4982(Sexp exp,Frame cframe,Environment env,Globals globals) {
	exp=WfeHelper.wfeFunctorCheckExpression(
		exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30);
	if(exp!=null)return z14981(((Compound)(object)(exp)).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}
/// <summary>
/// Only exactly two operands match: for (a b), a is bound under m26 and b under z127 onto cframe;
/// any other length gives the empty stream, so m4982 reports no match.
/// </summary>
public Flowable z14981(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp.Length()==2){
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,((Flowable)(exp.car))));
		exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,((Flowable)(exp.car))));
		exp=exp.cdr;
		return cframe;
	} else return KStream.theEmptyStream;
}
}}
