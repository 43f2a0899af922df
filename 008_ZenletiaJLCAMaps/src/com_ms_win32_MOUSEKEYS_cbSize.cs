/*
 * Defines a closure that accepts its argument only when the head of the value bound to z118155 is
 * a compound with functor m18176 and exactly two arguments. A match binds those arguments to
 * m18172 and z118173 in the frame passed in, adjoins that frame to the environment and runs the
 * body. The body makes an effect call and then applies m18162 to the result of m18178 on the first
 * argument, followed by the constant m1960. Any other head goes to a second matcher that sets no
 * condition and returns Compound.nil. Globals.FALSE is returned only when both matchers yield the
 * empty stream.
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
    public class com_ms_win32_MOUSEKEYS_cbSize : ClosureAtom
    {
        public com_ms_win32_MOUSEKEYS_cbSize(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z118877(env, globals);
        }
        
        public Flowable z118877(Environment env, Globals globals)
        {
            Sexp valp1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable flow = null;
            Frame frame = PairFrame.nil;
            // The empty stream is the matchers' failure signal; any other result carries the new
            // bindings as its head frame.
            if ((flow = z118879(valp1, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) flow.getHead());
                return m18880(env, globals);
            }
            else if ((flow = z118881(valp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) flow.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the given frame unchanged, so it accepts any expression without adding bindings.
        /// </summary>
        public Flowable z118881(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable m18880(Environment env, Globals globals)
        {
            // Same effect call as the other closures of this kind: m18160 on the value of m18870,
            // with all solutions forced and the result dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18870).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m1960.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable z118879(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only the argument list (the cdr) is passed on, because the functor has already been
            // checked.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m18878(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m18878(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Example: for a head with functor m18176 and arguments (a b), m18172 is bound to a
            // and z118173 to b. With one or three arguments Length() is not 2, so the empty stream
            // is returned.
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
