/*
 * Implements a closure that recognises one expression shape: the m50960 functor applied to exactly
 * one argument. apply binds the argument list under z150945 through MUtils.mmpat. evaluate takes
 * the head of that value and tries matchFunctorPattern first, then a fallback that accepts
 * anything. On a match, the single argument is bound to z150957 in a new frame, which is adjoined
 * to the environment before z150961 is looked up and returned. Any other head yields the empty
 * list.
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
    public class java_text_resources_LocaleElements_is_IS_LocaleElements_is_IS : ClosureAtom
    {
        public java_text_resources_LocaleElements_is_IS_LocaleElements_is_IS(Environment env) : base(env)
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
            // For a head of (m50960 x), the frame binds z150957 to x. The value returned is looked
            // up under z150961, a different name from the one just bound, through the extended
            // environment.
            if ((tobe = matchFunctorPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
            }
            else if ((tobe = matchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                // Reached for every head that is not (m50960 x); the frame from the fallback is
                // the PairFrame.nil passed in.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any expression and returns its input frame, so it must stay after the
            // specific pattern in evaluate.
            return (cframe);
        }

        public Flowable matchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the head is not the m50960 functor. Otherwise the cast to
            // Compound exposes the argument list through cdr.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960)) != null)
                return matchFunctorArguments((((Compound)exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument matches: (m50960) and (m50960 a b) both fail with the empty
            // stream. For (m50960 x), x itself is bound without further matching.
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
