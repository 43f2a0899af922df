/*
 * Rewrites one matched form. apply matches the arguments against pattern m5224, and EvaluateForm
 * passes the head of that binding to MatchFieldAccess. That method requires the functor m5258 and,
 * through BindArguments, exactly two operands, which it binds into a frame. On a match the frame
 * joins the environment and RewriteFieldAccess returns a result built from environment functions
 * and the constant xxxxx.z16929. A rejected form falls to MatchAny and yields Compound.nil, and
 * Globals.FALSE is the last case.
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
    public class com_ms_win32_JOYCAPS_wMaxButtons : ClosureAtom
    {
        /// <summary>
        /// The ClosureAtom base keeps this environment, and apply uses it as env when matching
        /// arguments.
        /// </summary>
        public com_ms_win32_JOYCAPS_wMaxButtons(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // Matching yields a separate environment for EvaluateForm, while env remains the base
            // for later calls.
            matchEnv = MUtils.mmpat(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return EvaluateForm(matchEnv, globals);
        }
        public Flowable EvaluateForm(Environment env, Globals globals)
        {
            // Only the head of the m5224 value is matched, and the rest of that value plays no
            // part.
            Sexp form_exp = env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable model_res = null;
            Frame model_frame = PairFrame.nil;
            // A match is any result other than the shared KStream.theEmptyStream object. Its head
            // becomes a Frame adjoined to env so the rewrite can read z15255.
            if((model_res = MatchFieldAccess(form_exp, model_frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)model_res.getHead());
                return RewriteFieldAccess(env, globals);
            }
            else if((model_res = MatchAny(form_exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny returns the empty frame unchanged, so nothing is bound and the result
                // is Compound.nil.
                env = env.adjoin((Frame)model_res.getHead());
                return Compound.nil;
            }
            // Returned only when MatchAny also gives the empty stream.
            return Globals.FALSE;
        }
        /// <summary>
        /// Accepts every expression, giving back cframe as passed in.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable RewriteFieldAccess(Environment env, Globals globals)
        {
            // z15229 is called with a one-element list made by consing the value of z16859 onto
            // Compound.nil. forceAllSolutions evaluates every solution, and the result is
            // discarded, so this step is kept for its effects and runs before the returned call.
            env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z15231 applied to a two-element list: m5260 applied to the operand bound to
            // z15255, followed by xxxxx.z16929, which is the only value differing from wCaps and
            // wMaxAxes.
            return env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16929).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When wfeFunctorCheckExpression returns null, the functor is not m5258 and the empty
            // stream is returned. Otherwise the result is treated as a Compound, and its cdr is
            // bound.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The operand list must have length 2. For (p q), z15255 = p and z15241 = q are added
            // in that order, and lengths such as 1 or 3 give the empty stream.
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                // Advancing to the cdr exposes the second operand for the z15241 binding.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
