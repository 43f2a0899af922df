/*
 * Picks a result for a call by pattern-matching the head of its argument list. apply binds the
 * arguments into a fresh environment, and evaluateBody then tries the first pattern, then the
 * second, then a default, in that order. When a pattern matches, its frame is adjoined to the
 * environment. The first pattern matches a nested inner compound before its remaining arguments,
 * and resumes through a flatmap continuation that reaches call. The second pattern binds five
 * arguments directly, and every matcher signals failure by returning KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// The environment captured by this closure and handed to the base constructor is the env that
    /// apply passes to MUtils.mmpat.
    /// </summary>
    public class com_ms_fx_FxPen_drawScanLinesCallback:ClosureAtom
    {
        public com_ms_fx_FxPen_drawScanLinesCallback(Environment env):base(env)
        {
            
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {

            Environment newCallEnv =  null;
            // The arguments are bound under m8, and evaluateBody reads m8 back, so both places
            // must use the same name.
            newCallEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return evaluateBody(newCallEnv, globals);
        }

        public Flowable evaluateBody(Environment env, Globals globals)
        {
            // Only the head of the argument list is matched, so later arguments play no part in
            // choosing a branch.
            Sexp expr = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8)).getHead();
            Flowable retorno = null;
            Frame cframe = PairFrame.nil;
            // Order matters: an expression that passes the z131 check is handled here and never
            // tried against m34. getHead takes the first frame from the stream that the first
            // matcher yields.
            if ((retorno = matchFirstPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)retorno.getHead());
                // The first pattern returns the value bound to z11815 as it is, without applying
                // it.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815));
            }
            else
                if ((retorno = matchSecondPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)retorno.getHead());
                // The second pattern applies the value bound to z135 with no arguments and a null
                // expression, and returns what that call gives.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals));
            }
            else
                if ((retorno = matchDefaultPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)retorno.getHead());
                return (Compound.nil);
            }
            else
                return (Globals.FALSE);
        }

        /// <summary>
        /// Accepts any expression by returning the frame it was given, adding no bindings; here
        /// that frame is PairFrame.nil.
        /// </summary>
        public Flowable matchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the check against m34 fails. Otherwise
            // cdr drops the head so that only the arguments reach the binder.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) !=null)
                return (bindSecondPatternArguments(((Compound)exp).cdr, cframe, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        public Flowable bindSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly five arguments are required, bound by position. For example, (a b c d e)
            // gives z125=a, m26=b, z127=c, m28=d and z11847=e. Any other count fails with the
            // empty stream.
            if ((exp.Length()) == 5)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847, (Flowable)(exp.car)));
                exp = exp.cdr;
                return (cframe);
            }
            else
                return (KStream.theEmptyStream);
        }

        public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first pattern is checked against z131, and its arguments are matched in two
            // stages, the inner compound first.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) !=null)
                return (matchFirstPatternArguments(((Compound)exp).cdr, cframe, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        public Flowable matchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // With no arguments there is nothing for the inner pattern to match, so the pattern
            // fails at once.
            if (exp != Compound.nil)
            {
                // The first argument must itself satisfy the inner pattern, which is m24 with
                // exactly two arguments.
                Flowable variable = matchInnerPattern(exp.car, cframe, env, globals);
                com_ms_fx_FxPen_drawScanLinesCallback callback = this;
                int label = 0;
                // state carries what call needs to finish the match: index 0 holds the remaining
                // arguments, 1 the environment and 2 the globals. call casts them back by the same
                // indices, so the two must stay in step.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // flatmap hands each frame from the inner match to call with label 0, which binds
                // the five remaining arguments onto it. For example, (inner a b c d e) yields m20
                // and z121 from inner plus five bindings taken from a through e.
                return (variable.flatmap(new GenericInternalFunction(callback, label, state)));
            }
            else
                return (KStream.theEmptyStream);
        }

        public Flowable bindFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Reached only as the continuation from call, so cframe already holds the inner
            // pattern's two bindings. The same five-name positional layout as the second pattern
            // is added on top.
            if ((exp.Length()) == 5)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847, (Flowable)(exp.car)));
                exp = exp.cdr;
                return (cframe);
            }
            else
                return (KStream.theEmptyStream);
        }

        public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) !=null)
                return (bindInnerPatternArguments(((Compound)exp).cdr, cframe, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        public Flowable bindInnerPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The inner compound needs exactly two arguments, bound in order to m20 and z121.
            if ((exp.Length()) == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable)(exp.car)));
                exp = exp.cdr;
                return (cframe);
            }
            else
                return (KStream.theEmptyStream);
        }

        override 
        public Flowable call(int label, object[] state, Sexp arg)
        {

            Flowable value = null;
            // Label 0 is the only label that matchFirstPatternArguments creates. It resumes with
            // bindFirstPatternArguments, taking the inner match's frame as arg.
            int tag_2dice = label;
            if (!(tag_2dice == 0))
            {
            }
            else
                value = bindFirstPatternArguments((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
            return value;
        }
    }
}
