/*
 * Implements a closure that looks at its first argument and, if it is an xxxx.m18176 compound with
 * exactly two elements after the functor, captures them and runs three calls through functions
 * looked up in the environment. apply binds the arguments and z123295 chooses a branch. z123297
 * and m23296 build a binding frame or return KStream.theEmptyStream, and m23298 runs only after
 * that frame is adjoined to the environment.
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

    // classID:com_ms_win32_oleacc_ROLE_SYSTEM_CELL
    public class com_ms_win32_oleacc_ROLE_SYSTEM_CELL : ClosureAtom
    {
        public com_ms_win32_oleacc_ROLE_SYSTEM_CELL(Environment env) : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat matches args against xxxx.z118155 on top of the captured this.env, giving
        /// the environment that every later step reads from.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env;
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return this.z123295((Environment)env, globals);
        }
        public Flowable z123295(Environment env, Globals globals)
        {
            // getHead keeps only the first item bound under xxxx.z118155, so the matchers below
            // never see any later arguments.
            Sexp classidSym = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable objptr;
            Frame cframe = PairFrame.nil;
            if ((objptr = z123297(classidSym, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)objptr.getHead());
                return m23298(env, globals);
            }
            // Reached when the first branch yields the empty stream, e.g. for (m18176 a) or
            // (m18176 a b c); m23300 returns the frame it is given, so this branch adds no
            // bindings and returns Compound.nil.
            if ((objptr = m23300(classidSym, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)objptr.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable m23300(Sexp expr,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            return (Flowable)cframe;
        }
        public Flowable m23298(Environment env, Globals globals)
        {
            // The m18160 and m21538 calls are forced with forceAllSolutions and their results
            // dropped, so they run in this order before the call whose value is returned.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(
            Compound.consFunc,
            Compound.nil), null, globals).forceAllSolutions();
            // xxxx.m18172 holds the first captured element bound by m23296, so m23298 is only
            // valid after that frame has been adjoined.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(
            Compound.consFunc,
            Compound.nil), null, globals).forceAllSolutions();
            // Builds the returned value: xxxx.m18164 is applied to nil, its result goes to
            // xxxx.z118163, and that value together with the constant xxxxx.z123299 forms the
            // two-item argument of xxxx.m18162.
            return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(
            Compound.consFunc,
            Compound.nil), null, globals).cross(
            Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123299).cross(
            Compound.consFunc,
            Compound.nil)), null, globals);
        }

        public Flowable z123297(Sexp exp,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            // A null result means the functor did not match; otherwise the result is treated as a
            // Compound whose cdr holds the elements after the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return
                m23296(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m23296(Compound exp,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            // For (m18176 a b) the cdr (a b) has length 2, so a is bound to xxxx.m18172 and b to
            // xxxx.z118173; any other length gives the empty stream.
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
//END com_ms_win32_oleacc_ROLE_SYSTEM_CELL
