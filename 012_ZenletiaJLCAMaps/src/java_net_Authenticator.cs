/*
 * Maps a call by matching its argument against patterns in order and returning the first match's
 * result. apply binds the raw args under m67056 in a new environment, and m67058 reads the head of
 * that binding back and tries each pattern. A pattern succeeds when its matcher returns anything
 * other than KStream.theEmptyStream. Its frame is then adjoined to the environment before the
 * result is produced. Falling through every pattern yields Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Maps
{
    public class java_net_Authenticator : ClosureAtom
    {
        
        public java_net_Authenticator(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment frame = null;
		    // mmpat extends the closure's captured env with args under m67056, and m67058 finds
		    // the argument only by that exact name.
		    frame = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return m67058(frame, globals);
        }

        public Flowable m67058(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            Flowable sal = null;
            Frame cframe = PairFrame.nil;

            #region pat-1

            // z167059 hands back the frame it is given, here PairFrame.nil, so this branch is
            // taken whenever that frame compares unequal to the empty stream.
            if ((sal = z167059(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) sal.getHead());
                // The result is the value bound to m67060, looked up in the environment extended
                // by the match.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
            }
            else
            #endregion

            #region pat-2

            if ((sal = z167061(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) sal.getHead());
                return Compound.nil;
            }
            else
            #endregion

                return Globals.FALSE;
        }

        public Flowable z167061(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        public Flowable z167059(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

    }
}
