/*
 * Rewrites one matched form. apply binds the arguments against pattern m5224, and EvaluateForm
 * tests the head of that binding with MatchFieldAccess. That method checks the functor m5258 and,
 * through BindArguments, places exactly two operands in a frame. A match adjoins that frame to the
 * environment and runs RewriteFieldAccess, whose result ends with the constant xxxxx.z16919.
 * Otherwise MatchAny supplies Compound.nil, with Globals.FALSE as the final fallback.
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
    public class com_ms_win32_JOYCAPS_wMaxAxes : ClosureAtom
    {
        /// <summary>
        /// The environment passed here is held by the ClosureAtom base and read by apply as env.
        /// </summary>
        public com_ms_win32_JOYCAPS_wMaxAxes(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // The environment built by MUtils.mmpat is passed on to EvaluateForm, and env is kept
            // as the starting point for every call.
            matchEnv = MUtils.mmpat(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return EvaluateForm(matchEnv, globals);
        }
        public Flowable EvaluateForm(Environment env, Globals globals)
        {
            // Only the head of the m5224 binding is matched, and any later elements are ignored.
            Sexp form_exp = env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable model_res = null;
            Frame model_frame = PairFrame.nil;
            // Any result that is not the shared KStream.theEmptyStream object is a match. Its head
            // is cast to Frame and adjoined so z15255 can be looked up during the rewrite.
            if((model_res = MatchFieldAccess(form_exp, model_frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)model_res.getHead());
                return RewriteFieldAccess(env, globals);
            }
            else if((model_res = MatchAny(form_exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The frame from MatchAny is the empty one passed in, so no bindings are added and
                // the form maps to Compound.nil.
                env = env.adjoin((Frame)model_res.getHead());
                return Compound.nil;
            }
            // Returned only if MatchAny's result is also the empty stream.
            return Globals.FALSE;
        }
        /// <summary>
        /// Matches every expression by returning cframe as given, without looking at expr.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable RewriteFieldAccess(Environment env, Globals globals)
        {
            // The value of z16859, consed onto Compound.nil to form a one-element argument list,
            // is passed to z15229. forceAllSolutions drives that stream to its end, and the result
            // is thrown away, so this runs only for its effects and must happen before the return
            // line.
            env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Builds the list (m5260 applied to the z15255 operand, xxxxx.z16919) and applies
            // z15231 to it. The constant xxxxx.z16919 sets this class apart from wCaps and
            // wMaxButtons.
            return env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16919).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression means the functor is m5258. That
            // result is cast to Compound, and its cdr, the operand list, goes to BindArguments.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a two-operand list matches. Operands (x y) bind z15255 = x and z15241 = y,
            // while any other length returns the empty stream.
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                // Moving to the cdr brings the second operand to car for the next binding.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
