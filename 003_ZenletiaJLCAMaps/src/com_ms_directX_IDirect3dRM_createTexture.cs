/*
 * Turns one input expression into a result by trying three matchers in a fixed order; the first
 * matcher that yields a frame decides the result. `apply` binds its argument list through
 * `MUtils.mmpat`, and `m52716` then takes the bound expression and runs the matchers. The first
 * matcher accepts an `xxxx.z150003` term whose first argument is a two-argument `xxxx.z150017`
 * term followed by exactly three more arguments. Its result goes to an `ifinternalfunction` that
 * dispatches back into `ifmethod` labels 84 and 83. The second matcher accepts an `xxxx.m51248`
 * term with exactly three arguments and builds one nested call, and the third accepts any
 * expression and yields `Compound.nil`. Each matcher reports failure with
 * `KStream.theEmptyStream`, and each success is a `Frame` whose bindings are adjoined to the
 * environment before functions are looked up in it and applied.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A closure atom holding the environment it was built with. All matching state travels through
    /// `Frame` and `Environment` arguments rather than fields, so one instance can serve many
    /// calls.
    /// </summary>
    public class com_ms_directX_IDirect3dRM_createTexture 
        : ClosureAtom
    {
    /// <summary>
    /// The given environment becomes `this.env`, which `apply` extends with the bindings from
    /// matching the arguments.
    /// </summary>
    public  com_ms_directX_IDirect3dRM_createTexture(Environment env): base (env)
    {
    }

    /// <summary>
    /// Entry point for calls to this closure. `exp` is not read; only `args` and `globals` reach
    /// the matching logic.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment env = null;
        // Matches the whole argument list against the `xxxx.z149989` pattern on top of the
        // captured environment, so `m52716` can read the argument back by looking that variable
        // up.
        env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989, args, this.env);
        // All branching and result building happens in `m52716`, using the environment returned by
        // the pattern match.
        return m52716(env, globals);
    }

    /// <summary>
    /// Tries three matchers on the bound expression in order and returns the result of the first
    /// one that succeeds. Order matters because the third matcher accepts anything, so any branch
    /// placed after it could never be reached.
    /// </summary>
    public Flowable m52716(Environment env, Globals globals)
    {
        // Takes the head of the value bound to `xxxx.z149989`; this is the single expression every
        // matcher below inspects.
        Sexp sexpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989).getHead();
        Flowable flowable = null;
        // Every matcher starts from an empty frame, so bindings from a failed attempt never leak
        // into the next one.
        Frame cframe = PairFrame.nil;
        // First case, for example (`z150003` (`z150017` p q) B C D): the frame binds `m50014`=p,
        // `m50000`=q, `z151309`=B, `m51310`=C and `z151311`=D.
        if ((flowable = z152721(sexpr, cframe, env, globals)) != KStream.theEmptyStream)
        {
            // Adjoining the first matched frame makes the pattern variables visible to the
            // `lookupVariable` calls that follow; without it those names would not resolve to the
            // matched parts.
            env = env.adjoin((Frame)flowable.getHead());
            // Applies the `m52724` function to a two-element list: the value of `m50014` and the
            // result of calling `z152725` with no arguments. Each argument list here is built by
            // crossing values with `Compound.consFunc` onto a tail ending in `Compound.nil`. Each
            // result is then flat-mapped through an `ifinternalfunction` carrying labels 84 and
            // 83, which routes back into `ifmethod` below with this adjoined environment.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52724)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50014)
            .cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z152725).apply(Compound.nil, null, globals)
            .cross(Compound.consFunc, Compound.nil)), null, globals)
            .flatmap(new ifinternalfunction(84, 83, this, env, globals));
        }
        else if ((flowable = z152727(sexpr, cframe, env, globals)) != KStream.theEmptyStream)
        {
            // Second case, for example (`m51248` X Y Z): binds `z151309`=X, `m51310`=Y and
            // `z151311`=Z, which the expression below reads.
            env = env.adjoin((Frame)flowable.getHead());
            // Calls `z151249` with `Globals.FALSE` followed by one `m51250` result. The argument
            // passed to `m51250` is a list of: the `z151251` result, the constant `xxxxx.z127389`,
            // and a `z151253` call. That `z151253` call wraps three `m51254` calls and one
            // `z149993` call on `xxxxx.m27392`. Each of the three `m51254` calls pairs a fresh
            // `z151321` result with `m51256` applied to `MUtils.theexecuting` of (`z151257`) and
            // one matched value. They use `z151309`, `m51310` and `z151311` in that order, tagged
            // by `z149993` with `m22610`, `z122407` and `z122407` respectively.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151249)
            .apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51250)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151251)
            .apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)
            .cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z127389)
            .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151253)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151321)
            .apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256)
            .apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m22610).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151321)
            .apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256)
            .apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z122407).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151321)
            .apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256)
            .apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z122407).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m27392).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals);
        }
        else if ((flowable = m52728(sexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            // The third matcher's frame is still adjoined, although this branch returns a constant
            // without reading the environment.
            env = env.adjoin((Frame)flowable.getHead());
            // Any expression that reaches this point gets `Compound.nil`.
            return Compound.nil;
        }
        // Returned only when none of the three matchers produced a frame distinct from
        // `KStream.theEmptyStream`.
        return Globals.FALSE;
    }

    /// <summary>
    /// Catch-all matcher: it ignores the expression and returns the frame it was given, so it
    /// succeeds whenever the first two matchers fail.
    /// </summary>
    public Flowable m52728(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
        return cframe;
    }

    /// <summary>
    /// Checks that `exp` has the `xxxx.m51248` functor. If it does, the argument list is handed to
    /// `m52726`; otherwise the empty stream signals no match.
    /// </summary>
    public Flowable z152727(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51248)) != null)
        {
            // `cdr` drops the functor and leaves only the arguments.
            return m52726(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds exactly three arguments, in order, to `z151309`, `m51310` and `z151311`. With 2 or 4
    /// arguments the length check fails and the empty stream is returned.
    /// </summary>
    public Flowable m52726(Compound exp, Frame cframe, Environment env, Globals globals)
	{
        // The length is checked first so the three `car`/`cdr` steps below never run past the end
        // of the list.
        if (exp.Length() == 3)
        {
            // `addBinding`'s result is assigned back each time, so the returned frame holds all
            // three bindings.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Checks for the `xxxx.z150003` functor and passes its arguments to `m52720`; any other
    /// functor yields the empty stream.
    /// </summary>
    public Flowable z152721(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150003)) != null)
        {
            return m52720(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Matches the first argument as a sub-pattern and the remaining arguments separately. An empty
    /// argument list fails at once, because there is no first argument to inspect.
    /// </summary>
    public Flowable m52720(Compound exp, Frame cframe, Environment env, Globals globals)
	{
        if (exp != Compound.nil)
        {
            // `z152719` yields zero or one frame for the first argument. `flatmap` runs `call`
            // label 0 on each frame, passing the rest of the arguments, so both halves must match
            // for the combined frame to appear. The `object[]` order (rest, env, globals) must
            // match the casts in `call`.
            return z152719(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Continues the first case: the arguments left after the leading `z150017` term must number
    /// exactly three, bound to `z151309`, `m51310` and `z151311`. It extends the frame already
    /// holding `m50014` and `m50000`. For example, (`z150003` (`z150017` p q) B C) leaves two
    /// arguments and fails here.
    /// </summary>
    public Flowable z152717(Compound exp, Frame cframe, Environment env, Globals globals)
	{
        if (exp.Length() == 3)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Checks that the first argument of the `z150003` term has the `xxxx.z150017` functor before
    /// handing its own arguments to `m52718`.
    /// </summary>
    public Flowable z152719(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150017)) != null)
        {
            return m52718(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds exactly two arguments to `m50014` and `m50000`. A `z150017` term with one or three
    /// arguments makes the whole first case fail.
    /// </summary>
    public Flowable m52718(Compound exp, Frame cframe, Environment env, Globals globals)
	{
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50014, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50000, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Continuation callback for the `GenericInternalFunction` created in `m52720`. `arg` is the
    /// frame produced by matching the first argument, and `state` carries the rest of the argument
    /// list with the environment and globals.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable flowable = null;
        switch (label)
        {
        // Label 0 is the only label created in this class; any other label returns `null`.
        case 0:
            flowable = z152717((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        return flowable;
        
    }

    /// <summary>
    /// Builds the expression for labels 83 and 84 of the `ifinternalfunction` created in the first
    /// case. `env` is the environment with the first case's frame adjoined, so `m50014`, `z151309`,
    /// `m51310` and `z151311` resolve to the matched parts.
    /// </summary>
    public override Flowable ifmethod(int label, Environment env, Globals globals)
    {
        Flowable flowable = null;
        switch (label)
        {
        // Calls `m52722` with the `z149993` result for `xxxxx.m27388` and a `z150005` result.
        // `z150005` receives `z150019` applied to (`m50020` of `m50014`, `z127389`) and a
        // `z150007` call over three `m51318` results. The first `m51318` result wraps `m50020` of
        // `z151309`. The other two wrap `m52722` of (`z149993` on `z122407`, `z152723` of `m50020`
        // of the value, `z150007` on `m5032`), for `m51310` and `z151311` respectively.
        case 83:
            flowable = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993)
            .apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m27388).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150005)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150019)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50014)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z127389)
            .cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51318)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51318)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993)
            .apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z122407)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z152723)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51318)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993)
            .apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z122407)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z152723)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            break;
        // Same shape as label 83, with two differences. The first `z150019` argument is `z149993`
        // applied to the constant `xxxxx.z126659` instead of `m50020` of the matched `m50014`
        // value. In the `m51310` and `z151311` parts, `m50020` of the value is passed to `m52722`
        // directly, without the `z152723` and `z150007(m5032)` wrapping.
        case 84:
            flowable = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993)
            .apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m27388).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150005)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150019)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993)
            .apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z126659)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z127389)
            .cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51318)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51318)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993)
            .apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z122407)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51318)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993)
            .apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z122407)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020)
            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311)
            .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            break;
        }
        // A label other than 83 or 84 leaves `flowable` as `null`.
        return flowable;
    }
}

}
