/*
 * A callable closure that accepts its argument only when it is a compound headed by the z112777
 * functor with exactly two operands. It binds those operands, then evaluates a fixed call chain on
 * the first one. apply matches the arguments and body runs _WFE, which checks the functor and
 * passes the operand list on to WFE. The frame from WFE is adjoined to the environment before cont
 * reads the bindings. On a functor or count mismatch the empty stream comes back, and body falls
 * through to AUTO_WFE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_MEMORYSTATUS_dwAvailPageFile:ClosureAtom
{
public com_ms_win32_MEMORYSTATUS_dwAvailPageFile(Environment env):base(env){}
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Environment new_env = null;
new_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return body(new_env,globals);
}
public Flowable body(Environment env,Globals globals){
Sexp con_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable fl = null;
Frame cframe = PairFrame.nil;
// On a match, env is extended with the frame, so cont can look up z112773.
if((fl=_WFE(con_expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)fl.getHead());
return cont(env,globals);
} else if((fl=AUTO_WFE(con_expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)fl.getHead());
return Compound.nil;
}
else return Globals.FALSE;
}
public Flowable AUTO_WFE(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;
}
public Flowable cont(Environment env,Globals globals){
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16806).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// The first operand's value goes to z112779. Its wrapped result is crossed with the wrapped
// constant z116817, and that list is passed to z112763, whose result is returned.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116817.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable _WFE(Sexp exp,Frame cframe,Environment env,Globals globals){
// A null from the functor check means the expression is not headed by z112777. Otherwise only the
// operands (the cdr) go on to WFE.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return WFE(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable WFE(Compound exp,Frame cframe,Environment env,Globals globals){
// Exactly two operands are required. For (f a b) this binds z112773 to a and m12774 to b. Any
// other count gives the empty stream, and nothing is bound.
if(exp.Length()==2){
cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
exp= exp.cdr;
cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
exp= exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
}
}
}
