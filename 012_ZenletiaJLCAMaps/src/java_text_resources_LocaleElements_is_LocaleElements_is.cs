/*
 * Implements a closure that matches the m50960 functor with a single argument and falls back to
 * the empty list for anything else. apply binds the argument list under z150945 through
 * MUtils.mmpat. evaluate then pattern-matches the head of that value. When the head has the right
 * shape, its one argument is bound to z150957 in a frame adjoined to the environment, and z150961
 * is read from that extended environment as the result. matchFallback accepts every expression, so
 * it is tried second.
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
    public class java_text_resources_LocaleElements_is_LocaleElements_is : ClosureAtom
    {
        public java_text_resources_LocaleElements_is_LocaleElements_is(Environment env) : base(env)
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
            // The specific pattern is tried before the fallback, because the fallback accepts
            // every head. Example: (m50960 7) binds z150957 to 7 and returns the z150961 lookup.
            if ((tobe = matchFunctorPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
            }
            else if ((tobe = matchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                // Any head other than m50960 with one argument returns the empty list; no bindings
                // are added here.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Returns the frame it receives for every expression.
            return (cframe);
        }

        public Flowable matchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the functor does not match. A non-null
            // result is cast to Compound, and its cdr holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960)) != null)
                return matchFunctorArguments((((Compound)exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument list must be non-empty with an empty tail, meaning exactly one element.
            // For zero or two or more arguments the match fails with the empty stream.
            if ((exp != Compound.nil && (exp).cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957, (Flowable)exp.car));
                return (cframe);
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
