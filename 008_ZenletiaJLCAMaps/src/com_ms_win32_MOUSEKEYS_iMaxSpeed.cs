/*
 * Rewrites an expression whose functor is m18176 and which has exactly two arguments. apply binds
 * the arguments under z118155, evaluate matches the head of that value, and bindArguments puts the
 * first argument under m18172 and the second under z118173. On a match the frame is adjoined and
 * rewrite returns a call to m18162; otherwise compound nil is returned, or FALSE if the default
 * match also fails.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_MOUSEKEYS_iMaxSpeed:ClosureAtom {

	public com_ms_win32_MOUSEKEYS_iMaxSpeed(Environment env) : base(env){
	}

	public override Flowable apply(Compound args,Flowable exp,Globals globals){
		Environment env = null;
env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
return  evaluate(env ,globals);
}
public Flowable evaluate(Environment env,Globals globals){
Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable match = null;
Frame emptyFrame = PairFrame.nil;
if ((bool)(((match = matchPattern( subject,emptyFrame,env,globals))) != KStream.theEmptyStream)){
env = env.adjoin((Frame)(object)(Flowable)match.getHead());
return  rewrite( env,globals) as Flowable;
}
if ((bool)(((match = matchDefault( subject,PairFrame.nil,env,globals))) != KStream.theEmptyStream)){
env = env.adjoin((Frame)(object)(Flowable)match.getHead());
return Compound.nil ;
}
return Globals.FALSE ;
}
public Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals){

return cframe ;
}
public Flowable rewrite(Environment env,Globals globals){
// Runs only for its effects before the result is built: m18160 is applied to a one-element list of
// m18870, all solutions are forced and the value is dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((Compound)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18870).cross((InternalFunction)Compound.consFunc,(Compound)Compound.nil),(Flowable)null,globals).forceAllSolutions();
// m18172 resolves through the adjoined frame to the first matched argument. m18178 is applied to
// it alone, and that result plus the constant z118927 form the two arguments of m18162, whose
// value is returned.
return      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply((Compound)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,(Compound)Compound.nil),(Flowable)null,globals)).cross((InternalFunction)Compound.consFunc,(Flowable)(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118927).cross((InternalFunction)Compound.consFunc,(Compound)Compound.nil))),(Flowable)null,globals);
}
public Flowable matchPattern(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((bool)(((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)))
return bindArguments( ( (Compound)exp ).cdr,cframe,env,globals);
else
return KStream.theEmptyStream ;
}
public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals){
// Requires exactly two arguments: for (f x y) the cdr (x y) binds m18172 to x and then z118173 to
// y; one or three arguments give theEmptyStream.
if ( ( exp.Length() == 2 ))
{
cframe = cframe.addBinding((Binding)new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding((Binding)new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
exp = exp.cdr;
return cframe;
}else
return KStream.theEmptyStream ;
}
}
}
