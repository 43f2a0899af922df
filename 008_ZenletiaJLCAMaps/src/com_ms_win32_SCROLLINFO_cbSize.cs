/*
 * Maps one call's arguments onto an environment via MUtils.mmpat, then dispatches on the
 * expression bound to xxxx.m8. A two-operand expression whose functor passes the check against
 * xxxx.m30 has its operands bound, and z14329 computes the answer from the first one. Any other
 * expression falls to a clause that returns Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_SCROLLINFO_cbSize : ClosureAtom
    {
        public com_ms_win32_SCROLLINFO_cbSize(Environment env): base(env)
    {
    }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        {
        var res = MUtils.mmpat(
xxxx.m8, args, env);
        return m4326(res, globals);
    }
    }

        public Flowable m4326(Environment env, Globals globals)
    {
        {
            Sexp cexp = env.lookupVariable(
xxxx.m8).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // The first clause wins when its result is not the empty stream; its head is the frame
            // whose bindings z14329 reads through env.
            if(
object.ReferenceEquals((result = m4328(cexp, cframe, env, globals)), KStream.theEmptyStream) == false)
            {
                env = env.adjoin((Frame)result.getHead());
                {
                    return z14329(env, globals);
                }
                ;
            }
            else if(
(result = m4330(cexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                {
                    return Compound.nil;
                }
                ;
            }
;
        }
        return Globals.FALSE;
    }

        /// <summary>
        /// Fallback matcher: it returns the given PairFrame.nil untouched, so it accepts every
        /// expression without adding bindings.
        /// </summary>
        public Flowable m4330(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable z14329(Environment env, Globals globals)
    {
        {
            // This call is evaluated and fully forced for its effect alone; nothing from it
            // reaches the return value.
            env.lookupVariable(
xxxx.z113).apply(env.lookupVariable(
xxxx.z14319).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        }
        ;
        // The value returned is xxxx.m16 applied to xxxx.m32 of the operand bound to xxxx.m26,
        // together with the constant xxxxx.m1960.
        return env.lookupVariable(
xxxx.m16).apply(env.lookupVariable(
xxxx.m32).apply(env.lookupVariable(
xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m1960).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

        public Flowable m4328(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        {
            // When the functor check yields null, the clause reports failure with the empty
            // stream; otherwise its operand list (cdr) is matched.
            if(
(exp = WfeHelper.wfeFunctorCheckExpression(exp,
xxxx.m30)) != null)
            {
                return z14327(((Compound)exp).cdr, cframe, env, globals);
            }
;
        }
        return KStream.theEmptyStream;
    }

        public Flowable z14327(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        {
            // The clause succeeds only for exactly two operands. With operands (x y), it binds
            // xxxx.m26 to x and xxxx.z127 to y and returns that frame.
            if(
exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(
xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
;
        }
    }
    }
}
