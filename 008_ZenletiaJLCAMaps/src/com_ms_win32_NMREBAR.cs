/*
 * Acts as a callable closure whose body runs for any argument expression: apply binds the incoming
 * arguments to z118155, and m20390 reads the head of that binding and tries two clauses in order.
 * The first clause, z120391, returns the empty frame it is given without looking at the
 * expression, so m20392 runs unless that frame is the empty stream. The body performs two m18160
 * calls for their effects and then returns m18162 applied to a two-item list of the z118163 result
 * and the constant m20394.
 */
using System . Drawing ; 
using Zenletia.JLCA.Maps ; 
using Zenletia.Kablok.Runtime.evaluator ; 
using Zenletia.Kablok.Runtime.evaluator.environments ; 
using Zenletia.Kablok.Runtime.evaluator.streams ; 
using Zenletia.Kablok.Runtime.matcher ; 
using Zenletia.Kablok.Runtime.parser.sexpressions ; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ; 
namespace Zenletia.JLCA.Maps { 
    public class com_ms_win32_NMREBAR : ClosureAtom { 
        public com_ms_win32_NMREBAR ( Environment env ) : base ( env  ) { 
        } 
        public override Flowable apply ( Compound args ,Flowable exp ,Globals globals ) { 
            Environment newFrame = null ; 
            newFrame = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ,args ,env ) ; 
            return m20390 ( newFrame ,globals ) ; 
        } 
        public Flowable m20390 ( Environment env ,Globals globals ) { 
            Sexp x = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ) .getHead () ; 
            Flowable res ; 
            Frame cframe = PairFrame.nil ; 
            // Matching is signalled by anything other than KStream.theEmptyStream; the head of the
            // result is cast back to the Frame that is adjoined to the environment.
            if ( ( res = z120391 ( x ,PairFrame.nil ,env ,globals ) ) != KStream.theEmptyStream ) { 
                env = env.adjoin ( ( Frame ) res.getHead () ) ; 
                return m20392 ( env ,globals ) ; 
            } 
            else if ( ( res = z120395 ( x ,PairFrame.nil ,env ,globals ) ) != KStream.theEmptyStream ) { 
                env = env.adjoin ( ( Frame ) res.getHead () ) ; 
                return Compound.nil ; 
            } 
            else return Globals.FALSE ; 
        } 
        /// <summary>
        /// Ignores expr and returns cframe, so it accepts whatever reaches it; it is only consulted
        /// when z120391 yields the empty stream.
        /// </summary>
        public Flowable z120395 ( Sexp expr ,Frame cframe ,Environment env ,Globals globals ) { 
            return cframe ; 
        } 
        public Flowable m20392 ( Environment env ,Globals globals ) { 
            // Each of the two calls passes a one-element list made by combining the value with
            // Compound.nil through consFunc, and forces all solutions; the results are discarded,
            // so these lines matter only for their effects and for running before the return.
            env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120393 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .forceAllSolutions () ; 
            env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .forceAllSolutions () ; 
            // From the inside out: m18164 is called with an empty argument list, its result is
            // wrapped as the single argument to z118163, and that value is consed onto a list
            // holding the constant m20394 to form the two-element argument list for m18162.
            return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 ) .apply ( Compound.nil ,null ,globals ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .cross ( ( InternalFunction ) Compound.consFunc ,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20394 .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ) ,null ,globals ) ; 
        } 
        public Flowable z120391 ( Sexp expr ,Frame cframe ,Environment env ,Globals globals ) { 
            return cframe ; 
        } 
    } 
} 
