/*
 * Rewrites one matched call form into a call on a function looked up at run time. apply binds the
 * incoming arguments under m5224. matchRules then takes the head of that binding and tries
 * matchFieldAccess, which accepts only an m5258-headed compound with exactly two arguments. On a
 * match the new frame is adjoined, and emitTranslation forces a call of z15229, then returns
 * z15231 applied to m5260 of the first argument and the constant xxxxx.m5330. Other input goes to
 * the matchAnything fallback, which yields Compound.nil, or else to Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_GLYPHMETRICS_gmBlackBoxY:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public com_ms_win32_GLYPHMETRICS_gmBlackBoxY(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Environment srcEnv = null;
    // mmpat matches args against m5224 using the closure's env. matchRules looks m5224 up again in
    // the returned environment, so both places must use the same key.
    srcEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    return this.matchRules(srcEnv, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Only the first value of the m5224 binding (getHead) is matched; later values are never
    // tried.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Rules run in order and the first non-empty result wins; theEmptyStream is compared by
    // reference as the no-match signal.
    if((result = this.matchFieldAccess(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // The head of the result is the frame built by bindArguments. Adjoining it makes z15255
        // visible to the lookups in emitTranslation.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
    return this.emitTranslation(env, globals);
    
    }
        else if((result = this.matchAnything(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // matchAnything hands back PairFrame.nil unchanged, so this branch is taken whenever that
        // empty frame is not the empty-stream object; adjoining it adds no bindings.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    
    }
    else
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return cframe;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable emitTranslation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // z15229 is applied to a list built from m5300 by crossing with consFunc and Compound.nil.
    // forceAllSolutions runs that call before the return expression is built, and its value is
    // discarded.
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
    .apply(
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5300)
    .cross(
    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
    globals
    ).forceAllSolutions();
    // The result is z15231 applied to two elements: m5260 applied to the bound z15255 value,
    // followed by the constant xxxxx.m5330.
    return
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)
    .apply(
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260)
    .apply(
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)
    .cross(
    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
    globals
    ).cross(
    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5330)
    .cross(
    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    )
    )
    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
    globals
    );
 
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // A null result from the m5258 functor check means no match. A non-null result is cast to
    // Compound, so the check must return a compound on success.
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258);
    if(exp!=null) {
    return this.bindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Exactly two arguments are required. For example, (F a b) has cdr (a b) of length 2, which
    // binds z15255 to a and z15241 to b. (F a b c) has length 3 and returns theEmptyStream, so
    // matchRules falls back.
    if(exp.Length()==2) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
    return cframe;
    }
    else
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
}
