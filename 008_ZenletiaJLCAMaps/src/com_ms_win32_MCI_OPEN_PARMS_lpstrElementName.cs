/*
 * Implements a closure that matches an expression with functor z112777 and exactly two arguments,
 * and returns z112763 applied to z112779 of the first argument and a fixed constant. apply binds
 * the incoming args under m12756, and z115341 reads them back and tries z115343, which hands the
 * arguments to m15342 for binding. The frame is adjoined before m15344 builds the result. An
 * unmatched expression falls to the catch-all z115345 and yields Compound.nil.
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
public class com_ms_win32_MCI_OPEN_PARMS_lpstrElementName : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
public com_ms_win32_MCI_OPEN_PARMS_lpstrElementName(Environment env) : base(env) { }
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env_1_0;
env_1_0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
return z115341(env_1_0, globals);
}
public Flowable z115341(Environment env, Globals globals) {
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable res;
Frame cframe = PairFrame.nil;
// The first clause must succeed for m15344 to run, because m15344 looks up z112773, which only
// m15342 binds.
if ((res = z115343(expr, cframe, env, globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)res.getHead());
return m15344(env, globals);
}
else if ((res = z115345(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)res.getHead());
return Compound.nil;
}
return Globals.FALSE;
}
/// <summary>
/// Catch-all clause: it returns the frame it receives with no test on the expression and no new
/// bindings.
/// </summary>
public Flowable z115345(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}
public Flowable m15344(Environment env, Globals globals) {
// Runs z112761 on the list (z115307) and forces all of its solutions first. The returned value is
// not used.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115307).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
// Builds z112763(z112779(first), z114831). The first argument, bound as z112773, is listed alone
// for z112779, and that value is consed onto the one-element list holding the constant z114831.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114831).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

}
public Flowable z115343(Sexp exp, Frame cframe, Environment env, Globals globals) {
Sexp expr;
// Succeeds only when the functor matches z112777; m15342 then receives the argument list with the
// functor stripped off.
if((expr=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
return m15342(((Compound)expr).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable m15342(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Exactly two arguments are needed. For (a b), z112773 is bound to a and m12774 to b; any
    // other length returns the empty stream.
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
        exp = exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}
}
}
