/*
 * Maps a two-argument call onto a nested call. apply binds the arguments to m8, and EvaluateRules
 * takes the first element and tries the functor rule first. That rule needs the m30 functor and
 * exactly two arguments, binding the first to m26 and the second to z127. On success BuildResult
 * forces z113 on m3964, then evaluates m16(m32(m26), z13993). Otherwise MatchAnything supplies an
 * empty frame and the result is the empty list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;



namespace Zenletia.JLCA.Maps {
public class com_ms_win32_REBARINFO_himl:ClosureAtom {
public com_ms_win32_REBARINFO_himl(Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env=null;
env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
return EvaluateRules(env,globals);
}
public Flowable EvaluateRules(Environment env, Globals globals) {
{
Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable result=null;
Frame cframe=PairFrame.nil;

// The functor rule has priority; the fallback branch runs only when it yields theEmptyStream.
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

// Hands back its input frame unchanged, so the fallback adds no bindings and returns Compound.nil.
return cframe;
}

}
public Flowable BuildResult(Environment env, Globals globals) {
{
// Runs z113 on a one-element list of m3964 to completion before the result is built; its value is
// not kept.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3964).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
// The first call argument, bound as m26, is wrapped by m32 and paired with the constant z13993 as
// the two arguments of m16.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13993.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}

}
public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null) return BindArguments(((Compound)exp).cdr,cframe,env, globals);
else return KStream.theEmptyStream;
}

}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
{
// Exactly two arguments are required: for (f a b), m26 becomes a and z127 becomes b, and any other
// count yields theEmptyStream.
if (exp.Length()==2) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
}

}
}
}
