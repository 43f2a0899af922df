/*
 * Serves as a callable closure that maps one input form to a result. apply matches the arguments
 * into an environment, and Dispatch takes the head of the matched value. If that head is a
 * compound with the expected functor and exactly two arguments, BindArguments records both
 * arguments in a frame. EvaluateMapping then runs against the environment extended by that frame.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.matcher;

    public  class com_ms_win32_oleacc_ROLE_SYSTEM_PAGETAB:ClosureAtom
    {
        public com_ms_win32_oleacc_ROLE_SYSTEM_PAGETAB(Environment env):base(env)
        {
        }

        override public Flowable apply(Compound args, Flowable exp, Globals globals){ 
Environment matchEnv=null;
// Dispatch reads this same pattern variable back, so the two names must stay identical.
matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
return Dispatch(matchEnv, globals);
 }


public Flowable Dispatch(Environment env,Globals globals)
{
Sexp input=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
// A successful match returns a frame rather than the empty stream. Adjoining its head is what
// makes the argument bindings visible to EvaluateMapping.
if((result=MatchFunctor(input, frame, env, globals)) != KStream.theEmptyStream) {
    env=env.adjoin((Frame)result.getHead());
    return EvaluateMapping(env, globals);
}
else if((result=MatchDefault(input, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
    env=env.adjoin((Frame)result.getHead());
    return Compound.nil;
}
else return Globals.FALSE;
}

public  Flowable MatchDefault (Sexp expr,  Frame cframe,  Environment env,  Globals globals) => cframe;

public  Flowable EvaluateMapping (Environment env,  Globals globals) {
// Both preparatory calls are forced to all solutions so their effects complete before the final
// call runs. Their results are discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// This reads the first argument bound by BindArguments, so it only works after the frame has been
// adjoined.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// Builds a two-element argument list: the result of a call whose input is a zero-argument call's
// result, followed by a fixed constant. The final call's stream is returned unforced.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123599).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    // For an input like (F a b), the tail (a b) is what gets bound.
    if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindArguments(((Compound)exp).cdr as Compound, cframe, env, globals);
    else return KStream.theEmptyStream;
}
public Flowable BindArguments (Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// (a b) binds a and then b. Both (a) and (a b c) return the empty stream, which makes Dispatch try
// the default.
if(exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
exp=exp.cdr as Compound;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
exp=exp.cdr as Compound;
return cframe;
}
else return KStream.theEmptyStream;
}
    }
}
