/*
 * Implements a closure that matches its argument against two term shapes and runs the call that
 * belongs to the first shape that fits. apply binds the incoming arguments to the z146341 variable
 * through MUtils.mmpat, and evaluateCases then reads the head of that binding. It tries
 * matchFirstCase, matchSecondCase and matchDefaultCase in that order. Each matcher returns a Frame
 * of new bindings on success or KStream.theEmptyStream on failure, and a successful frame is
 * adjoined to the environment before the chosen variable is looked up and applied.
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
    public class java_text_FieldPosition_getField : ClosureAtom
    {
        public java_text_FieldPosition_getField(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newenv = null;
            // The returned environment carries the arguments under z146341, and evaluateCases
            // reads them back through that name, so the two must stay in step.
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
            return evaluateCases(newenv, globals);
        }

        public Flowable evaluateCases(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched; the cases inspect its functor and its
            // argument list.
            Sexp ccons = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // The first case that does not return the empty stream wins, so a term that fits an
            // earlier shape never reaches a later one.
            if ((result = matchFirstCase(ccons, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // Adjoining the frame makes the m46360 binding visible here. Its value is joined
                // by Compound.consFunc onto Compound.nil and passed to z146433. That result and
                // the constant z1225, joined the same way, form the argument list handed to
                // z148601.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z148601).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z1225).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((result = matchSecondCase(ccons, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // The second case binds nothing, so z146371 is called with an empty argument list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Compound.nil, null, globals);
            }
            else if ((result = matchDefaultCase(ccons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // A term rejected by both earlier cases yields Compound.nil.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Performs no test and returns the frame unchanged, so it accepts whatever reaches it.
        /// </summary>
        public Flowable matchDefaultCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable matchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is treated as a Compound whose cdr is the argument list; null
            // means the functor test failed.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
                return matchSecondCaseArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchSecondCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only a bare m46370 term with no arguments; any argument makes this case
            // fail.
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
            // Requires exactly one argument, meaning a non-nil list whose cdr is nil. That single
            // argument must itself be an m46364 term.
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return matchFirstCaseInner(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchFirstCaseInner(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
                return bindFirstCaseArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable bindFirstCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Two arguments are required so that exp.car and exp.cdr.car both exist. For a nested
            // term with arguments (a b), a is bound to m46360 and b to z146361.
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
