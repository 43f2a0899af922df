/*
 * A closure atom whose apply passes its arguments through MUtils.mmpat and hands the resulting
 * environment to m4990. m4990 takes the head bound under m8 and tries two clauses in order. The
 * first clause, m4992 with z14991, binds two operands into a frame, and z14993 evaluates the body
 * with that frame adjoined. Otherwise the fallback z14995 is tried, and Globals.FALSE is returned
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
	public class com_ms_win32_SHELLEXECUTEINFO_lpDirectory:ClosureAtom
	{
		
		public com_ms_win32_SHELLEXECUTEINFO_lpDirectory(Environment env):base(env)
		{}

public override Flowable apply(Compound args,Flowable exp,Globals globals) {
	Environment matched=null;
	matched=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
	return m4990(matched, globals);
}

public Flowable m4990(Environment env, Globals globals)
{
	Sexp head=env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
	Flowable result=null;
	Frame frame=PairFrame.nil;
	// A result other than KStream.theEmptyStream signals a match; its head is the bound frame,
	// adjoined here so z14993 can find the m26 binding.
	if((result=m4992(head,frame,env,globals))!=KStream.theEmptyStream){
		env=env.adjoin((Frame)(object)result.getHead());
		return z14993(env,globals);
	} else if((result=z14995(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
		env=env.adjoin((Frame)(object)result.getHead());
		return Compound.nil;
	} else return Globals.FALSE;
}

public Flowable z14995(Sexp expr,Frame cframe,Environment env,Globals globals) {
	return cframe;
}
/// <summary>
/// The value of z113 is first applied to an argument built from m4644, solutions are forced and the
/// result is discarded. Next m32 is applied to the m26 binding, the result is crossed with the
/// constant m4994, and m16 is applied to that combination.
/// </summary>
public Flowable z14993(Environment env, Globals globals)
{		env.lookupVariable(				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4994).cross(Compound.consFunc,Compound.nil)), null, globals);
}
public Flowable m4992(Sexp exp,Frame cframe,Environment env,Globals globals) {
	exp=WfeHelper.wfeFunctorCheckExpression(
		exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30);
	if(exp!=null)return z14991(((Compound)(object)(exp)).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}
/// <summary>
/// Exactly two operands are required: for (a b), a goes under m26 and b under z127 onto cframe; a
/// list of any other length yields the empty stream, so m4992 fails.
/// </summary>
public Flowable z14991(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp.Length()==2){
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,((Flowable)(exp.car))));
		exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,((Flowable)(exp.car))));
		exp=exp.cdr;
		return cframe;
	} else return KStream.theEmptyStream;
}
}}
