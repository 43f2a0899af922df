/*
 * Evaluates a call by pattern matching its argument and building a result from functions looked up
 * in the environment. apply binds the incoming arguments to m55636, and dispatch tries three
 * matchers on the first element of that binding, in order: a z155657-headed list form, a
 * z155665-headed triple form, and a catch-all. Each matcher returns a frame of bindings, or
 * KStream.theEmptyStream on failure. dispatch adjoins the first matching frame to the environment
 * and evaluates a nested expression made of lookups, apply and cons via cross. The list form is
 * matched in two stages joined by flatmap and call(label 0), and its results re-enter ifmethod
 * through labels 110 and 109.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
using Zenletia.JLCA.Maps;
/// <summary>
/// Closure atom whose matchers share one binding scheme: both three-argument binders fill m55742,
/// z155743 and z155991, so the triple branch and both ifmethod cases can read the same names
/// whichever form matched.
/// </summary>
public class com_ms_directX_IDirectDrawClipper_setClipList : ClosureAtom {

    /// <summary>
    /// The captured environment is kept by the base class and used in apply as the scope for
    /// binding the call's arguments.
    /// </summary>
    public com_ms_directX_IDirectDrawClipper_setClipList (Environment env) : base (env) { }

    /// <summary>
    /// The exp parameter is not read; the arguments are bound to m55636 in a new environment
    /// derived from the captured one, and dispatch then works only from that environment.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, this.env);
        return dispatch(env, globals);
    }
    /// <summary>
    /// Matchers are tried in a fixed order, and the first one that does not return the empty stream
    /// wins, so the catch-all must stay last or it would hide both specific forms.
    /// </summary>
    public Flowable dispatch(Environment env, Globals globals) {
        // The value bound to m55636 is treated as a list, and only its first element is matched.
        Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
        Flowable es = null;
        var cframe = PairFrame.nil;
        // The list form goes first; a non-empty result is a stream, and only its head frame is
        // used, so any later matches that flatmap yields are ignored here.
        if((es = matchListPattern(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            // Adjoining puts z155649, m55650 and the three tail bindings in scope for the lookups
            // below and for the ifinternalfunction, which captures this env.
            env=env.adjoin((Frame)es.getHead());
            // Applies m56268 to a two-element list (value of z155649, result of z156269 with no
            // arguments), then feeds each result to an ifinternalfunction that calls back into
            // ifmethod with label 110 or 109.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56268).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156269).apply(
                      (Compound)Compound.nil,null,globals).cross(Compound.consFunc,
                      Compound.nil
                       )),null,globals).flatmap(new ifinternalfunction(110,109,
                                                       this,env,globals));
        } else if((es = matchTriplePattern(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            // Here the frame holds only m55742, z155743 and z155991, bound directly by
            // bindTripleArguments.
            env=env.adjoin((Frame)es.getHead());
            // m55666 receives five values: FALSE, z155667 applied to m55668(), the constant
            // m36356, z155669 applied to three m55670 results, and m55640 applied to m7352. Each
            // m55670 call wraps one bound value as m55672(theexecuting(z155673, value)): m55742
            // gets leading m56272() and trailing m55640(m36240), z155743 gets m56272() and
            // m55684(), and z155991 gets z155671() and m55684().
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(
                    ((Sexp)Globals.FALSE).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply(
                      (Compound)Compound.nil,null,globals).cross(Compound.consFunc,
                      Compound.nil
                      ),null,globals).cross(Compound.consFunc,
                      ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m36356).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(
                      (Compound)Compound.nil,null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(
                      MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742)).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(
                      ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m36240).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      Compound.nil))),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(
                      (Compound)Compound.nil,null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(
                      MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743)).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply(
                      (Compound)Compound.nil,null,globals).cross(Compound.consFunc,
                      Compound.nil))),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155671).apply(
                      (Compound)Compound.nil,null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(
                      MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991)).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply(
                      (Compound)Compound.nil,null,globals).cross(Compound.consFunc,
                      Compound.nil))),null,globals).cross(Compound.consFunc,
                      Compound.nil))),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(
                      ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m7352).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      Compound.nil))))),null,globals);
                      
        } else if((es = matchAnything(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            // Fallback for any expression neither specific form accepted; the result is an empty
            // compound.
            env=env.adjoin((Frame)es.getHead());
            return Compound.nil;
        } else
            return Globals.FALSE;
    }

    /// <summary>
    /// Ignores the expression and returns the frame it is given, so it fails only if that frame is
    /// itself the empty stream.
    /// </summary>
    public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
    }
    /// <summary>
    /// Succeeds only when the expression's functor is z155665; the check returns null otherwise,
    /// which becomes the empty stream.
    /// </summary>
    public Flowable matchTriplePattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
    // The arguments (cdr after the functor) go to the binder; the functor itself is not bound.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665)) != null) return bindTripleArguments(((Compound)exp).cdr, cframe, env, globals);
    else return KStream.theEmptyStream;
    }

    
    /// <summary>
    /// Binds the three arguments positionally: for (a b c), m55742=a, z155743=b, z155991=c, each
    /// added on top of the incoming frame.
    /// </summary>
    public Flowable bindTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Exact arity is required, so two or four arguments give the empty stream instead of a
        // partial or truncated frame.
        if (exp.Length() == 3) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742, exp.car));
            exp = exp.cdr;
               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743, exp.car));
            exp = exp.cdr;
               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991, exp.car));
            exp = exp.cdr;
        return cframe;}
        else return KStream.theEmptyStream;
    }

    
    /// <summary>
    /// First stage of the list form: the functor must be z155657, and its arguments then go to
    /// matchListArguments.
    /// </summary>
    public Flowable matchListPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657)) != null) return matchListArguments(((Compound)exp).cdr, cframe, env, globals);
    else return KStream.theEmptyStream;
    }

    
    /// <summary>
    /// With no arguments at all the form fails; otherwise the first argument must match the pair
    /// pattern and the rest are bound per resulting frame.
    /// </summary>
    public Flowable matchListArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            // tmp is either a frame with z155649 and m55650 added, or the empty stream, in which
            // case flatmap yields no frames and the list form fails.
            Flowable tmp = matchPairPattern(exp.car, cframe, env, globals);
            // The state array order (remaining args, env, globals) must match the casts in call
            // label 0; for (z155657 (z155653 p q) a b c) the rest is (a b c).
            return tmp.flatmap(new GenericInternalFunction(this,0,new object[] {exp.cdr,env,globals}));
        } else return KStream.theEmptyStream;
    }

    
    /// <summary>
    /// Same binding as bindTripleArguments, but applied to the frame that already holds the pair
    /// bindings, so for the example above the frame ends with z155649=p, m55650=q, m55742=a,
    /// z155743=b, z155991=c.
    /// </summary>
    public Flowable bindListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The tail must hold exactly three items, so the whole list form requires exactly four
        // arguments after z155657.
        if (exp.Length() == 3) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742, exp.car));
            exp = exp.cdr;
               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743, exp.car));
            exp = exp.cdr;
               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991, exp.car));
            exp = exp.cdr;
        return cframe;}
        else return KStream.theEmptyStream;
    }

    
    /// <summary>
    /// Matches a nested form whose functor is z155653; used only on the first argument of the list
    /// form.
    /// </summary>
    public Flowable matchPairPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653)) != null) return bindPairArguments(((Compound)exp).cdr, cframe, env, globals);
    else return KStream.theEmptyStream;
    }

    
    /// <summary>
    /// Binds exactly two arguments: for (p q), z155649=p and m55650=q; any other count gives the
    /// empty stream.
    /// </summary>
    public Flowable bindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649, exp.car));
            exp = exp.cdr;
               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650, exp.car));
            exp = exp.cdr;
        return cframe;}
        else return KStream.theEmptyStream;
    }

    
/// <summary>
/// Callback entry for the GenericInternalFunction created in matchListArguments; arg is the frame
/// produced by the pair match.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
    {
        var res = (Flowable) null;
        switch (label) {            
            // Label 0 resumes the list form by binding the remaining three arguments on that
            // frame; any other label returns null.
            case 0:
                res = bindListTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
        }
        return res;
    }

/// <summary>
/// Called back through the ifinternalfunction created in dispatch, with the environment that holds
/// the list-form bindings; unknown labels return null.
/// </summary>
public override Flowable ifmethod(int label, Environment env, Globals globals) {
        var res = (Flowable) null;
        switch (label) {
        case 109:
            // Label 109 applies z155659 to two values. The first is m55660 applied to
            // z155661(value of z155649) and m36356. The second is m55662 applied to
            // z156447(z155661(m55742)), z156447(m56266(m55640(z116211), z155661(z155743))) and
            // z155661(z155991).
            res = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(
                     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc,
                        Compound.nil),null,globals).cross(Compound.consFunc,
                      ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m36356).cross(Compound.consFunc,
                      Compound.nil
                      )),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156447).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156447).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(
                      ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z116211).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      Compound.nil)),null,globals).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      Compound.nil))),null,globals).cross(Compound.consFunc,
                      Compound.nil)),null,globals);
            break;
        case 110:
            // Label 110 has the same shape as 109, except that m55660's first argument is m55640
            // applied to the constant z126659 instead of anything derived from the pair's z155649.
            res = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(
                      ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z126659).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m36356).cross(Compound.consFunc,
                      Compound.nil
                      )),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156447).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156447).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(
                      ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z116211).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      Compound.nil)),null,globals).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(
                      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991).cross(Compound.consFunc,
                      Compound.nil),null,globals).cross(Compound.consFunc,
                      Compound.nil))),null,globals).cross(Compound.consFunc,
                      Compound.nil)),null,globals);
            break;
        }
        return res;
    }
}

}
