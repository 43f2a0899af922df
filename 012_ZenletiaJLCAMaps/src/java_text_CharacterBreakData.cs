/*
 * Exposes a callable closure that stores its call arguments under z146341 and tries two match
 * steps on the head of that value. The first step whose result is not KStream.theEmptyStream wins.
 * A match by matchFirst looks up z146353 and calls it with no arguments. A match by matchFallback
 * returns the empty list. If neither matches, the result is Globals.FALSE. Neither match step
 * looks at the argument; each returns the frame it was given.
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
	public class java_text_CharacterBreakData : ClosureAtom
	{

        public java_text_CharacterBreakData(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            // The environment returned by MUtils.mmpat must hold z146341, because evaluate reads
            // the arguments back through that name.
            callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
            return evaluate(callEnv, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the head of the stored value is considered by the matchers below.
            Sexp expsArgJi = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable cont = null;
            Frame cframe = PairFrame.nil;

            if ((cont = matchFirst(expsArgJi, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cont.getHead());
                // The value found under z146353 is invoked with an empty argument list and a null
                // expression, and whatever it returns becomes this call's result.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Compound.nil, null, globals);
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
        /// Returns its input frame unchanged with no bindings, so any expression is accepted by
        /// this step.
        /// </summary>
        public Flowable matchFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
	}
}
