/*
 * Matches the call arguments against the pattern under xxxx.m8 and examines the head of the bound
 * value in two committed clauses. m630 first tries m632 and z1631, which accept a term checked
 * against xxxx.m30 with exactly two arguments and bind them to xxxx.m26 and xxxx.z127. On success
 * it extends the environment and returns z1633's result. Otherwise the catch-all z1635 leads to
 * Compound.nil.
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
    public class com_ms_win32_OUTLINETEXTMETRIC_otmItalicAngle : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmItalicAngle(Environment env) : base(env) { }
        public override Flowable apply(
            Compound args,
            Flowable exp,
            Globals globals)
        {
            Environment env = null;
            // The new environment sits on top of the captured one, and m630 reads xxxx.m8 from it,
            // so this binding must happen before m630 runs.
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return m630(env, globals);
        }
        public Flowable m630(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(
                xxxx.m8).getHead();
            Flowable cut_ = null;
            Frame cframe = PairFrame.nil;
            cut_ = m632(head, cframe, env, globals);
            // A failed match is recognised by reference equality with the shared empty stream. A
            // match commits, so the fallback below is never tried.
            if(!ReferenceEquals(cut_, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) cut_.getHead());
                return z1633(env, globals);
            }
            cut_ = z1635(head, PairFrame.nil, env, globals);
            if(!ReferenceEquals(cut_, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) cut_.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable z1635(
            Sexp expr,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // Returns the frame unchanged, so this clause places no condition on the head.
            return cframe;
        }
        public Flowable z1633(
            Environment env,
            Globals globals)
        {
            // forceAllSolutions drains every result of this call and the results are then
            // discarded, so only its effects matter, and they happen before the return value is
            // built.
            env.lookupVariable(
                xxxx.z113).apply(
                    env.lookupVariable(
                        xxxx.z1523).cross(
                            Compound.consFunc,
                            Compound.nil),
                    null,
                    globals).forceAllSolutions();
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
                                xxxxx.m634 . cross(
                                    Compound.consFunc,
                                    Compound.nil)),
                    null,
                    globals);
        }
        public Flowable m632(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // A null result means the head failed the xxxx.m30 check. Otherwise the result is cast
            // to Compound and its cdr carries the arguments.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
            {
                return z1631(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable z1631(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // For a head like (f a b), the cdr (a b) has length 2, which binds xxxx.m26 to a and
            // xxxx.z127 to b. Any other count returns the empty stream, and m640's caller logic
            // falls back to the catch-all.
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
