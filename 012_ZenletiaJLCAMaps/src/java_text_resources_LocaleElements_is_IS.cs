/*
 * Implements a closure whose result does not depend on the shape of its argument. apply binds the
 * argument list under z150945 through MUtils.mmpat, and evaluate reads its head. The first
 * matcher, matchDefault, returns the frame it is given for every expression and adds no bindings,
 * so the first branch decides the result. That result is the z150949 value applied to a list built
 * from m50950.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class java_text_resources_LocaleElements_is_IS : ClosureAtom
    {
        public java_text_resources_LocaleElements_is_IS(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lenv = null;
            lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
            return evaluate(lenv, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
            Flowable tobe = null;
            Frame cframe = PairFrame.nil;
            if ((tobe = matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                // The argument list passed on is built by crossing m50950 with Compound.consFunc
                // and Compound.nil. null is passed as the expression.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150949).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxxx.m50950).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
            }
            else if ((tobe = matchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Returns its input frame for every expression, and evaluate tries it only after
            // matchDefault.
            return (cframe);
        }

        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Matches every expression and returns its input frame. Here that frame is
            // PairFrame.nil, so adjoining it leaves the lookup of z150949 unaffected.
            return (cframe);
        }
    }
}
