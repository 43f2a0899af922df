/*
 * Matches the call arguments against the pattern under xxxx.m8 and chooses between two committed
 * clauses based on the head of the bound value. m622 and z1621 match a head that passes the
 * xxxx.m30 check and has two arguments, binding them to xxxx.m26 and xxxx.z127. m620 then returns
 * z1623's result. Any other head goes to z1625, and m620 returns Compound.nil.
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
    public class com_ms_win32_OUTLINETEXTMETRIC_otmfsType : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmfsType(Environment env) : base(env) { }
        public override Flowable apply(
            Compound args,
            Flowable exp,
            Globals globals)
        {
            Environment env = null;
            // The match extends the captured environment, and m620 depends on finding xxxx.m8
            // bound in the result.
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return m620(env, globals);
        }
        public Flowable m620(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(
                xxxx.m8).getHead();
            Flowable cut_ = null;
            Frame cframe = PairFrame.nil;
            cut_ = m622(head, cframe, env, globals);
            // The shared empty stream, compared by reference, marks a failed match. A successful
            // first clause returns at once without trying the fallback.
            if(!ReferenceEquals(cut_, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) cut_.getHead());
                return z1623(env, globals);
            }
            cut_ = z1625(head, PairFrame.nil, env, globals);
            if(!ReferenceEquals(cut_, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) cut_.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable z1625(
            Sexp expr,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // This clause is unconditional: the frame it receives is returned unchanged.
            return cframe;
        }
        public Flowable z1623(
            Environment env,
            Globals globals)
        {
            // All solutions of this call are forced and thrown away, so its effects take place
            // before the returned value is built.
            env.lookupVariable(
                xxxx.z113).apply(
                    env.lookupVariable(
                        xxxx.z1523).cross(
                            Compound.consFunc,
                            Compound.nil),
                    null,
                    globals).forceAllSolutions();
            // Returns the value under xxxx.m16 applied to the result of xxxx.m32 on the first
            // bound argument, combined with the constant xxxxx.m624.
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
                                xxxxx.m624 . cross(
                                    Compound.consFunc,
                                    Compound.nil)),
                    null,
                    globals);
        }
        public Flowable m622(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // A null from the check means the head does not fit xxxx.m30. Otherwise it is cast to
            // Compound and its cdr holds the arguments.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
            {
                return z1621(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable z1621(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // For a head like (f a b), the cdr (a b) has length 2, giving xxxx.m26 = a and
            // xxxx.z127 = b. Any other argument count yields the empty stream and sends m620 to
            // the fallback.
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
