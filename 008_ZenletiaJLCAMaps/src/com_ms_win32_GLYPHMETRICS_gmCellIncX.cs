/*
 * Maps one call form onto a call of a looked-up function, with xxxxx.m5340 as the fixed extra
 * argument. apply matches the arguments under m5224, and matchRules tests the head of that
 * binding. When matchFieldAccess finds an m5258 functor with two arguments, their frame is
 * adjoined and emitTranslation builds the output. Otherwise matchAnything gives Compound.nil, or
 * else the result is Globals.FALSE. emitTranslation runs a forced z15229 call first, then returns
 * z15231 of m5260 of the first argument and m5340.
 */
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_GLYPHMETRICS_gmCellIncX:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public com_ms_win32_GLYPHMETRICS_gmCellIncX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Environment srcEnv = null;
    // The environment returned by mmpat is the only input to matchRules, which reads the arguments
    // back through the same m5224 key.
    srcEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    return this.matchRules(srcEnv, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // getHead picks the first value bound to m5224; any alternative values are ignored.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    // Each rule starts from the empty PairFrame, so bindings from one attempt cannot leak into the
    // next.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if((result = this.matchFieldAccess(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // The frame at the head of result carries the z15255 and z15241 bindings that
        // emitTranslation looks up.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
    return this.emitTranslation(env, globals);
    
    }
        else if((result = this.matchAnything(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // This fallback adjoins the empty frame it received and produces Compound.nil, so no
        // translation is emitted.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    
    }
    else
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Accepts any expression and returns the caller's frame with no added bindings.
    return cframe;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable emitTranslation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The call on z15229, with m5300 as a one-element argument list, is forced to completion and
    // its value is dropped. Only its effects count, and they come before the returned call.
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
    .apply(
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5300)
    .cross(
    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
    globals
    ).forceAllSolutions();
    // The returned call passes z15231 a list of m5260 applied to the z15255 argument, followed by
    // the constant xxxxx.m5340.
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
    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5340)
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
    // A null result from the m5258 functor check signals no match. A non-null result is treated as
    // a Compound whose cdr holds the arguments.
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258);
    if(exp!=null) {
    return this.bindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The argument list must have length 2. For example, (F x y) binds z15255 to x and z15241 to
    // y. (F x) has length 1 and yields theEmptyStream, which sends matchRules to its fallback.
    if(exp.Length()==2) {
    // The frame is reassigned from addBinding's return value each time, and the first argument
    // goes under z15255.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
    // The frame is returned as a Flowable; matchRules casts its head back to Frame.
    return cframe;
    }
    else
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
}
