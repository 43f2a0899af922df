/*
 * Handles one expression form the same way as the pszText map, differing only in the constant it
 * emits. apply binds the arguments to m12756, and EvaluateRules takes the head of that value. If
 * it is a z112777 form with two arguments, those arguments are bound to z112773 and m12774, and
 * TranslateFieldAccess combines the first with xxxxx.m14258. Otherwise MatchDefault is tried,
 * giving Compound.nil, with Globals.FALSE as the last resort.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_win32_LVITEM_state : ClosureAtom
    {
        public com_ms_win32_LVITEM_state(Environment env) : 
                base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;

            // The environment returned by MUtils.mmpat, built on this.env, is the only place
            // EvaluateRules finds m12756. The pattern match therefore precedes rule evaluation.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);

            return EvaluateRules(env, globals);
        }

        
        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;

            // The field-access rule is checked before the default rule. Its frame must be adjoined
            // before TranslateFieldAccess runs, since that method looks up z112773.
            if ((result = this.MatchFieldAccess(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return this.TranslateFieldAccess(env, globals);
            }

            if ((result = this.MatchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }


        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable TranslateFieldAccess(Environment env, Globals globals)
        {
            // Forces every solution of z112761 applied to a one-element list of the value of
            // z114165. The result is discarded, so only the side effects of that call matter here.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114165).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Builds the list (result of z112779 on z112773, m14258), consing the first item onto
            // a one-element list. That list is passed to z112763, whose result is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14258.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp temp;

            if ((temp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
            {
                return this.MatchFieldArguments(((Compound)temp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFieldArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments; one or three fall through to KStream.theEmptyStream.
            // On success the frame binds the first argument to z112773 and the second to m12774.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
