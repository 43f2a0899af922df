/*
 * Implements a callable closure that tests whether its argument is a compound with functor m5258
 * and two arguments, and on a match derives a result through closures bound in the environment.
 * apply matches the arguments into an environment, and z16985 tries the two-argument clause before
 * a fallback. z16987 and m6986 fill the binding frame, and m6988 builds the result. The shape
 * matches the two JOYCAPS period classes, with the constant z16989 as the only difference.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_JOYCAPS_wPid : ClosureAtom
    {
        public com_ms_win32_JOYCAPS_wPid(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_ = null;
            env_ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return z16985(env_, globals);
        }

        public Flowable z16985(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable test = null;
            Frame rho = PairFrame.nil;
            // A clause fails by returning KStream.theEmptyStream. The fallback m6990 hands back
            // its frame, so it fails only when that frame is the empty stream. The outcome is then
            // Compound.nil on success, else Globals.FALSE.
            if ((test = z16987(exp, rho, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)test.getHead());
                return m6988(env, globals);
            }
            else
            {
                if ((test = m6990(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)test.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }

        public Flowable m6990(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m6988(Environment env, Globals globals)
        {
            // Calls z15229 with the z16859 value and forces all of its solutions first, for their
            // effects only; the returned value is not kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Yields z15231 applied to two items: m5260 applied to the z15255 binding, then the
            // constant z16989.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16989.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z16987(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from checking functor m5258 fails the clause; on success the cdr of
            // the returned compound is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
            {
                return m6986(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m6986(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are needed. With (a b), cframe gains z15255 bound to a and
            // z15241 bound to b, while other lengths return the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
