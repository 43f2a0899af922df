/*
 * Rewrites one matched expression form into a replacement expression, or answers nil or FALSE when
 * the form does not match. apply binds the incoming arguments to z118155, and evaluateBody takes
 * the head of that value. The main match expects a call whose functor is m18188, whose first
 * argument is an m18176 call with exactly two arguments, followed by exactly one more argument.
 * Matchers pass frames through streams: matchRevokeArguments flatmaps each frame from
 * matchInvocation back through call with label 0 into matchRemainingArgument. buildReplacement
 * then reads the bindings that the matchers added.
 */
namespace Zenletia.JLCA.Maps
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
public class com_ms_win32_Ole32_CoRevokeClassObject : ClosureAtom
{
    public com_ms_win32_Ole32_CoRevokeClassObject(Environment env) : base(env)
    {
    }
    /// <summary>
    /// mmpat matches args against the z118155 pattern in the closure's environment, and the body
    /// runs in the environment it returns.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment matchedEnv;
        matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
        return evaluateBody(matchedEnv, globals);
    }
    public Flowable evaluateBody(Environment env, Globals globals)
    {
        Sexp head;
        Flowable frames;
        head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
        // The rewrite match is tried before the fallback. Only the first frame of a matching
        // stream is adjoined, so any further matching frames are ignored.
        if ((object)(frames = matchRevokeCall(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)frames.getHead());
            return buildReplacement(env, globals);
        }
        else if ((object)(frames = matchDefault(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)frames.getHead());
            return Compound.nil;
        }
        // FALSE is returned only when both comparisons find the empty stream.
        return Globals.FALSE;
    }
    /// <summary>
    /// Returns the given frame unchanged without looking at the expression.
    /// </summary>
    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }
    public Flowable buildReplacement(Environment env, Globals globals)
    {
        // Both calls here are driven to completion with forceAllSolutions, and their results are
        // discarded. They run before the returned expression is built.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        // Builds nested applications: m18164 applied to nil feeds z118163, which is paired with
        // the constant m21870 for m18162. That result is paired with m18192 of m18178 of the
        // z121549 binding, and the whole list is passed to z118191.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21870.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    public Flowable matchRevokeCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A null result from the functor check means the head is not m18188, which gives an empty
        // stream.
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) return matchRevokeArguments(((Compound)exp).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;
    }
    public Flowable matchRevokeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // A call with no arguments cannot match.
        if ((object)exp != (object)Compound.nil)
        {
            Flowable invocationFrames;
            invocationFrames = matchInvocation(exp.car, cframe, env, globals);
            com_ms_win32_Ole32_CoRevokeClassObject self;
            self = this;
            int label = 0;
            object[] state = new object[]{exp.cdr, env, globals};
            // flatmap hands each frame from matchInvocation to call(label 0, state, frame). The
            // state order of rest, env and globals must agree with the casts in call.
            return invocationFrames.flatmap(new GenericInternalFunction(self, label, state));
        }
        return KStream.theEmptyStream;
    }
    public Flowable matchRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Exactly one argument must remain. For (F (G a b) c), the remainder is (c) and c is bound
        // to z121549, while () or (c d) fail.
        if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    public Flowable matchInvocation(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return matchInvocationArguments(((Compound)exp).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;
    }
    public Flowable matchInvocationArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // For (G a b), a is bound to m18172 and b to z118173. Any other argument count fails.
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Continuation entry point for the flatmap. A label other than 0 returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable returnval = null;
        switch(label)
        {
        case 0:
            returnval = matchRemainingArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        return returnval;
    }
}
}
