/*
 * Defines a closure that accepts its argument only when the head of the value bound to z118155 is
 * a compound with functor m18176 holding exactly two arguments. Those arguments are bound to
 * m18172 and z118173, the frame is adjoined to the environment, and the body runs. The body makes
 * an effect call and then applies m18162 to the result of m18178 on the first argument, followed
 * by the constant m2446. Other heads reach an unconditional second matcher that returns
 * Compound.nil. Globals.FALSE comes back only when both matchers yield the empty stream.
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
    public class com_ms_win32_MOUSEKEYS_dwFlags : ClosureAtom
    {
        public com_ms_win32_MOUSEKEYS_dwFlags(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return m18886(env, globals);
        }
        
        public Flowable m18886(Environment env, Globals globals)
        {
            Sexp valp1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable flow = null;
            Frame frame = PairFrame.nil;
            if ((flow = m18888(valp1, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the head frame of the stream is used, so later solutions from the matcher
                // are dropped.
                env = env.adjoin((Frame) flow.getHead());
                return z118889(env, globals);
            }
            else if ((flow = m18890(valp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) flow.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Hands back the frame it was given, so any expression passes this matcher with no new
        /// bindings.
        /// </summary>
        public Flowable m18890(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable z118889(Environment env, Globals globals)
        {
            // Runs m18160 on a one-element list of the value of m18870 for its effects; forcing
            // all solutions makes them happen before the returned list is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18870).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m2446.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m18888(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // If the functor check fails, the empty stream makes the caller try the fallback
            // matcher.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return z118887(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z118887(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Example: arguments (x y) bind m18172 to x and z118173 to y. A list of any other
            // length, including an empty one, yields the empty stream and binds nothing.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
