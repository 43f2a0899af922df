/*
 * Implements a closure that binds its arguments to z146341 through MUtils.mmpat and then returns
 * the result of calling the z146353 variable with no arguments. matchFirstCase accepts any term
 * without inspecting it, so that call is the result whatever the arguments. A default branch
 * returning Compound.nil comes next, and Globals.FALSE is returned only if both matchers yield the
 * empty stream.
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
    public class java_text_LineBreakData : ClosureAtom
    {
        public java_text_LineBreakData(Environment env) : base(env)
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
            Sexp ccons = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // The first matcher adds no bindings, so adjoining its frame leaves every lookup
            // unchanged.
            if ((result = matchFirstCase(ccons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // z146353 is applied to an empty argument list, so the incoming arguments do not
                // reach it.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Compound.nil, null, globals);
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
        /// Accepts any term by returning the given frame without any test.
        /// </summary>
        public Flowable matchFirstCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
