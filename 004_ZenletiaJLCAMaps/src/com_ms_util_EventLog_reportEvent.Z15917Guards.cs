/*
 * Matches an expression of the form (m5640 arg ...) against its argument list and filters the
 * resulting binding frames with guard conditions. z15895 checks the functor, then a chain of
 * list-walking methods handles one argument each and passes the rest of the list on through
 * flatmap, so every frame produced for one argument is continued with the remaining ones. The
 * binding methods put a matched value into the frame under a fixed variable. Each guard method
 * evaluates a condition in the environment extended by that frame, then keeps the frame or drops
 * it. Results travel as Flowable streams, and KStream.theEmptyStream means no match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

public partial class com_ms_util_EventLog_reportEvent: ClosureAtom
{


/// <summary>
/// Guard for a frame that binds m5656: evaluates condition m5914 with the frame's bindings visible
/// and returns the frame if it passes, otherwise the empty stream.
/// </summary>
public Flowable z15917(Flowable matchresult, Environment env, Globals globals)
{
    // An empty stream carries no frame, so nothing can be adjoined to env and the match is already
    // lost.
    if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
    }
    Flowable conditionstreams = null;

    // Adjoining the frame makes variables bound by earlier matching steps visible to the
    // condition's variable lookups.
    conditionstreams = m5914(env.adjoin((Frame) matchresult), globals);

    if (conditionstreams == KStream.theEmptyStream) {
        conditionstreams = KStream.theEmptyStream;
    } else if (conditionstreams.isSingletonStream()) {
        if (conditionstreams != Globals.FALSE) {
            conditionstreams = matchresult;
        } else {
            conditionstreams = KStream.theEmptyStream;
        }
    } else {
        // The condition produced several results, so each one is handed to internal function 32,
        // which also receives the original frame so it can be kept or dropped per result.
        conditionstreams = conditionstreams.flatmap(new GenericInternalFunction(this, 32, matchresult));
    }

    return conditionstreams;
}


/// <summary>
/// Applies z15809 to a two-element list built with cons: the value of m5656, and the result of
/// applying m5828 to the one-element list holding constant z11573. The list is built with cross, so
/// it is formed over the stream values of its parts.
/// </summary>
public Flowable m5914(Environment env, Globals globals)
{
    return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.m5656).cross(Compound.consFunc, env.lookupVariable(xxxx.m5828).apply(((Sexp)xxxxx.z11573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}


/// <summary>
/// Binds the matched expression to m5656 in the frame and returns the frame returned by addBinding
/// as the match result.
/// </summary>
public Flowable z15915(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(xxxx.m5656, (Flowable)exp));
    return cframe;
}


/// <summary>
/// Same guard shape as z15917, but it tests condition z15909 and hands multi-valued results to
/// internal function 31.
/// </summary>
public Flowable m5912(Flowable matchresult, Environment env, Globals globals)
{
    if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
    }
    Flowable conditionstreams = null;

    conditionstreams = z15909(env.adjoin((Frame) matchresult), globals);

    if (conditionstreams == KStream.theEmptyStream) {
        conditionstreams = KStream.theEmptyStream;
    } else if (conditionstreams.isSingletonStream()) {
        if (conditionstreams != Globals.FALSE) {
            conditionstreams = matchresult;
        } else {
            conditionstreams = KStream.theEmptyStream;
        }
    } else {
        conditionstreams = conditionstreams.flatmap(new GenericInternalFunction(this, 31, matchresult));
    }

    return conditionstreams;
}


/// <summary>
/// Applies z15809 to a list holding the value of z15655 and the result of calling z15821 with no
/// arguments.
/// </summary>
public Flowable z15909(Environment env, Globals globals)
{
    return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15655).cross(Compound.consFunc, env.lookupVariable(xxxx.z15821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}


public Flowable m5910(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(xxxx.z15655, (Flowable)exp));
    return cframe;
}


/// <summary>
/// Same guard shape, with condition m5904 and internal function 30.
/// </summary>
public Flowable z15907(Flowable matchresult, Environment env, Globals globals)
{
    if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
    }
    Flowable conditionstreams = null;

    conditionstreams = m5904(env.adjoin((Frame) matchresult), globals);

    if (conditionstreams == KStream.theEmptyStream) {
        conditionstreams = KStream.theEmptyStream;
    } else if (conditionstreams.isSingletonStream()) {
        if (conditionstreams != Globals.FALSE) {
            conditionstreams = matchresult;
        } else {
            conditionstreams = KStream.theEmptyStream;
        }
    } else {
        conditionstreams = conditionstreams.flatmap(new GenericInternalFunction(this, 30, matchresult));
    }

    return conditionstreams;
}


/// <summary>
/// Applies z15809 to a list holding the value of z15637 and the result of calling m5810 with no
/// arguments.
/// </summary>
public Flowable m5904(Environment env, Globals globals)
{
    return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(xxxx.m5810).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}


public Flowable z15905(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(xxxx.z15637, (Flowable)exp));
    return cframe;
}


/// <summary>
/// Same guard shape, with condition z15899 and internal function 29.
/// </summary>
public Flowable m5902(Flowable matchresult, Environment env, Globals globals)
{
    if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
    }
    Flowable conditionstreams = null;

    conditionstreams = z15899(env.adjoin((Frame) matchresult), globals);

    if (conditionstreams == KStream.theEmptyStream) {
        conditionstreams = KStream.theEmptyStream;
    } else if (conditionstreams.isSingletonStream()) {
        if (conditionstreams != Globals.FALSE) {
            conditionstreams = matchresult;
        } else {
            conditionstreams = KStream.theEmptyStream;
        }
    } else {
        conditionstreams = conditionstreams.flatmap(new GenericInternalFunction(this, 29, matchresult));
    }

    return conditionstreams;
}


/// <summary>
/// Same as m5904, but it compares the value of m5636 instead of z15637 with the result of m5810.
/// </summary>
public Flowable z15899(Environment env, Globals globals)
{
    return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(xxxx.m5810).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}


public Flowable m5900(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(xxxx.m5636, (Flowable)exp));
    return cframe;
}


/// <summary>
/// Entry point of the match: exp must be a compound whose functor is m5640, and then only its
/// arguments (the cdr) are matched.
/// </summary>
public Flowable z15895(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    // The helper's result replaces exp. A null result means the functor check failed, so the match
    // yields no frames.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5640)) != null) {
        return m5894(((Compound)exp).cdr, cframe, env, globals);
    } else {
        return KStream.theEmptyStream;
    }
}


/// <summary>
/// Matches the first argument with z15869 and feeds each resulting frame, with the rest of the
/// list, to internal function 28. An empty argument list fails here, because this step requires an
/// argument to be present.
/// </summary>
public Flowable m5894(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp != Compound.nil) {
        return z15869(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, exp.cdr, env, globals));
    } else {
        return KStream.theEmptyStream;
    }
}


/// <summary>
/// One step of the argument walk: the car is bound by m5872 and filtered by guard m5874, and the
/// surviving frames continue with the cdr through internal function 27.
/// </summary>
public Flowable z15867(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp != Compound.nil) {
        return m5874(m5872(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 27, exp.cdr, env, globals));
    } else {
        return KStream.theEmptyStream;
    }
}


/// <summary>
/// The next argument step, with binder z15877, guard z15879 and continuation 26.
/// </summary>
public Flowable m5870(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp != Compound.nil) {
        return z15879(z15877(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 26, exp.cdr, env, globals));
    } else {
        return KStream.theEmptyStream;
    }
}


/// <summary>
/// The next argument step, with binder m5882, guard m5884 and continuation 25.
/// </summary>
public Flowable z15875(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp != Compound.nil) {
        return m5884(m5882(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 25, exp.cdr, env, globals));
    } else {
        return KStream.theEmptyStream;
    }
}


/// <summary>
/// The next argument step, with binder z15887, guard z15889 and continuation 24.
/// </summary>
public Flowable m5880(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp != Compound.nil) {
        return z15889(z15887(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 24, exp.cdr, env, globals));
    } else {
        return KStream.theEmptyStream;
    }
}


/// <summary>
/// Last argument step: exactly one element must remain. For example, with the list (a) it binds a
/// to z15833 and guards the frame with z15893, while with () or (a b) it yields the empty stream.
/// </summary>
public Flowable z15885(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return z15893(z15891(exp.car, cframe, env, globals), env, globals);
    } else {
        return KStream.theEmptyStream;
    }
}


/// <summary>
/// Final guard of the chain: it tests condition m5890 and hands multi-valued results to internal
/// function 23.
/// </summary>
public Flowable z15893(Flowable matchresult, Environment env, Globals globals)
{
    if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
    }
    Flowable conditionstreams = null;

    conditionstreams = m5890(env.adjoin((Frame) matchresult), globals);

    if (conditionstreams == KStream.theEmptyStream) {
        conditionstreams = KStream.theEmptyStream;
    } else if (conditionstreams.isSingletonStream()) {
        if (conditionstreams != Globals.FALSE) {
            conditionstreams = matchresult;
        } else {
            conditionstreams = KStream.theEmptyStream;
        }
    } else {
        conditionstreams = conditionstreams.flatmap(new GenericInternalFunction(this, 23, matchresult));
    }

    return conditionstreams;
}


/// <summary>
/// Applies z15809 to the value of z15833 and to z15827 applied to a pair: the no-argument result of
/// m5834 and constant m154.
/// </summary>
public Flowable m5890(Environment env, Globals globals)
{
    return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15833).cross(Compound.consFunc, env.lookupVariable(xxxx.z15827).apply(env.lookupVariable(xxxx.m5834).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m154).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}


/// <summary>
/// Binds the last argument to z15833 so that condition m5890 can read it through the adjoined
/// environment.
/// </summary>
public Flowable z15891(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(xxxx.z15833, (Flowable)exp));
    return cframe;
}


}
}
