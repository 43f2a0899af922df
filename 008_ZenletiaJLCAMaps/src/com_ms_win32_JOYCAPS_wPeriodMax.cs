/*
 * Works as a callable closure. It checks whether its argument is a compound with the functor m5258
 * and exactly two arguments, and if so builds a result from closures found in the environment.
 * apply binds the incoming arguments, and z16965 tries the matching clause and then a fallback.
 * z16967 and m6966 build the binding frame, and m6968 computes the result under that frame.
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
    public class com_ms_win32_JOYCAPS_wPeriodMax : ClosureAtom
    {
        public com_ms_win32_JOYCAPS_wPeriodMax(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_ = null;
            env_ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return z16965(env_, globals);
        }

        public Flowable z16965(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable test = null;
            Frame rho = PairFrame.nil;
            // Clauses are tried in order, and a clause fails by returning KStream.theEmptyStream.
            // The fallback m6970 returns its frame unchanged, so it fails only if that frame is
            // the empty stream. It gives Compound.nil on success and Globals.FALSE otherwise.
            if ((test = z16967(exp, rho, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)test.getHead());
                return m6968(env, globals);
            }
            else
            {
                if ((test = m6970(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)test.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }

        public Flowable m6970(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m6968(Environment env, Globals globals)
        {
            // Applies z15229 to the value of z16859 and forces every solution, so its effects
            // finish before the result is built; the value itself is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z15231 applied to a two-item list: first m5260 applied to the z15255
            // binding, then the constant z16969.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16969.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z16967(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the m5258 functor check makes this clause fail; otherwise the cdr of the
            // checked compound holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
            {
                return m6966(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m6966(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For arguments (a b), z15255 is bound to a and z15241 to b in cframe. Any other
            // count, such as one or three, yields the empty stream.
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
