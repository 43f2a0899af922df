/*
 * Binds the call arguments to the pattern under xxxx.m8, then tests the head of that value against
 * two clauses in order, keeping the first that matches. m642 and z1641 accept only a term passing
 * the xxxx.m30 check with two arguments, binding them to xxxx.m26 and xxxx.z127. m640 then runs
 * z1643 in the extended environment. The catch-all z1645 yields Compound.nil instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_OUTLINETEXTMETRIC_otmLineGap : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmLineGap(Environment env) : base(env) { }
        public override Flowable apply(
            Compound args,
            Flowable exp,
            Globals globals)
        {
            Environment env = null;
            // m640 looks up xxxx.m8 in this environment, so the match must be made here first; the
            // captured environment stays underneath it.
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return m640(env, globals);
        }
        public Flowable m640(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(
                xxxx.m8).getHead();
            Flowable cut_ = null;
            Frame cframe = PairFrame.nil;
            cut_ = m642(head, cframe, env, globals);
            // Failure is signalled by the single empty-stream instance, checked by reference. Once
            // this clause matches, the second clause is skipped.
            if(!ReferenceEquals(cut_, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) cut_.getHead());
                return z1643(env, globals);
            }
            cut_ = z1645(head, PairFrame.nil, env, globals);
            if(!ReferenceEquals(cut_, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) cut_.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable z1645(
            Sexp expr,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // No test is made, so any head is accepted, and the frame passed in is returned as is.
            return cframe;
        }
        public Flowable z1643(
            Environment env,
            Globals globals)
        {
            // Every solution of this call is forced and then dropped, so it is run for its
            // effects, strictly before the result below is computed.
            env.lookupVariable(
                xxxx.z113).apply(
                    env.lookupVariable(
                        xxxx.z1523).cross(
                            Compound.consFunc,
                            Compound.nil),
                    null,
                    globals).forceAllSolutions();
            // The result combines the output of xxxx.m32 on the first bound argument with the
            // constant xxxxx.m644 and passes both to the value under xxxx.m16.
            return env.lookupVariable(
                xxxx.m16).apply(
                    env.lookupVariable(
                        xxxx.m32).apply(
                            env.lookupVariable(
                                xxxx.m26).cross(
                                    Compound.consFunc,
                                    Compound.nil),
                            null,
                            globals).cross(
                                Compound.consFunc,
                                xxxxx.m644 . cross(
                                    Compound.consFunc,
                                    Compound.nil)),
                    null,
                    globals);
        }
        public Flowable m642(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // When the xxxx.m30 check fails it yields null. A non-null result is treated as a
            // Compound whose cdr lists the arguments.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
            {
                return z1641(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable z1641(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // With cdr (a b) the length is 2, so xxxx.m26 gets a and xxxx.z127 gets b. With one or
            // three arguments this returns the empty stream instead.
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(
                    xxxx.m26,
                    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    xxxx.z127,
                    exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
