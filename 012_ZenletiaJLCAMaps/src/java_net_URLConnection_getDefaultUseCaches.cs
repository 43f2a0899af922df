/*
 * Defines a closure that examines the first item of its argument and returns a result chosen by
 * which of three patterns that item matches. apply binds the incoming arguments under m67056, and
 * z170535 reads that binding back and tries the patterns in turn. Each matcher passes along a
 * Frame of bindings and returns either that frame or KStream.theEmptyStream to signal failure. A
 * successful frame is adjoined to the environment before the result is produced.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using ArrayList = System.Collections.ArrayList;
    public class java_net_URLConnection_getDefaultUseCaches : ClosureAtom
    {
        public java_net_URLConnection_getDefaultUseCaches(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            // Binds args to the parameter symbol m67056 in a new environment built on the
            // closure's own env, and z170535 reads the argument back from there rather than from
            // args.
            env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return z170535(env1, globals);
        }

        public Flowable z170535(Environment env, Globals globals)
        {
            // Only the head of the value bound to m67056 is matched; any further items are not
            // looked at by the patterns below.
            Sexp pr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            // Pattern: '()
            Frame cframe = PairFrame.nil;
            Flowable nestedMatch = null;
            // The patterns are tried in a fixed order (nested form, then no-argument form, then
            // catch-all), and the first one that does not yield the empty stream decides the
            // result.
            if ((nestedMatch = z170539(pr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)nestedMatch.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
            }
            Flowable emptyCallMatch = null;
            if ((emptyCallMatch = z170541(pr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)emptyCallMatch.getHead());
                // A z167183 form with no arguments makes this closure call the value bound to
                // m67184 with an empty argument list and return that call's result.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184).apply(Compound.nil, null, globals);
            }
            Flowable fallbackMatch = null;
            // m70542 returns the frame it is given, so this branch gives Compound.nil whenever
            // PairFrame.nil is not the empty stream, and Globals.FALSE is returned only otherwise.
            if ((fallbackMatch = m70542(pr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fallbackMatch.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable m70542(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z170541(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp functor = null;
            if ((functor = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183)) != null)
                return m70540(((Compound)functor).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m70540(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list matches: for a form (f) the cdr is nil and the frame is
            // returned, while (f x) fails.
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable z170539(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp functor = null;
            if ((functor = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)
                // Pattern: '(= (length exp) 1)
                return m70538(((Compound)functor).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        // Pattern: (= (length exp) 1)
        public Flowable m70538(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This requires exactly one element: (x) passes x on, () fails the first test and (x
            // y) fails the second.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z170537(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z170537(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp functor = null;
            if ((functor = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158)) != null)
                // Pattern: '(= (length exp) 2)
                return m70536(((Compound)functor).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        // Pattern: (= (length exp) 2)
        public Flowable m70536(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For arguments (a b) this binds z167155 to a and z167075 to b and returns the
            // two-binding frame; (a) or (a b c) yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

    }
}
