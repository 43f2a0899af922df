/*
 * Exposes a closure whose apply binds its arguments by pattern and then picks a result from two
 * match attempts tried in order. apply matches args against the pattern held in z118069 with
 * MUtils.mmpat, starting from the environment captured at construction, and passes the resulting
 * environment to z118303. There the head of the bound z118069 value is offered first to m18304 and
 * then to z118305. The first of these that does not give back the empty stream decides the result,
 * and if neither succeeds the result is Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps
{
    public class java_awt_image_ColorModel : ClosureAtom
    {
        public java_awt_image_ColorModel(Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_jnbhf00_nmtq.xxxx .z118069, args , this.env);
            return z118303(env,  globals );
        }

        public Flowable z118303(Environment env, Globals globals)
        {
            Sexp __temp_expr_1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_jnbhf00_nmtq.xxxx.z118069).getHead();
            Flowable __parserRes;
            Frame __temp_frame_2;
            // m18304 and z118305 both ignore expr and return the frame they receive, here
            // PairFrame.nil, so the first branch is taken whenever PairFrame.nil is not the empty
            // stream.
            if ((__parserRes = m18304 (__temp_expr_1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                __temp_frame_2 = (Frame)__parserRes.getHead();
                env = env.adjoin(__temp_frame_2);
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_jnbhf00_nmtq.xxxx.z118073).apply((Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_jnbhf00_nmtq.xxxxx.z11653 ).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals );
            }
            else if ((__parserRes = z118305 (__temp_expr_1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                __temp_frame_2 = (Frame)__parserRes.getHead();
                env = env.adjoin(__temp_frame_2);
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        public Flowable z118305(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable m18304(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    }
}
