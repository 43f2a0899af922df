/*
 * Two closure classes each match their call arguments against a pattern through MUtils.mmpat, take
 * the head of the bound value, and try their clauses in order. The first clause whose matcher
 * returns something other than KStream.theEmptyStream has its first frame adjoined to the
 * environment, and then its body runs. Globals.FALSE is returned when no clause matches. Each
 * matcher takes an expression, the frame built so far and the environment, and returns either
 * frames or the empty stream. In com_ms_dxmedia_FontStyleBvr a nested matcher splits a list into
 * its first element and the rest, using lazy alternatives and continuations that re-enter the
 * object through call by label.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

// Generated closures
namespace Zenletia.JLCA.Maps {
public class com_ms_dxmedia_EventCallbackObject:ClosureAtom {
		
    public com_ms_dxmedia_EventCallbackObject(Environment env): base(env) {
    }

    /// <summary>
    /// Binds the incoming argument list to the pattern variable in a fresh environment, then hands
    /// that environment to the clause dispatcher.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment matchEnv = null;
        matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
        return z168251(matchEnv, globals);
    }

    public Flowable z168251(Environment env, Globals globals) {
        Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
        Flowable result = null;
        // Clauses are tried in source order, so the first branch wins whenever its matcher
        // succeeds; reordering them changes which value is returned.
        if ((result = m68252(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            // Only the first frame of the match result is used, extending the environment for the
            // clause body.
            env = env.adjoin((Frame)result.getHead());
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
        }  else if ((result = z168253(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)result.getHead());
            return Compound.nil;
        }  else return Globals.FALSE;
    }

    public Flowable z168253(Sexp expr, Frame cframe, Environment env, Globals globals) {
        // Accepts any expression and adds no bindings; the incoming frame itself is the single
        // result.
        return cframe;
    }

    public Flowable m68252(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
}
public class com_ms_dxmedia_FontStyleBvr:ClosureAtom {
		
    public com_ms_dxmedia_FontStyleBvr(Environment env): base(env) {
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment matchEnv = null;
        matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
        return m68258(matchEnv, globals);
    }

    /// <summary>
    /// Same dispatch shape as in com_ms_dxmedia_EventCallbackObject, except that the first clause
    /// continues into a second dispatch on another variable instead of returning directly.
    /// </summary>
    public Flowable m68258(Environment env, Globals globals) {
        Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
        Flowable result = null;
        if ((result = z168259(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)result.getHead());
            return z168261(env, globals);
        }  else if ((result = z168273(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)result.getHead());
            return Compound.nil;
        }  else return Globals.FALSE;
    }

    public Flowable z168273(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }

    public Flowable z168261(Environment env, Globals globals) {
        Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
        Flowable result = null;
        Frame frame = PairFrame.nil;
        // Both branches build the same call and differ only in the constant placed second in the
        // argument list.
        if ((result = z168269(head, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)result.getHead());
            // The inner cross(Compound.consFunc, Compound.nil) wraps z166733 in a one-element list
            // for the m66732 call, and the outer cross conses that result onto a one-element list
            // holding m68270, giving a two-element argument list for z166731.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m68270).cross(Compound.consFunc, Compound.nil)), null, globals);
        }  else if ((result = z168271(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)result.getHead());
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m68272).cross(Compound.consFunc, Compound.nil)), null, globals);
        }  else return Globals.FALSE;
    }

    public Flowable z168271(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }

    public Flowable z168269(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Returns the empty stream when wfeCheckExpression returns null; otherwise the expression
        // is treated as a list.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            return m68268((Compound)exp, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable m68268(Compound exp, Frame cframe, Environment env, Globals globals) {
        // An empty list cannot match a pattern that needs a first element, so nil yields no
        // frames.
        if (exp != Compound.nil) {
            Flowable matches = z168263(exp.car, cframe, env, globals);
            // Every frame produced by matching the first element is passed through call with label
            // 1, which matches the remaining elements in that frame.
            return matches.flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
        }  else return KStream.theEmptyStream;
    }

    public Flowable m68262(Compound exp, Frame cframe, Environment env, Globals globals) {
        return z168267(exp, exp, cframe, env, globals);
    }

    public Flowable z168267(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Binds m66728 to all remaining elements as a segment, so for a head list (K a b) whose
        // first element is accepted, m66728 holds (a b); the iseg argument is not read.
        return cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable z168263(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Merges the frames from matching z166721 with those from matching m66722; the second
        // alternative is wrapped in a GenericPromise so it is only computed when the interleaved
        // stream reaches it.
        return z168265(exp, cframe, env, globals).interleave(new GenericPromise(this, 0, new object[] {exp, cframe, env, globals}));
    }

    public Flowable m68266(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Accepts either the constant itself or a typed expression whose inner expression equals
        // it, and adds no bindings.
        if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
                return KStream.theEmptyStream;
        return cframe;
    }

    public Flowable z168265(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
                return KStream.theEmptyStream;
        return cframe;
    }

    /// <summary>
    /// Continuation entry point: label 0 resumes the deferred m66722 alternative, and label 1
    /// receives a frame as arg and matches the rest of the list; any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable retVal = null;
        switch (label) {
          case 0:
            retVal = m68266((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
            break;
          case 1:
            retVal = m68262((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            break;
        }
        return retVal;
    }

    public Flowable z168259(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
}
} // package
