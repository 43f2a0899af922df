/*
 * Implements a closure that checks the shape of its argument term and calls one of two functions,
 * each with an empty argument list. apply binds the arguments to z146341 through MUtils.mmpat, and
 * evaluateCases takes the head of that binding and tries three matchers in order. The first
 * accepts a z146367 term wrapping a single two-argument m46364 term, the second accepts a bare
 * m46370 term, and the default accepts anything else. A successful matcher returns a Frame that is
 * adjoined to the environment; a failed one returns KStream.theEmptyStream.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class java_text_LineBreakData_backward : ClosureAtom
    {
        public java_text_LineBreakData_backward(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newenv = null;
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
            return evaluateCases(newenv, globals);
        }

        public Flowable evaluateCases(Environment env, Globals globals)
        {
            Sexp ccons = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Order matters: a term fitting the first shape gets z146353 even if it would also fit
            // a later case.
            if ((result = matchFirstCase(ccons, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // The bindings from the first case are in scope here, but z146353 is still called
                // with Compound.nil as its arguments.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Compound.nil, null, globals);
            }
            else if ((result = matchSecondCase(ccons, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // Reached only for an m46370 term with no arguments, which calls z146371 with an
                // empty list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Compound.nil, null, globals);
            }
            else if ((result = matchDefaultCase(ccons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // Any term of another shape falls through to here and yields Compound.nil.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchDefaultCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable matchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Null from the functor check means the head is not m46370. Otherwise the cdr of the
            // result is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
                return matchSecondCaseArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchSecondCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The term must carry no arguments at all; a single argument is enough to reject it.
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
                return matchFirstCaseArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchFirstCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is allowed. For z146367 applied to (m46364 a b), exp.car is the
            // nested m46364 term.
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return matchFirstCaseInner(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchFirstCaseInner(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The nested argument must itself have functor m46364 before its arguments are bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
                return bindFirstCaseArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable bindFirstCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // With exactly two arguments, the first is bound to m46360 and the second to z146361.
            // Any other count fails, which also keeps exp.cdr.car from being read past the end of
            // the list.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
