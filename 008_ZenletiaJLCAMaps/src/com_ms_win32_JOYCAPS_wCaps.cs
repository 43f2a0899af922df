/*
 * Rewrites one matched form. apply binds the incoming arguments against the pattern m5224, and
 * EvaluateForm takes the head of that binding and tests it with MatchFieldAccess. That method
 * checks the form's functor against m5258 and, through BindArguments, puts exactly two operands
 * into a new frame. On a match the frame is adjoined to the environment, and RewriteFieldAccess
 * builds the result from functions looked up there plus the constant xxxxx.z16909. A form that
 * fails the test gets Compound.nil through MatchAny, and Globals.FALSE is the last fallback.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_JOYCAPS_wCaps : ClosureAtom
    {
        /// <summary>
        /// The environment goes to the ClosureAtom base, and apply later matches its arguments
        /// against it as env.
        /// </summary>
        public com_ms_win32_JOYCAPS_wCaps(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // MUtils.mmpat gives back an environment that EvaluateForm works on, while env itself
            // is left as the starting point for each call.
            matchEnv = MUtils.mmpat(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return EvaluateForm(matchEnv, globals);
        }
        public Flowable EvaluateForm(Environment env, Globals globals)
        {
            // Only the head of the value bound to m5224 is examined, and anything after it in that
            // value is ignored.
            Sexp form_exp = env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable model_res = null;
            Frame model_frame = PairFrame.nil;
            // The test compares against the shared KStream.theEmptyStream object, so any other
            // result, such as the frame BindArguments returns, counts as a match. Its head, cast
            // to Frame, is adjoined so the rewrite can look up z15255.
            if((model_res = MatchFieldAccess(form_exp, model_frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)model_res.getHead());
                return RewriteFieldAccess(env, globals);
            }
            else if((model_res = MatchAny(form_exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny hands back the empty frame it was given, so this branch adds no
                // bindings and yields Compound.nil for a form the field-access test rejected.
                env = env.adjoin((Frame)model_res.getHead());
                return Compound.nil;
            }
            // Reached only when MatchAny's result is also the empty stream.
            return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression by returning the given frame unchanged, whatever expr holds.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable RewriteFieldAccess(Environment env, Globals globals)
        {
            // z15229 is applied to a one-element list holding the value of z16859, built by
            // consing onto Compound.nil. forceAllSolutions runs that stream through and its result
            // is dropped, so this call matters only for its effects before the second step.
            env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z15231 applied to a two-element list: first m5260 applied to the
            // operand bound to z15255, then the constant xxxxx.z16909, which is the only value
            // that differs from the wMaxAxes and wMaxButtons classes.
            return env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16909).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the functor is not m5258. Otherwise the
            // result is cast to Compound, and its cdr, the operands after the functor, goes to
            // BindArguments.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required. For operands (a b) the frame gains z15255 = a,
            // then z15241 = b, while (a) or (a b c) yield the empty stream and no bindings.
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                // Stepping exp to its cdr moves to the second operand, so bindings follow operand
                // order.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
