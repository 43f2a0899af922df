/*
 * Dispatches on the head of the argument bound to xxxx.m8. If it is a compound with functor
 * xxxx.m24 and exactly two arguments, those are bound to xxxx.m20 and xxxx.z121, and m4778
 * produces the result. Otherwise a catch-all clause that keeps its frame unchanged yields
 * Compound.nil, and FALSE is returned only when that clause also comes back as the empty stream.
 * Matching is split into a functor check (z14777) and an argument binder (m4776), each returning
 * either a frame or KStream.theEmptyStream, so the caller tests a single sentinel.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_fx_Region_XOR : ClosureAtom
    {

        public com_ms_fx_Region_XOR(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return z14775(newEnv, globals);
        }

        public Flowable z14775(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp __tmp21 = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp22 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __tmp23 = PairFrame.nil;
            // Each clause starts from an empty PairFrame.nil, so bindings from a failed clause
            // never leak into the next one. The winning frame's head is adjoined to env before the
            // body runs.
            if ((__tmp22 = z14777(__tmp21, __tmp23, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmp22.getHead()));


                return m4778(env, globals);
            }
            else if ((__tmp22 = m4780(__tmp21, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__tmp22.getHead()));


                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }


            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4780(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Runs two calls in sequence, with every name looked up in env. The first applies
        /// xxxx.z11865 to a one-element argument list holding the value of xxxx.m4326 and forces
        /// every solution, discarding the result, so its effects happen before the returned
        /// expression is built. The second is built from the inside out: m1870 is called with no
        /// arguments and its result is passed alone to z11823. That result and the constant
        /// xxxxx.z14779 are passed to z11869. Finally, that result and m1872 applied to a list
        /// containing Compound.nil are both handed to m1868, whose result is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4778(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11865).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m4326).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();


            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1870).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z14779).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);


        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14777(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp __tmp30 = exp;
            // wfeFunctorCheckExpression gives null when exp does not carry the functor xxxx.m24.
            // Otherwise its result is cast to Compound, and only the cdr (the arguments after the
            // functor) is passed on.
            if ((__tmp30 = WfeHelper.wfeFunctorCheckExpression(__tmp30, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
                return m4776(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)__tmp30).cdr, cframe, env, globals);

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4776(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Arity is checked first: for (F a b) the frame gains m20 = a and then z121 = b, while
            // (F a) or (F a b c) returns the empty stream and binds nothing. Each element is cast
            // to Flowable, which throws InvalidCastException if an element is not one.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the result stream; z14775 reads it back with
                // getHead and casts it to Frame.
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
