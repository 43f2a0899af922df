/*
 * Implements a closure atom that binds its argument list to a pattern variable and then tries two
 * matchers, in order, on the bound expression. The first matcher whose result is not
 * KStream.theEmptyStream picks the branch. The first branch returns the value of variable m38170.
 * The second returns Compound.nil. If neither matches, the result is Globals.FALSE.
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
    public class java_lang_reflect_AccessibleObject : ClosureAtom
    {
        public java_lang_reflect_AccessibleObject(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // MUtils.mmpat binds args under xxxx.m38166 in an environment built from the captured
            // this.env, and m38168 reads that binding back.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38166, args, this.env);
            return m38168(env, globals);
        }

        public Flowable m38168(Environment env, Globals globals)
        {
            // The head of the bound value is the expression that each matcher receives.
            Sexp m38166 = ((Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38166)).getHead();
            Flowable m38167 = null;
            Frame cFrame = PairFrame.nil;
            
            if ((m38167 = z138169(m38166, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                // The head of the matcher's result is cast to Frame and adjoined, so the lookup
                // below sees that frame's bindings.
                env = env.adjoin((Frame) m38167.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38170);
            }
            else if ((m38167 = z138171(m38166, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) m38167.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Both matchers return the frame they are given unchanged, so the branch depends only on
        /// how that frame compares with KStream.theEmptyStream.
        /// </summary>
        public Flowable z138171(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z138169(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
