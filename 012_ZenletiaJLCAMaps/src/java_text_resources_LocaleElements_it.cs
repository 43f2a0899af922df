/*
 * Implements a closure that ignores the shape of its argument when choosing a result. apply binds
 * the argument list under z150945 through MUtils.mmpat, and evaluate reads its head. matchDefault
 * returns its input frame for every expression, so evaluation goes through the first branch. That
 * branch applies the z150949 value to a list built by crossing m50950 with the cons function and
 * the empty list.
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
    public class java_text_resources_LocaleElements_it : ClosureAtom
    {
        public java_text_resources_LocaleElements_it(Environment env) : base(env)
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
                // null is passed as the expression. The argument list comes from m50950 crossed
                // with Compound.consFunc and Compound.nil.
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
            // Accepts any expression and returns the PairFrame.nil it receives, so the adjoined
            // environment gains no bindings before z150949 is looked up.
            return (cframe);
        }
    }
}
