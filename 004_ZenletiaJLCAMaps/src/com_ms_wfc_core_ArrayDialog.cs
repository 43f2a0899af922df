/*
 * Implements a closure that chooses its result by trying rules in order against one bound
 * argument. apply matches the call arguments against the pattern named by Symbols.z117299 and
 * builds an environment from them. Evaluate reads the head of that binding and tests it with
 * MatchFirstRule, then with MatchFallbackRule. It returns the value of the first rule that
 * matches, or Globals.FALSE when neither does.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_wfc_core_ArrayDialog : ClosureAtom
    {
        public com_ms_wfc_core_ArrayDialog( Environment env ) : base( env )
        {
        }

        /// <summary>
        /// Accepts any expression and binds nothing. It hands back the incoming frame, so the rule
        /// counts as matched whenever that frame is not KStream.theEmptyStream.
        /// </summary>
        public Flowable MatchFirstRule( Sexp expr, Frame cframe, Environment env, Globals globals )
        {
            {
            }
            ;
            return cframe;
        }

        public Flowable MatchFallbackRule( Sexp expr, Frame cframe, Environment env, Globals globals )
        {
            {
            }
            ;
            return cframe;
        }

        public override Flowable apply ( Compound args, Flowable exp, Globals globals )
        {
            Environment matched = null;
            // MUtils.mmpat matches args against the pattern named by Symbols.z117299. It yields
            // the environment from which Evaluate later reads that same name.
            matched = MUtils.mmpat( Symbols.z117299, args, env );
            return
            
            Evaluate( matched, globals );
        }

        public Flowable Evaluate ( Environment env, Globals globals )
        {
            Sexp head = env.lookupVariable( Symbols.z117299 ).getHead();
            Flowable empty = null;
            Frame cframe = PairFrame.nil;
            if ( ( empty = MatchFirstRule( head, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
            {
                // The frame at the head of the match result is adjoined to env, so the lookup
                // below resolves against the matched bindings.
                env = env.adjoin( (Frame)empty.getHead() );
                return
                
                env.lookupVariable( Symbols.z117303 );
            }
            else if ( ( empty = MatchFallbackRule( head, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin( (Frame)empty.getHead() );
                return
                
                Compound.nil;
            }
            return
            
            Globals.FALSE;
        }
    }
}

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_by00_nmtq
{
    public partial class xxxxx
    {
        public xxxxx()
        {

        }
    }
}
