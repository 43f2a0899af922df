/*
 * A callable closure that matches its argument list against a pattern, then runs checks that
 * produce frames on the matched value. When a check yields a frame, the closure makes one call for
 * its side effects and returns the result of a nested chain of calls on environment values. apply
 * feeds body, and body chooses between cont, the empty compound and the false value. Here both
 * checks return the frame they receive without reading the expression.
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
public class com_ms_win32_MEMORYSTATUS:ClosureAtom
{
public com_ms_win32_MEMORYSTATUS(Environment env):base(env){}
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Environment new_env = null;
// The arguments are matched against the m12756 pattern, and body reads the matched value back out
// of this new environment.
new_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return body(new_env,globals);
}
public Flowable body(Environment env,Globals globals){
Sexp con_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable fl = null;
Frame cframe = PairFrame.nil;
// DWFE returns its frame argument unchanged, so which branch runs depends only on how the empty
// PairFrame compares with the empty stream.
if((fl=DWFE(con_expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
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
// Runs z112761 on the wrapped m16806 value and forces every solution only for its effects,
// discarding the result before the returned chain is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16806).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// z112765 is called with no arguments and its wrapped result goes to m12764. That result is
// crossed with the wrapped constant z116807 to form the argument list for z112763.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil), null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116807.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable DWFE(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;
}
}
}
