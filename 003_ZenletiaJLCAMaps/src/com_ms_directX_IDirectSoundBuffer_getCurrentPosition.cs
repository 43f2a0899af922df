/*
 * Rewrites one bound expression by trying match clauses in a fixed order and building a
 * replacement from functions looked up in the environment. apply binds its arguments with
 * MUtils.mmpat, and m63286 then tests the bound expression against z163291, then z163293, then
 * m63294. Each matcher threads a Frame that starts as PairFrame.nil and returns either the
 * extended frame or KStream.theEmptyStream. The first clause to return something else has the head
 * frame of its result adjoined to the environment, and that clause's result is built from it. The
 * first clause matches in two steps: flatmap re-enters call with label 0, carrying the remaining
 * arguments, the environment and the globals.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
/// <summary>
/// A closure atom whose behaviour lives in apply and in the matcher methods below, with call
/// serving as the callback for the flatmap in m63290.
/// </summary>
public class com_ms_directX_IDirectSoundBuffer_getCurrentPosition : ClosureAtom {
    public com_ms_directX_IDirectSoundBuffer_getCurrentPosition(Environment env) : base(env) {    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        // The argument list is matched against the m60892 pattern relative to this closure's
        // captured environment, and the resulting environment is cast and used for all later
        // lookups.
        env = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892,args,this.env);
        return m63286(env,globals);
    }

    public Flowable m63286(Environment env,Globals globals) {
        // The value bound to m60892 is a sequence, and only its head is matched; the rest is
        // ignored.
        Sexp EXP=env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892)).getHead();
        Flowable res;
        Frame cframe;
        res = null;
        // Every clause starts from the same empty frame, so bindings from a failed clause never
        // leak into the next one.
        cframe = (Frame)(PairFrame.nil);
        // First clause: for an input shaped like (z160911 (m60908 a b) c), the frame gets
        // m60904=a, z160905=b and z160957=c.
        if ((Flowable)((res = z163291(EXP,(Frame)cframe,env,globals))) != (Flowable)(KStream.theEmptyStream)) {
            // The result's head is taken as the matched frame, so only the first match is used
            // even if the stream holds more.
            env = env.adjoin((Frame)((Frame)(Frame)(res).getHead()));
            // Builds a list whose first item is m60916 applied to the m60904 value, wrapped with
            // the constant z139341 by z160915. Its second item applies z160917 to m60940 of m60916
            // of the z160957 value. m60914 is then applied to that list and its value is returned
            // directly.
            return (env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904))).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139341)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil))),null,globals).cross((InternalFunction)(Compound.consFunc),(env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957))).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil))),null,globals);
        }
        // Second clause, reached only if the first yields the empty stream: the z160957 variable
        // is bound to the single argument of an m60920 form.
        if ((Flowable)((res = z163293(EXP,(Frame)cframe,env,globals))) != (Flowable)(KStream.theEmptyStream)) {
            env = env.adjoin((Frame)((Frame)(Frame)(res).getHead()));
            // Applies z160921 to a list that starts with Globals.FALSE, then the m60922 result and
            // the constant z139341. Next comes an m60924 result, whose nested call passes the
            // z160957 value through MUtils.theexecuting together with the m60946 form. The list
            // ends with m60896 applied to the m7352 constant.
            return (env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921))).apply(((Sexp)(Globals.FALSE)).cross((InternalFunction)(Compound.consFunc),(env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923))).apply((Compound)(Compound.nil),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139341)).cross((InternalFunction)(Compound.consFunc),(env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943))).apply((env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947))).apply((Compound)(Compound.nil),null,globals).cross((InternalFunction)(Compound.consFunc),(env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945))).apply(MUtils.theexecuting((Compound)(new Compound((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946),(Compound)(Compound.nil))),env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957))).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896))).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39344)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)))),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(env.lookupVariable((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896))).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)))))),null,globals);
        }
        // The last clause passes PairFrame.nil straight through and returns Compound.nil when that
        // frame differs from the empty stream.
        if ((Flowable)((res = m63294(EXP,(Frame)(PairFrame.nil),env,globals))) != (Flowable)(KStream.theEmptyStream)) {
            env = env.adjoin((Frame)((Frame)(Frame)(res).getHead()));
            return ((Flowable)(Compound.nil));
        }
        // Result when none of the clauses produced a non-empty result.
        return ((Flowable)(Globals.FALSE));
    }

    /// <summary>
    /// Accepts any expression by returning the frame it was handed, without inspecting expr.
    /// </summary>
    public Flowable m63294(Sexp expr,Frame cframe,Environment env,Globals globals) {    return cframe;    }

    /// <summary>
    /// A non-null return from wfeFunctorCheckExpression counts as a functor match, and its cdr is
    /// taken as the argument list.
    /// </summary>
    public Flowable z163293(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((Sexp)(exp = (Sexp)(WfeHelper.wfeFunctorCheckExpression((Sexp)(exp),(Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)))) != null) return m63292((Compound)((Sexp)(exp)).cdr,(Frame)(cframe),env,globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires exactly one argument: a non-nil list whose cdr is nil. Zero or two or more
    /// arguments give the empty stream.
    /// </summary>
    public Flowable m63292(Compound exp,Frame cframe,Environment env,Globals globals) {
        if ((Compound)(exp) != (Compound)(Compound.nil) && (Compound)((Compound)(exp).cdr) == (Compound)(Compound.nil)) {
            cframe = cframe.addBinding(new Binding((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957),(Flowable)(exp.car)));
            return ((Frame)cframe);
        }
        return KStream.theEmptyStream;
    }

    public Flowable z163291(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((Sexp)(exp = (Sexp)(WfeHelper.wfeFunctorCheckExpression((Sexp)(exp),(Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)))) != null) return m63290((Compound)((Sexp)(exp)).cdr,(Frame)(cframe),env,globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Matches the first argument as an m60908 form and leaves the remaining arguments to be
    /// checked later, once per frame that the first match yields.
    /// </summary>
    public Flowable m63290(Compound exp,Frame cframe,Environment env,Globals globals) {
        if ((Compound)(exp) != (Compound)(Compound.nil)) {
            Flowable l1=z163289(exp.car,(Frame)cframe,env,globals);
            // The rest of the arguments, the environment and the globals are packed into state
            // under label 0. call unpacks them in that order and receives each frame as arg.
            return ((Flowable)(l1)).flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)(this),0,new Object[]{((Compound)(exp).cdr),env,globals})));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same exactly-one-argument rule as m63292, applied to whatever follows the inner m60908 form.
    /// For (z160911 (m60908 a b)) with nothing after it, this gets nil and fails.
    /// </summary>
    public Flowable z163287(Compound exp,Frame cframe,Environment env,Globals globals) {
        if ((Compound)(exp) != (Compound)(Compound.nil) && (Compound)((Compound)(exp).cdr) == (Compound)(Compound.nil)) {
            cframe = cframe.addBinding(new Binding((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957),(Flowable)(exp.car)));
            return ((Frame)cframe);
        }
        return KStream.theEmptyStream;
    }

    public Flowable z163289(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((Sexp)(exp = (Sexp)(WfeHelper.wfeFunctorCheckExpression((Sexp)(exp),(Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)))) != null) return m63288((Compound)((Sexp)(exp)).cdr,(Frame)(cframe),env,globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds m60904 then z160905 in argument order, and each addBinding result is reassigned
    /// because the frame is returned rather than modified through the parameter.
    /// </summary>
    public Flowable m63288(Compound exp,Frame cframe,Environment env,Globals globals) {
        // Exactly two arguments are needed. For example (m60908 x y) gives m60904=x and z160905=y,
        // while (m60908 x) fails.
        if (exp.Length()==2) { 
            cframe = cframe.addBinding(new Binding((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904),(Flowable)(exp.car)));
            exp = (Compound)(exp.cdr);
            cframe = cframe.addBinding(new Binding((Symbol)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905),(Flowable)(exp.car)));
            exp = (Compound)(exp.cdr);
            return ((Frame)cframe);
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Dispatches delayed calls by label. Only label 0 is handled, and any other label returns
    /// null.
    /// </summary>
    public override Flowable call(int label,Object[] state,Sexp arg) {
        Flowable res;
        res = null;
        switch (label) {
            case 0 :
            // Casts must follow the order in which m63290 stored state: the remaining arguments,
            // then the environment, then the globals.
            res = z163287((Compound)(state[0]),(Frame)((Frame)arg),(Environment)(state[1]),(Globals)(state[2]));
            break;
        }
        return res;
    }

    }
}
