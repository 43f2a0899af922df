/*
 * Implements a closure that rewrites one kind of call expression by trying three pattern clauses
 * in order and returning the result of the first that matches. apply binds the incoming arguments
 * to z158819 through MUtils.mmpat, and EvaluateClauses takes the head of that binding as the
 * expression to match. Each matcher returns either a Frame of bindings or KStream.theEmptyStream.
 * A successful frame is adjoined to the environment so that the builder can read the bound values
 * with lookupVariable. The first clause matches in two stages joined by flatmap, so call must
 * route label 0 back to BindSizeArgument.
 */
namespace Zenletia.JLCA.Maps {

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

/// <summary>
/// The env passed to the constructor goes to ClosureAtom, and apply reads it back as the
/// environment that mmpat extends.
/// </summary>
public class java_util_Vector_setSize: ClosureAtom
{    public java_util_Vector_setSize(Environment env): base(env)
    {}    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment newEnv = (Environment)null;
        // newEnv is replaced entirely by the environment mmpat returns, and EvaluateClauses reads
        // z158819 back out of it.
        newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
        return EvaluateClauses(newEnv, globals);
    }
    public Flowable EvaluateClauses(Environment env, Globals globals) {
        // Only the head of the value bound to z158819 is matched, and each clause starts from the
        // empty frame PairFrame.nil.
        Sexp tenv0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
        Flowable match;
        Frame cframe = PairFrame.nil;
        // A clause counts as matched when its stream is not theEmptyStream, and only its first
        // frame (getHead) is used.
        if ((match = MatchSetSizeCall(tenv0, cframe, env, globals)) != KStream.theEmptyStream) {
            // Adjoining the frame makes the z158831, m58832 and m58836 bindings visible to
            // BuildSetSize through lookupVariable.
            env = env.adjoin((Frame)match.getHead());
            return BuildSetSize(env, globals);
        }
        else if ((match = MatchErrorCall(tenv0, cframe, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)match.getHead());
            // This clause matches z158847 with exactly one argument, bound to m58836, and
            // evaluates m58848 with no arguments.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848)
            .apply(Compound.nil,
            (Flowable)null, globals);
        }
        else if ((match = MatchAny(tenv0, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            // This is reached when neither earlier clause matched, and the result is the empty
            // list.
            env = env.adjoin((Frame)match.getHead());
            return Compound.nil;
        }
        else
            return Globals.FALSE;
    }
    /// <summary>
    /// Ignores expr and hands back cframe unchanged, which makes it the catch-all clause.
    /// </summary>
    public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable MatchErrorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // wfeFunctorCheckExpression returns null unless exp has functor z158847; on success, the
        // cdr of the returned compound holds the arguments.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
            return BindErrorArgument(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable BindErrorArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Exactly one argument is required: with argument list (x), m58836 is bound to x, while ()
        // or (x y) yields the empty stream.
        if (exp != Compound.nil && exp.cdr == Compound.nil) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable)exp.car));
            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Runs two evaluations in sequence: all solutions of the first are forced and then discarded,
    /// and the result of the second is returned.
    /// </summary>
    public Flowable BuildSetSize(Environment env, Globals globals) {
        // m59588 is applied to a one-element list holding the value of m60682, and
        // forceAllSolutions makes it run before the result expression is built.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply(env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m60682).cross(Compound.consFunc, Compound.nil),
        (Flowable)null, globals).forceAllSolutions();
        // Builds m58888 over two arguments: z158889 applied to [z158823 applied to [z159585()],
        // the constant z160683], and m58890 applied to [m58844 of the z158831 binding, m58844 of
        // the m58836 binding]. Each argument list is formed with cross and Compound.consFunc,
        // ending in Compound.nil.
        return env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888)
        .apply(env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)
        .apply(env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823)
        .apply(env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159585).
        apply(Compound.nil,
        (Flowable)null, globals).cross(Compound.consFunc, Compound.nil),
        (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z160683).
        cross(Compound.consFunc, Compound.nil)),
        (Flowable)null, globals).cross(Compound.consFunc, env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890).
        apply(env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)
        .apply(env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross(Compound.consFunc, Compound.nil),
        (Flowable)null, globals).cross(Compound.consFunc, env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)
        .apply(env.
        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc, Compound.nil),
        (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)),
        (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)),
        (Flowable)null, globals);
    }
    public Flowable MatchSetSizeCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The first clause needs functor z158839, and its argument list goes on to
        // MatchSetSizeArgs.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)
            return MatchSetSizeArgs(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable MatchSetSizeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        // For arguments ((z158835 a b) n), the receiver (z158835 a b) is matched first and yields
        // {z158831=a, m58832=b}, and the rest (n) is then bound to m58836.
        if (exp != Compound.nil) {
            Flowable match = MatchReceiver(exp.car, cframe, env, globals);
            // The slot order here must match the casts in call: remaining arguments, then
            // environment, then globals.
            object[] state = new object[3];
            state[0] = exp.cdr;
            state[1] = env;
            state[2] = globals;
            // flatmap passes each receiver frame to call with label 0, which continues the match
            // with BindSizeArgument on the remaining arguments.
            return match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
        }
        else
            return KStream.theEmptyStream;
    }
    public Flowable BindSizeArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The remaining part must be exactly one expression, and it is bound to m58836, the same
        // name the error clause binds.
        if (exp != Compound.nil && exp.cdr == Compound.nil) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable)exp.car));
            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }
    public Flowable MatchReceiver(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Only a compound with functor z158835 qualifies as the receiver, and anything else makes
        // the first clause fail.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
            return BindReceiver(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable BindReceiver(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The receiver must carry exactly two elements, bound in order to z158831 and m58832.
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
    /// <summary>
    /// This is the continuation entry for flatmap, where arg is a frame produced by MatchReceiver.
    /// Label 0 is the only label handled, and any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable val = null;
        switch (label) {
        case 0: 
            val = BindSizeArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        return val;
    }
}
}
