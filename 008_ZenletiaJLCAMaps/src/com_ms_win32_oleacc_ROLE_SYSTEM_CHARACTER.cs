/*
 * Implements a closure that tests its first argument for the form xxxx.m18176 followed by exactly
 * two elements, binds those elements, and then runs three environment-supplied functions in a
 * fixed order. apply binds the arguments and z123305 picks a branch. z123307 and m23306 return
 * either a binding frame or KStream.theEmptyStream, and m23308 runs only once that frame has been
 * adjoined to the environment.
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

    // classID:com_ms_win32_oleacc_ROLE_SYSTEM_CHARACTER
    public class com_ms_win32_oleacc_ROLE_SYSTEM_CHARACTER : ClosureAtom
    {
        public com_ms_win32_oleacc_ROLE_SYSTEM_CHARACTER(Environment env) : base(env)
        {
        }

        /// <summary>
        /// The environment produced here by MUtils.mmpat, matching args against xxxx.z118155 over
        /// the captured this.env, is the one every later step reads.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env;
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return this.z123305((Environment)env, globals);
        }
        public Flowable z123305(Environment env, Globals globals)
        {
            // Only the head of the value bound under xxxx.z118155 is examined; any further
            // arguments are ignored by both matchers.
            Sexp classidSym = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable objptr;
            Frame cframe = PairFrame.nil;
            if ((objptr = z123307(classidSym, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)objptr.getHead());
                return m23308(env, globals);
            }
            // Taken when the two-element pattern fails, e.g. (m18176 a) or (m18176 a b c); m23310
            // hands back the frame it receives, so no bindings are added and Compound.nil is
            // returned.
            if ((objptr = m23310(classidSym, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)objptr.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable m23310(Sexp expr,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            return (Flowable)cframe;
        }
        public Flowable m23308(Environment env, Globals globals)
        {
            // Both this call and the m21538 call are run through forceAllSolutions with their
            // results discarded, so they complete in order before the final call.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(
            Compound.consFunc,
            Compound.nil), null, globals).forceAllSolutions();
            // Reads xxxx.m18172, the first captured element bound by m23306, which is why m23308
            // must follow the adjoin in z123305.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(
            Compound.consFunc,
            Compound.nil), null, globals).forceAllSolutions();
            // The returned value: xxxx.m18164 applied to nil feeds xxxx.z118163, and that result
            // plus the constant xxxxx.z123309 make up the two-item argument to xxxx.m18162.
            return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(
            Compound.consFunc,
            Compound.nil), null, globals).cross(
            Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123309).cross(
            Compound.consFunc,
            Compound.nil)), null, globals);
        }

        public Flowable z123307(Sexp exp,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            // A null result marks a functor mismatch; a non-null one is used as a Compound, and
            // its cdr holds the elements after the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return
                m23306(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m23306(Compound exp,
              Frame cframe,
              Environment env,
              Globals globals)
        {
            // Exactly two elements are required: for (m18176 a b) the cdr (a b) binds a to
            // xxxx.m18172 and b to xxxx.z118173, and any other length yields the empty stream.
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
//END com_ms_win32_oleacc_ROLE_SYSTEM_CHARACTER
