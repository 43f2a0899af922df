/*
 * Acts as a callable closure: apply matches the call's arguments against a pattern in the
 * closure's environment, then EvaluateClauses tries two clauses in turn on the first element of
 * the bound value. Each clause matcher returns a frame, and a result other than the empty stream
 * is adjoined to the environment before that clause's body runs. The first clause applies another
 * closure found in the environment, the second yields the empty list, and falling through both
 * yields the false value.
 */
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_wfc_data_dsl__COAUTHIDENTITY : ClosureAtom
    {
        public com_ms_wfc_data_dsl__COAUTHIDENTITY(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            // The matched environment is the only state passed on, and EvaluateClauses reads the
            // bound value back out by the same key.
            matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxx.m41238
                                                                , args
                                                                , env
                                                                );
            return EvaluateClauses(matched, globals);
        }

        public Flowable EvaluateClauses(Environment env, Globals globals)
        {
            // Takes the head of the value bound under the pattern key, so both clauses test only
            // its first element.
            var sppdfsfm = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxx.m41238).getHead();
            Flowable sdfmefmes;

            // The second clause is tried only when the first returns the empty stream.
            if ((sdfmefmes = MatchFirstClause(sppdfsfm, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)sdfmefmes.getHead());
                // Looks up a closure by a second key and applies it to a list built by cross from
                // a static atom with the cons function and the empty list, passing null as the
                // expression argument.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxx.m41242).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_etm00_nmtq.xxxxx.z141243.cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((sdfmefmes = MatchSecondClause(sppdfsfm, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)sdfmefmes.getHead());
                return Compound.nil;
            }
                
            
            // Reached only when both matchers return the empty stream.
            return Globals.FALSE;
        }
        public Flowable MatchSecondClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Returns the incoming frame without examining expr, so the outcome depends only on the
        /// frame the caller passes.
        /// </summary>
        public Flowable MatchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
