/*
 * Uses the same matching scheme as the Authenticator map. apply binds args under m67056, and
 * m67066 tries two patterns in order on the head of that binding. If the first pattern matches,
 * the closure bound to m67068 is called with the constant z121711 from xxxxx as its argument. The
 * second pattern yields Compound.nil, and no match yields Globals.FALSE.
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
    public class java_net_BindException : ClosureAtom
    {
        
        public java_net_BindException(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment frame = null;
		    frame = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return m67066(frame, globals);
        }

        public Flowable m67066(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            Flowable sal = null;
            Frame cframe = PairFrame.nil;

            #region pat-1

            // z167067 returns its input frame unchanged, so this test comes down to whether
            // PairFrame.nil differs from KStream.theEmptyStream.
            if ((sal = z167067(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) sal.getHead());
                // The constant is crossed with Compound.nil through Compound.consFunc to form the
                // argument list, which is the same form every apply call in these maps uses. exp
                // is passed as null.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z121711).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else
            #endregion

            #region pat-2

            if ((sal = z167069(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) sal.getHead());
                return Compound.nil;
            }
            else
            #endregion

                return Globals.FALSE;
        }

        public Flowable z167069(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        public Flowable z167067(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

    }
}
