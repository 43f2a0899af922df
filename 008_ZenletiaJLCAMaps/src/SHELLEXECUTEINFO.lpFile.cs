/*
 * A closure atom whose apply passes its arguments through MUtils.mmpat and hands the resulting
 * environment to m5000. m5000 takes the head bound under m8 and tries two clauses in order. The
 * first clause, m5002 with z15001, binds two operands into a frame, and z15003 evaluates the body
 * with that frame adjoined. Otherwise the fallback z15005 is tried, and Globals.FALSE is returned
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
	public class com_ms_win32_SHELLEXECUTEINFO_lpFile:ClosureAtom
	{
		
		public com_ms_win32_SHELLEXECUTEINFO_lpFile(Environment env):base(env)
		{}

public override Flowable apply(Compound args,Flowable exp,Globals globals) {
	Environment matched=null;
	matched=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
	return m5000(matched, globals);
}

public Flowable m5000(Environment env, Globals globals)
{
	Sexp head=env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
	Flowable result=null;
	Frame frame=PairFrame.nil;
	// Any result other than KStream.theEmptyStream is a match; its head carries the bound frame,
	// adjoined so that z15003 can read m26.
	if((result=m5002(head,frame,env,globals))!=KStream.theEmptyStream){
		env=env.adjoin((Frame)(object)result.getHead());
		return z15003(env,globals);
	} else if((result=z15005(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
		env=env.adjoin((Frame)(object)result.getHead());
		return Compound.nil;
	} else return Globals.FALSE;
}

public Flowable z15005(Sexp expr,Frame cframe,Environment env,Globals globals) {
	return cframe;
}
/// <summary>
/// The value of z113 is first applied to an argument built from m4644, with all solutions forced
/// only for their effect. Then m32 is applied to the m26 binding, its result is crossed with the
/// constant m5004, and the value of m16 applied to that is returned.
/// </summary>
public Flowable z15003(Environment env, Globals globals)
{		env.lookupVariable(				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m5004).cross(Compound.consFunc,Compound.nil)), null, globals);
}
public Flowable m5002(Sexp exp,Frame cframe,Environment env,Globals globals) {
	exp=WfeHelper.wfeFunctorCheckExpression(
		exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30);
	if(exp!=null)return z15001(((Compound)(object)(exp)).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}
/// <summary>
/// The length check admits only two operands: for (a b), a binds under m26 and b under z127 onto
/// cframe; otherwise the empty stream is returned and m5002 reports no match.
/// </summary>
public Flowable z15001(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp.Length()==2){
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,((Flowable)(exp.car))));
		exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,((Flowable)(exp.car))));
		exp=exp.cdr;
		return cframe;
	} else return KStream.theEmptyStream;
}
}}
