/*
 * Provides a callable closure that matches its argument against a compound with functor m5258 and
 * exactly two arguments, then builds a result from closures looked up in the environment. apply
 * binds the arguments into an environment, and z16975 picks the matching clause or the fallback.
 * z16977 and m6976 collect the bindings into a frame, and m6978 computes the result from them. The
 * flow is the same as in the wPeriodMax and wPid classes; only the constant z16979 differs.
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
    public class com_ms_win32_JOYCAPS_wPeriodMin : ClosureAtom
    {
        public com_ms_win32_JOYCAPS_wPeriodMin(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_ = null;
            env_ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return z16975(env_, globals);
        }

        public Flowable z16975(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable test = null;
            Frame rho = PairFrame.nil;
            // Each clause signals failure with KStream.theEmptyStream. The fallback m6980 just
            // returns the frame it gets, so it succeeds unless that frame is the empty stream. It
            // then yields Compound.nil, and otherwise Globals.FALSE.
            if ((test = z16977(exp, rho, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)test.getHead());
                return m6978(env, globals);
            }
            else
            {
                if ((test = m6980(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)test.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }

        public Flowable m6980(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m6978(Environment env, Globals globals)
        {
            // Runs z15229 on the z16859 value and forces all solutions for their effects before
            // the result is built; what it returns is ignored.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z15231 applied to a list of m5260 applied to the z15255 binding,
            // followed by the constant z16979.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16979.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z16977(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When the m5258 functor check returns null the clause fails; otherwise the arguments
            // are the cdr of the compound it returns.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
            {
                return m6976(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m6976(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only two arguments match. For (a b), a is bound to z15255 and b to z15241, and a
            // list of any other length fails with the empty stream.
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
