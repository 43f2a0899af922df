/*
 * Exposes a callable closure that stores its call arguments under z146341 and then tries two match
 * steps on the head of that value. The first step that does not return KStream.theEmptyStream
 * decides the result. A match by matchFirst returns whatever is bound to z146345. A match by
 * matchFallback returns the empty list. If neither matches, the result is Globals.FALSE. Neither
 * step examines the argument; each returns the frame it was given.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq;

namespace Zenletia.JLCA.Maps
{
    public class java_text_BreakIterator : ClosureAtom
    {
        public java_text_BreakIterator (Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            // MUtils.mmpat combines the argument list with the captured environment under the name
            // z146341, and evaluate reads that name back from the environment returned here.
            callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
            return evaluate(callEnv, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the head of the stored value is matched; anything after it is never inspected.
            Sexp expsArgJi = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable cont = null;
            Frame cframe = PairFrame.nil;

            // matchFirst hands back PairFrame.nil unchanged, so this branch depends only on how
            // that frame compares with the empty stream.
            if ((cont = matchFirst(expsArgJi, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cont.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146345);
            }
            else if ((cont = matchFallback(expsArgJi, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cont.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Accepts any expression and adds no bindings, so the later lookup of z146345 gets no
        /// names from the argument.
        /// </summary>
        public Flowable matchFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
