/*
 * Implements a closure that binds its arguments to z146341 through MUtils.mmpat and then returns
 * the value of the z146345 variable itself, without applying it. matchFirstCase performs no test
 * on the term, so the first branch is taken for any input. The default branch, which returns
 * Compound.nil, follows only if that branch yields the empty stream.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class java_text_Format : ClosureAtom
    {
        public java_text_Format(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newenv = null;
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
            return evaluateCases(newenv, globals);
        }

        public Flowable evaluateCases(Environment env, Globals globals)
        {
            // Only the head of the argument binding is passed to the matchers.
            Sexp ccons = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = matchFirstCase(ccons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // The looked-up value is returned as it stands; unlike the other branches, it is
                // not called.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146345);
            }
            else if ((result = matchDefaultCase(ccons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchDefaultCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Returns the frame it was given with no bindings added, so it accepts any term.
        /// </summary>
        public Flowable matchFirstCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
