/*
 * Matches s-expressions against rule patterns and filters the resulting bindings with guard
 * expressions, producing streams of frames. Binder methods add one variable binding to a frame and
 * return that frame as the match. Functor checks accept only compounds headed by a given functor
 * and pass the argument list on. List walkers bind the head argument, run it through a guard, then
 * hand the rest to a GenericInternalFunction. Failure is always signalled by
 * KStream.theEmptyStream rather than null.
 */
namespace Zenletia.JLCA.Maps
{
	
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using UndefinedVariableMetaException = Zenletia.Kablok.Runtime.evaluator.metaexceptions.UndefinedVariableMetaException;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;

	public partial class com_ms_dll_DllLib_copy:ClosureAtom
	{
    /// <summary>
    /// Looks up z164689 and applies it to a two-element list: the value of m64558, and the result
    /// of applying m64690 to the zero-argument result of z164697 paired with the constant
    /// xxxxx.m392.
    /// </summary>
    public Flowable m65204(Environment env, Globals globals)
    {
        // Argument lists are built by chaining cross with Compound.consFunc down to Compound.nil,
        // and apply receives null as its second argument.
        return env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(xxxx.m64690).apply(env.lookupVariable(xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    /// <summary>
    /// Binder that cannot fail: it extends cframe with m64558 bound to the whole expression and
    /// returns that frame as the single match.
    /// </summary>
    public Flowable z165205(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The extended frame from addBinding is what gets returned, so the new binding travels
        // with the match.
        cframe = cframe.addBinding(new Binding(xxxx.m64558, exp));
        return cframe;
    }


    /// <summary>
    /// Guard over a match result: an empty match stays empty, and otherwise body z165199 is
    /// evaluated with the match frame adjoined to env, so its bound variables are visible.
    /// </summary>
    public Flowable m65202(Flowable matchresult, Environment env, Globals globals)
    {
        if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        Flowable mbody = null;
        // The cast to Frame relies on a non-empty match being a frame, as the binder methods
        // return.
        mbody = z165199(env.adjoin((Frame) matchresult), globals);
        // An empty body fails. A single value other than Globals.FALSE returns matchresult itself,
        // not the value. A multi-valued body is flat-mapped through a GenericInternalFunction
        // tagged 165 that captures the match.
        if (mbody == KStream.theEmptyStream)
            mbody = KStream.theEmptyStream;
        else if (mbody.isSingletonStream())
            if (mbody != Globals.FALSE)
                mbody = matchresult;
            else
                mbody = KStream.theEmptyStream;
        else
            mbody = mbody.flatmap(new GenericInternalFunction(this, 165, new object[]{matchresult}));
        return mbody;
    }


    /// <summary>
    /// Applies z164689 to the value bound to z164557 and to the result of calling z164697 with an
    /// empty argument list.
    /// </summary>
    public Flowable z165199(Environment env, Globals globals)
    {
        return env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    /// <summary>
    /// Binder for z164557, the variable that z165199 reads once the frame is adjoined.
    /// </summary>
    public Flowable m65200(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(xxxx.z164557, exp));
        return cframe;
    }

    /// <summary>
    /// Accepts exp only when wfeFunctorCheckExpression returns non-null for functor m64576, and
    /// then hands the argument list (the cdr) to m65196.
    /// </summary>
    public Flowable z165197(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m64576);

        // The cast to Compound relies on a non-null check result being a compound.
        if (exp != null)
            return m65196(((Compound) exp).cdr, cframe, env, globals);

        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Matches only a two-element argument list, binding z164573 to the first element and m64556 to
    /// the second. For example, (a b) gives a frame with z164573=a and m64556=b, while (a) or (a b
    /// c) yields the empty stream.
    /// </summary>
    public Flowable m65196(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 2)
        {

            cframe = cframe.addBinding(new Binding(xxxx.z164573, exp.car));
            // Stepping to the cdr before the second binding is what makes exp.car the second
            // element.
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(xxxx.m64556, exp.car));
            exp = exp.cdr;
            return cframe;
        }

        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Applies the same functor gate for z164583 and passes the arguments to the list walker
    /// z165193.
    /// </summary>
    public Flowable m65194(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z164583);

        if (exp != null)
            return z165193(((Compound) exp).cdr, cframe, env, globals);

        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Walks a non-empty list: the head is bound through m65176 and filtered by guard m65178. Each
    /// surviving frame is flat-mapped into a GenericInternalFunction tagged 164, which holds the
    /// remaining list, env and globals. An empty list gives no match.
    /// </summary>
    public Flowable z165193(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {

            return m65178(m65176(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 164, new object[]{exp.cdr, env, globals}));
        }

        return KStream.theEmptyStream;
    }


    /// <summary>
    /// Same walk: the head is bound to m64558 by z165181, checked by guard z165183, and the rest
    /// goes to tag 163.
    /// </summary>
    public Flowable m65174(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {

            return z165183(z165181(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 163, new object[]{exp.cdr, env, globals}));
        }

        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same walk: the head is bound to z164703 by m65186, checked by guard m65188, and the rest
    /// goes to tag 162.
    /// </summary>
    public Flowable z165179(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {

            return m65188(m65186(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 162, new object[]{exp.cdr, env, globals}));
        }

        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Matches only a one-element list, whose element is bound to m64708 by m65190 and checked by
    /// guard m65192. Nil or a longer list fails.
    /// </summary>
    public Flowable m65184(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
            return m65192(m65190(exp.car, cframe, env, globals), env, globals);

        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Keeps, drops or fans out the match by the same rule as m65202, with body z165189 and tag
    /// 161.
    /// </summary>
    public Flowable m65192(Flowable matchresult, Environment env, Globals globals)
    {
        if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        Flowable mbody = null;
        mbody = z165189(env.adjoin((Frame) matchresult), globals);
        if (mbody == KStream.theEmptyStream)
            mbody = KStream.theEmptyStream;
        else if (mbody.isSingletonStream())
            if (mbody != Globals.FALSE)
                mbody = matchresult;
            else
                mbody = KStream.theEmptyStream;
        else
            mbody = mbody.flatmap(new GenericInternalFunction(this, 161, new object[]{matchresult}));
        return mbody;
    }


    /// <summary>
    /// Applies z164689 to the value of m64708 and to the empty-argument result of z164697.
    /// </summary>
    public Flowable z165189(Environment env, Globals globals)
    {
        return env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64708).cross(Compound.consFunc, env.lookupVariable(xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    public Flowable m65190(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(xxxx.m64708, exp));
        return cframe;
    }


    /// <summary>
    /// Same guard rule, with body z165185 and tag 160.
    /// </summary>
    public Flowable m65188(Flowable matchresult, Environment env, Globals globals)
    {
        if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        Flowable mbody = null;
        mbody = z165185(env.adjoin((Frame) matchresult), globals);
        if (mbody == KStream.theEmptyStream)
            mbody = KStream.theEmptyStream;
        else if (mbody.isSingletonStream())
            if (mbody != Globals.FALSE)
                mbody = matchresult;
            else
                mbody = KStream.theEmptyStream;
        else
            mbody = mbody.flatmap(new GenericInternalFunction(this, 160, new object[]{matchresult}));
        return mbody;
    }


    /// <summary>
    /// Applies z164689 to the value of z164703 and to the empty-argument result of z164697.
    /// </summary>
    public Flowable z165185(Environment env, Globals globals)
    {
        return env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    public Flowable m65186(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(xxxx.z164703, exp));
        return cframe;
    }

    /// <summary>
    /// Same guard rule, with body m65180 and tag 159.
    /// </summary>
    public Flowable z165183(Flowable matchresult, Environment env, Globals globals)
    {
        if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        Flowable mbody = null;
        mbody = m65180(env.adjoin((Frame) matchresult), globals);
        if (mbody == KStream.theEmptyStream)
            mbody = KStream.theEmptyStream;
        else if (mbody.isSingletonStream())
            if (mbody != Globals.FALSE)
                mbody = matchresult;
            else
                mbody = KStream.theEmptyStream;
        else
            mbody = mbody.flatmap(new GenericInternalFunction(this, 159, new object[]{matchresult}));
        return mbody;
    }


    /// <summary>
    /// Same shape as m65204, except the inner pair starts with the empty-argument result of m64788
    /// instead of z164697.
    /// </summary>
    public Flowable m65180(Environment env, Globals globals)
    {
        return env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(xxxx.m64690).apply(env.lookupVariable(xxxx.m64788).apply(Compound.nil, null, globals).cross(Compound.consFunc, xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    /// <summary>
    /// Binder for m64558, the variable that m65180 reads once the frame is adjoined.
    /// </summary>
    public Flowable z165181(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(xxxx.m64558, exp));
        return cframe;
    }

    /// <summary>
    /// Same guard rule, with body z165175 and tag 158; when the body yields one non-FALSE value,
    /// matchresult is returned unchanged.
    /// </summary>
    public Flowable m65178(Flowable matchresult, Environment env, Globals globals)
    {
        if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        Flowable mbody = null;
        mbody = z165175(env.adjoin((Frame) matchresult), globals);
        if (mbody == KStream.theEmptyStream)
            mbody = KStream.theEmptyStream;
        else if (mbody.isSingletonStream())
            if (mbody != Globals.FALSE)
                mbody = matchresult;
            else
                mbody = KStream.theEmptyStream;
        else
            mbody = mbody.flatmap(new GenericInternalFunction(this, 158, new object[]{matchresult}));
        return mbody;
    }
	}
}
