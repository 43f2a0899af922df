/*
 * Acts as a callable closure that matches its arguments by pattern and then tests the first
 * element of the bound value against a functor form. MatchFunctor checks that element with
 * WfeHelper; if the check passes, MatchArguments requires exactly one argument and binds it in the
 * frame it was given. EvaluateClauses adjoins that frame and returns the value found under a key
 * that differs from the one MatchArguments binds. Otherwise a second clause, which returns its
 * frame unchanged, yields the empty list, and if both fail the false value is returned.
 */
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_wfc_data_dsl__COAUTHIDENTITY__COAUTHIDENTITY : ClosureAtom
    {
        public com_ms_wfc_data_dsl__COAUTHIDENTITY__COAUTHIDENTITY(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxx.m41238, args, env);
            return EvaluateClauses(matched, globals);
        }

        public Flowable EvaluateClauses(Environment env, Globals globals)
        {
            var sppdfsfm = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxx.m41238).getHead();
            Flowable sdfmefmes;
            // Starts the functor match from an empty frame, so the only bindings adjoined to the
            // environment are those added by MatchArguments.
            Frame ccccf = PairFrame.nil;

            if ((sdfmefmes = MatchFunctor(sppdfsfm, ccccf, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)sdfmefmes.getHead());
                // Reads a different key from the one bound in MatchArguments, so the result comes
                // from whatever the extended environment holds under this key.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxx.m41254);
            }
            else if ((sdfmefmes = MatchSecondClause(sppdfsfm, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)sdfmefmes.getHead());
                return Compound.nil;
            }
            

            return Globals.FALSE;
        }

        public Flowable MatchSecondClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The checked expression replaces exp, and the cast treats any non-null result as a
            // Compound whose cdr is the argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxx.z141253)) != null)
                return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
            // The empty stream tells EvaluateClauses that this clause failed, so it moves on to
            // the second clause.
            return KStream.theEmptyStream;
        }

        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a one-element argument list: for (f x) the cdr is (x), whose car is x
            // and whose cdr is nil; zero arguments or two or more fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The result of addBinding is assigned back to cframe, so the returned frame
                // carries the new binding.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxx.m41250, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
