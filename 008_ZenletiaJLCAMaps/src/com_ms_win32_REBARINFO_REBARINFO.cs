/*
 * Rewrites one call form into a nested call built from values in the environment. apply binds the
 * argument list to m8, and EvaluateRules takes its first element and tries two rules in order. The
 * functor rule needs the m232 functor and exactly one argument, which it binds to z127 before
 * BuildResult runs. Any other expression falls to MatchAnything, which supplies an empty frame,
 * and the result is then the empty list Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;



namespace Zenletia.JLCA.Maps {
public class com_ms_win32_REBARINFO_REBARINFO:ClosureAtom {
public com_ms_win32_REBARINFO_REBARINFO(Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env=null;
// The pattern variable m8 is matched against the incoming arguments in the closure's captured
// environment, giving the environment that EvaluateRules reads.
env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
return EvaluateRules(env,globals);
}
public Flowable EvaluateRules(Environment env, Globals globals) {
{
Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable result=null;
Frame cframe=PairFrame.nil;

// The functor rule is tried first, so the catch-all below applies only when it yields
// theEmptyStream.
if ((result=MatchFunctor(expr,cframe,env, globals))!=KStream.theEmptyStream) {
    env=env.adjoin((Frame)result.getHead());
    return BuildResult(env,globals);
}
else if ((result=MatchAnything(expr,PairFrame.nil,env, globals))!=KStream.theEmptyStream) {
    env=env.adjoin((Frame)result.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
else return Globals.FALSE; //If no rule was useful, fail.
}

}
public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals) {
{

// Returns the frame it was given, so with PairFrame.nil it binds nothing and EvaluateRules answers
// with the empty list.
return cframe;
}

}
public Flowable BuildResult(Environment env, Globals globals) {
{
// Applies z113 to a one-element list holding m3964 and forces every solution before the result is
// built, so its effects come first; its value is discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3964).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
// Evaluates, innermost first, m234(z1235(m16(z117(m18()), z13965), m236())); each argument list is
// formed by crossing values with consFunc onto a tail ending in Compound.nil.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13965.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}

}
public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
// wfeFunctorCheckExpression gives null when the functor is not m232; otherwise the arguments after
// the functor (the cdr) go to BindArguments.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null) return BindArguments(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
}

}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
{
// Accepts exactly one argument: for (f a) the list (a) is non-nil with a nil cdr, while (f) or (f
// a b) yields theEmptyStream.
if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}

}
}
}
