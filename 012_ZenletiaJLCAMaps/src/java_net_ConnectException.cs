/*
 * Matches the call's argument against two patterns in order, using the same scheme as the
 * BindException map but with a different constant. apply binds args under m67056, and m67092 reads
 * the head of that binding back. On the first match, the closure bound to m67068 is called with
 * xxxxx.m642 as its argument. The second pattern yields Compound.nil, and no match yields
 * Globals.FALSE.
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
    public class java_net_ConnectException : ClosureAtom
    {
        
        public java_net_ConnectException(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment frame = null;
		    frame = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            // m67092 must receive the extended frame rather than the closure's env, because it
            // reads m67056 from that frame.
            return m67092(frame, globals);
        }

        public Flowable m67092(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            Flowable sal = null;
            Frame cframe = PairFrame.nil;

            #region pat-1

            // z167093 returns the frame passed in, PairFrame.nil, so this branch depends only on
            // how that frame compares with KStream.theEmptyStream.
            if ((sal = z167093(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) sal.getHead());
                // The constant is crossed with Compound.nil through Compound.consFunc to form the
                // argument list, and exp is passed as null.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m642).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else
            #endregion

            #region pat-2

            if ((sal = m67094(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) sal.getHead());
                return Compound.nil;
            }
            else
            #endregion

                return Globals.FALSE;
        }

        public Flowable m67094(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        public Flowable z167093(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

    }
}
