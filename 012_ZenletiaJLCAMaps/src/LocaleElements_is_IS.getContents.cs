/*
 * Implements a closure that dispatches on the shape of the first value in its argument list. apply
 * binds the incoming arguments under z150945 through MUtils.mmpat, and evaluate then tries three
 * matchers in a fixed order: a nested functor pattern, an empty call pattern, and a fallback. Each
 * matcher returns a frame of bindings on success or KStream.theEmptyStream on failure. evaluate
 * adjoins the successful frame to the environment before it computes the result, so bindings made
 * during matching become visible to the lookups that follow.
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
    public class java_text_resources_LocaleElements_is_IS_getContents : ClosureAtom
    {
        public java_text_resources_LocaleElements_is_IS_getContents(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lenv = null;
            // The environment returned here, not the closure's own env field, is the one evaluate
            // reads from, so the argument list must be bound before evaluation starts.
            lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
            return evaluate(lenv, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched against the patterns; evaluate reads
            // nothing after it.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
            Flowable tobe = null;
            Frame cframe = PairFrame.nil;
            // Order matters: matchFallback accepts every expression, so it has to come last or the
            // two specific shapes would never be tried. For a head of the form (m50960 (z150971 a
            // b)) this first branch wins, the frame binds m50968 and z150957, and the result is
            // whatever z150961 resolves to in the extended environment.
            if ((tobe = matchFunctorPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
            }
            else if ((tobe = matchEmptyCallPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                // A head of the form (m50976) with no arguments takes this branch: the z150977
                // value is applied to the empty list, and null is passed as the expression.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150977).apply(Compound.nil, null, globals);
            }
            else if ((tobe = matchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tobe.getHead());
                // Any other head ends here with the empty list; the frame adjoined is the
                // PairFrame.nil passed in, so it adds no bindings.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any expression and hands back the frame it was given, unchanged.
            return (cframe);
        }

        public Flowable matchEmptyCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means the head is not the m50976
            // functor. Otherwise the result is treated as a Compound, and its cdr is the argument
            // list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50976)) != null)
                return matchEmptyArguments((((Compound)exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list matches, so (m50976 x) is rejected with the empty
            // stream.
            if (exp == Compound.nil)
                return (cframe);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960)) != null)
                return matchFunctorArguments((((Compound)exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument: a non-empty list whose tail is empty. That single
            // argument must then match the inner z150971 pattern, so (m50960) and (m50960 a b)
            // both fail.
            if ((exp != Compound.nil && (exp).cdr == Compound.nil))
                return matchInnerPattern(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150971)) != null)
                return matchInnerArguments((((Compound)exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (z150971 a b), a is bound to m50968 and b to
            // z150957, each added to the frame in turn. A list of one or three elements fails with
            // the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50968, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957, (Flowable)exp.car));
                exp = exp.cdr;
                return (cframe);
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
