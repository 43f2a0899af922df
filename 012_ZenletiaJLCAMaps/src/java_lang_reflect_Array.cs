/*
 * Implements a closure atom that binds its argument list under xxxx.m38166 and tests the head of
 * that value against two matchers, in order. When the first matcher succeeds, the closure in
 * variable m38178 is called and its result is returned. When the second succeeds, the result is
 * Compound.nil. Otherwise it is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class java_lang_reflect_Array : ClosureAtom
    {
        public java_lang_reflect_Array(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38166, args, this.env);
            return m38176(env, globals);
        }

        public Flowable m38176(Environment env, Globals globals)
        {
            Sexp m38166 = ((Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38166)).getHead();
            Flowable m38167 = null;
            Frame cFrame = PairFrame.nil;
            
            if ((m38167 = z138177(m38166, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) m38167.getHead());
                // The single argument xxxxx.z128987 is joined by cross with Compound.consFunc onto
                // Compound.nil to form the argument list. The matcher's bindings are adjoined
                // first but are not passed to the call.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38178)
                    .apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxxx.z128987).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((m38167 = z138179(m38166, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) m38167.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Like z138177, this returns the frame it receives unchanged. The success test in m38176
        /// is therefore decided by that frame rather than by the expression.
        /// </summary>
        public Flowable z138179(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z138177(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
