/*
 * Chooses what a call returns by matching the head of its argument list against a fixed sequence
 * of patterns. apply builds the call environment, and evaluateBody tries the first pattern, the
 * second, and then a catch-all default, stopping at the first match and adjoining its frame. The
 * first pattern needs a nested two-argument compound followed by five more arguments, and finishes
 * through a flatmap continuation dispatched by call. The second pattern takes five arguments
 * directly, and a failed match is always reported as KStream.theEmptyStream.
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
    /// A closure atom whose captured env, given to the base constructor, is the starting
    /// environment for MUtils.mmpat in apply.
    /// </summary>
    public class com_ms_fx_FxPen_fillRectCallback:ClosureAtom
    {
        public com_ms_fx_FxPen_fillRectCallback(Environment env):base(env){}

        override 
        public Flowable apply(Compound args, Flowable exp, Globals globals)
        {

            Environment newCallEnv =  null;
            // Binds args under m8; evaluateBody looks m8 up again, so this name and that lookup
            // must agree.
            newCallEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return evaluateBody(newCallEnv, globals);
        }

        public Flowable evaluateBody(Environment env, Globals globals)
        {
            // Only the first element of the bound arguments is inspected by the patterns below.
            Sexp expr = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8)).getHead();
            Flowable retorno = null;
            Frame cframe = PairFrame.nil;
            // The first pattern takes priority over the second. getHead picks the first frame from
            // the stream returned by the first matcher.
            if ((retorno = matchFirstPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)retorno.getHead());
                // On a first-pattern match, the value under z11815 is returned unapplied.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815));
            }
            else
                if ((retorno = matchSecondPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)retorno.getHead());
                // On a second-pattern match, the value under z135 is called with an empty argument
                // list and a null expression.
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
        /// The default succeeds for any input by handing back the frame it received, which is
        /// PairFrame.nil from evaluateBody.
        /// </summary>
        public Flowable matchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the m34 check failed. On success, cdr
            // skips the head so that only the arguments are bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) !=null)
                return (bindSecondPatternArguments(((Compound)exp).cdr, cframe, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        public Flowable bindSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binding is positional over exactly five arguments. For example, (p q r s t) gives
            // z125=p, m26=q, z127=r, m28=s and z11847=t. Four or six arguments fail with the empty
            // stream.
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
            // The first pattern is tested against z131, and its arguments are matched in two
            // steps, starting with the nested compound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) !=null)
                return (matchFirstPatternArguments(((Compound)exp).cdr, cframe, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        public Flowable matchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list cannot satisfy the nested pattern, so the match fails
            // immediately.
            if (exp != Compound.nil)
            {
                // The nested compound must pass the m24 check with two arguments before the rest
                // are considered.
                Flowable variable = matchInnerPattern(exp.car, cframe, env, globals);
                com_ms_fx_FxPen_fillRectCallback callback = this;
                int label = 0;
                // Slot 0 holds the unmatched remaining arguments, slot 1 the environment and slot
                // 2 the globals. call reads them back by these same indices.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Each frame from the nested match goes to call under label 0, which adds the five
                // remaining bindings. For example, (inner p q r s t) ends with m20, z121, then
                // z125 through z11847 bound to p through t.
                return (variable.flatmap(new GenericInternalFunction(callback, label, state)));
            }
            else
                return (KStream.theEmptyStream);
        }

        public Flowable bindFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Called only from call, so cframe already carries m20 and z121 from the nested match
            // when the five positional bindings are added.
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
            // The nested compound must have exactly two arguments, bound to m20 and then z121.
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
            // matchFirstPatternArguments only ever passes label 0, which continues into
            // bindFirstPatternArguments with the nested match's frame as arg.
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
