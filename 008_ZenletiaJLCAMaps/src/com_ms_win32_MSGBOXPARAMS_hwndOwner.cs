/*
 * Dispatches one call against a single rule. The argument list is matched into the captured
 * environment, and its first element is tested for the functor m18176 with exactly two arguments.
 * On success, those arguments are bound and a two-step body runs. Any other shape yields an empty
 * compound. The matcher builds a frame starting from PairFrame.nil, and the dispatcher adjoins it
 * to the environment before the body looks up the bound names.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps{ 

public class com_ms_win32_MSGBOXPARAMS_hwndOwner : ClosureAtom
{
       public com_ms_win32_MSGBOXPARAMS_hwndOwner(Environment env): base(env)
          {             
          }
     
     /// <summary>
     /// Binds the incoming argument list under z118155 on top of the environment captured by the
     /// constructor.
     /// </summary>
     public override Flowable apply(Compound args, Flowable exp, Globals globals)
     {
     Environment rho0 = null;
     rho0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
     return m19094(rho0, globals);
     }

public Flowable m19094(Environment env, Globals globals)
{
Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable result = null;
Frame frame = PairFrame.nil;
// Clauses are tried in order: m19098 returns its frame for any expression, so the functor clause
// must be tested first.
if ((result = m19096( expression, frame, env, globals)) != KStream.theEmptyStream)
{
Frame frame0;
frame0= (Frame) result.getHead();
env = env.adjoin(frame0);
return z119097(env, globals);
}
else
if ((result = m19098(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
Frame frame0;
frame0= (Frame) result.getHead();
env = env.adjoin(frame0);
return Compound.nil;
}
else
return Globals.FALSE;
}

public Flowable z119097(Environment env, Globals globals)
{
// Runs m18160 on a one-element list holding m19040's value and forces all solutions; only their
// effects matter, since the stream is discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19040).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// The result is m18162 applied to a two-element list: m18178 applied to the bound first argument,
// followed by the constant z153.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z153).cross(Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable m19098(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}

public Flowable m19096(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return z119095(((Compound)exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

public Flowable z119095(Compound exp, Frame cframe, Environment env, Globals globals)
{
// For (f a b) the cdr (a b) has length 2, so a is bound under m18172 and b under z118173. (f a) or
// (f a b c) give the empty stream and fall through to the catch-all.
if (exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else
return KStream.theEmptyStream;
}

}
}
