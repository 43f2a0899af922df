/*
 * Implements a closure that rewrites a one-argument call by trying three pattern clauses in order,
 * with the same structure as the setSize closure but a single-stage first match. apply binds the
 * arguments to z158819, and EvaluateClauses matches the head of that value. The first clause whose
 * matcher returns a frame other than KStream.theEmptyStream has that frame adjoined to the
 * environment before its result is built.
 */
namespace Zenletia.JLCA.Maps {

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

public class java_util_Vector_size: ClosureAtom
{    public java_util_Vector_size(Environment env): base(env)
    {}    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment newEnv = (Environment)null;
        newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
        return EvaluateClauses(newEnv, globals);
    }
    public Flowable EvaluateClauses(Environment env, Globals globals) {
        // Matching starts from the empty frame PairFrame.nil and uses only the head of the value
        // bound to z158819.
        Sexp tenv0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
        Flowable match;
        Frame cframe = PairFrame.nil;
        if ((match = MatchSizeCall(tenv0, cframe, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)match.getHead());
            // The result is z158889 applied to [m58844 applied to [the z158831 binding], the
            // constant m1414]. For the call (z158839 (z158835 a b)), the first list element is
            // m58844 applied to [a].
            return env.
            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)
            .apply(env.
            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)
            .apply(env.
            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross(Compound.consFunc, Compound.nil),
            (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m1414).
            cross(Compound.consFunc, Compound.nil)),
            (Flowable)null, globals);
        }
        else if ((match = MatchErrorCall(tenv0, cframe, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)match.getHead());
            // The error form here takes no arguments, unlike the one-argument form in setSize, and
            // it evaluates m58848 with no arguments.
            return env.
            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848)
            .apply(Compound.nil,
            (Flowable)null, globals);
        }
        else if ((match = MatchAny(tenv0, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)match.getHead());
            // This fallback applies when both earlier clauses fail, and it returns the empty list.
            return Compound.nil;
        }
        else
            return Globals.FALSE;
    }
    /// <summary>
    /// Returns cframe untouched without looking at expr, so it accepts any head.
    /// </summary>
    public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable MatchErrorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
            return MatchNoArgs(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable MatchNoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The call (z158847) matches with no new bindings, and any argument makes it fail.
        if (exp == Compound.nil)
            return cframe;
        else
            return KStream.theEmptyStream;
    }
    public Flowable MatchSizeCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)
            return MatchSizeArgs(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable MatchSizeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Exactly one argument is accepted, and it must itself be a receiver. No size argument
        // follows it, so this clause needs no flatmap continuation.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchReceiver(exp.car, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable MatchReceiver(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
            return BindReceiver(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable BindReceiver(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The receiver needs two elements, the first bound to z158831 and the second to m58832;
        // one or three elements return the empty stream.
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }
}
}
