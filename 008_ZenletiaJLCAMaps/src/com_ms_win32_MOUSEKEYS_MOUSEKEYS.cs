/*
 * Rewrites an expression whose functor is m18188 and which has exactly one argument into a nested
 * call built from functions looked up in the environment. apply binds the incoming arguments under
 * z118155, and evaluate takes the head of that value as the subject. matchPattern checks the
 * functor and bindArguments puts the argument under z118173. On a match, that frame is adjoined
 * and rewrite builds the result; otherwise compound nil is returned.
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
public class com_ms_win32_MOUSEKEYS_MOUSEKEYS:ClosureAtom {

	public com_ms_win32_MOUSEKEYS_MOUSEKEYS(Environment env) : base(env){
	}

	public override Flowable apply(Compound args,Flowable exp,Globals globals){
		Environment env = null;
// mmpat binds args under z118155 on top of the captured this.env; evaluate reads the subject back
// through the same key, so both must name one variable.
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
// matchDefault hands back the frame it is given, here PairFrame.nil, so this branch yields
// compound nil; FALSE comes back only if that frame equals theEmptyStream.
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
// Runs before the result is built: m18160 gets a one-element list holding the value of m18870, all
// its solutions are forced for their effects, and the value is discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((Compound)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18870).cross((InternalFunction)Compound.consFunc,(Compound)Compound.nil),(Flowable)null,globals).forceAllSolutions();
// Built innermost first: m18164() becomes the sole argument of z118163; that result and the
// constant z118871 become the two arguments of m18162; that result and m18192() feed z118191; its
// result alone goes to m18190, whose value is returned.
return      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil,(Flowable)null,globals)).cross((InternalFunction)Compound.consFunc,(Compound)Compound.nil),(Flowable)null,globals)).cross((InternalFunction)Compound.consFunc,(Flowable)(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118871).cross((InternalFunction)Compound.consFunc,(Compound)Compound.nil))),(Flowable)null,globals)).cross((InternalFunction)Compound.consFunc,(Flowable)((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound)Compound.nil,(Flowable)null,globals)).cross((InternalFunction)Compound.consFunc,(Compound)Compound.nil)),(Flowable)null,globals)).cross((InternalFunction)Compound.consFunc,(Compound)Compound.nil),(Flowable)null,globals);
}
public Flowable matchPattern(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((bool)(((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)))
return bindArguments( ( (Compound)exp ).cdr,cframe,env,globals);
else
return KStream.theEmptyStream ;
}
public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals){
// Accepts exactly one argument: for (f a) the cdr is (a), non-nil with a nil tail, so z118173 is
// bound to a; an empty list or (a b) gives theEmptyStream.
if ( !(exp == Compound.nil ) && ( exp.cdr == Compound.nil ))
{
cframe = cframe.addBinding((Binding)new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
return cframe;
}else
return KStream.theEmptyStream ;
}
}
}
