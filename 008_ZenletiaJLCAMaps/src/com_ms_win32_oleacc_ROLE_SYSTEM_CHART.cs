/*
 * Implements a closure that checks whether its first argument is an xxxx.m18176 compound with
 * exactly two trailing elements and, if so, binds them and performs three calls through functions
 * found in the environment. apply binds the arguments and z123315 chooses the branch. z123317 and
 * m23316 produce a binding frame or KStream.theEmptyStream, and m23318 runs only after that frame
 * is adjoined to the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.JLCA.Maps;

using VARIANT=System.Object;


namespace Zenletia.JLCA.Maps
{

    // classID:com_ms_win32_oleacc_ROLE_SYSTEM_CHART
    public class com_ms_win32_oleacc_ROLE_SYSTEM_CHART : ClosureAtom
    {
        public com_ms_win32_oleacc_ROLE_SYSTEM_CHART(Environment env) : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat matches args against xxxx.z118155 on top of this.env; the resulting
        /// environment is what z123315 and its helpers read.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env;
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return this.z123315((Environment)env, globals);
        }
        public Flowable z123315(Environment env, Globals globals)
        {
            // getHead takes just the first item bound under xxxx.z118155, so later arguments play
            // no part in matching.
            Sexp classidSym = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable objptr;
            Frame cframe = PairFrame.nil;
            if ((objptr = z123317(classidSym, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)objptr.getHead());
                return m23318(env, globals);
            }
            // Used when the first branch returns the empty stream, e.g. for (m18176 a) or (m18176
            // a b c); m23320 returns its frame argument unchanged, so nothing is bound and
            // Compound.nil comes back.
            if ((objptr = m23320(classidSym, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)objptr.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable m23320(Sexp expr,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            return (Flowable)cframe;
        }
        public Flowable m23318(Environment env, Globals globals)
        {
            // This call and the m21538 call are forced with forceAllSolutions and their results
            // thrown away, so both run in order before the returned call.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(
            Compound.consFunc,
            Compound.nil), null, globals).forceAllSolutions();
            // xxxx.m18172 is the first element captured by m23316, so this lookup depends on
            // z123315 adjoining that frame first.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(
            Compound.consFunc,
            Compound.nil), null, globals).forceAllSolutions();
            // Result of the closure: xxxx.m18164 is applied to nil, its value goes to
            // xxxx.z118163, and that result with the constant xxxxx.z123319 forms the two-item
            // argument to xxxx.m18162.
            return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(
            Compound.consFunc,
            Compound.nil), null, globals).cross(
            Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123319).cross(
            Compound.consFunc,
            Compound.nil)), null, globals);
        }

        public Flowable z123317(Sexp exp,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            // A null result means the functor check failed; otherwise the result is treated as a
            // Compound whose cdr holds the elements following the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return
                m23316(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m23316(Compound exp,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            // For (m18176 a b) the cdr (a b) has length 2, binding a to xxxx.m18172 and b to
            // xxxx.z118173; any other length returns the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(
                new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,
                    (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(
                new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,
                    (Flowable)exp.car));
                exp = exp.cdr;
                return (Flowable)cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
//END com_ms_win32_oleacc_ROLE_SYSTEM_CHART
