/*
 * Acts as a callable closure that checks whether its single argument is an m18176 form with
 * exactly two arguments and, on a match, runs a body built from functions looked up in the
 * environment. apply binds the incoming arguments to z118155, and m20400 reads the head of that
 * binding and tries m20402 and then m20404. A match from m20402 adjoins a frame binding m18172 and
 * z118173, which z120403 then reads. m20404 ignores the expression and yields Compound.nil;
 * Globals.FALSE is returned only if both clauses produce the empty stream.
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
    public class com_ms_win32_NMREBAR_dwMask : ClosureAtom { 
        public com_ms_win32_NMREBAR_dwMask ( Environment env ) : base ( env  ) { 
        } 
        public override Flowable apply ( Compound args ,Flowable exp ,Globals globals ) { 
            Environment newFrame = null ; 
            // mmpat matches args against the z118155 pattern; the environment it returns is what
            // m20400 looks the argument up in.
            newFrame = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ,args ,env ) ; 
            return m20400 ( newFrame ,globals ) ; 
        } 
        public Flowable m20400 ( Environment env ,Globals globals ) { 
            Sexp x = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ) .getHead () ; 
            Flowable res ; 
            Frame cframe = PairFrame.nil ; 
            // The clauses are tried in this order: a non-empty result means a match, and its head
            // is the Frame that extends the environment for the body.
            if ( ( res = m20402 ( x ,cframe ,env ,globals ) ) != KStream.theEmptyStream ) { 
                env = env.adjoin ( ( Frame ) res.getHead () ) ; 
                return z120403 ( env ,globals ) ; 
            } 
            else if ( ( res = m20404 ( x ,PairFrame.nil ,env ,globals ) ) != KStream.theEmptyStream ) { 
                env = env.adjoin ( ( Frame ) res.getHead () ) ; 
                return Compound.nil ; 
            } 
            else return Globals.FALSE ; 
        } 
        /// <summary>
        /// Returns the frame it was given regardless of expr, acting as the catch-all when m20402
        /// produces the empty stream.
        /// </summary>
        public Flowable m20404 ( Sexp expr ,Frame cframe ,Environment env ,Globals globals ) { 
            return cframe ; 
        } 
        public Flowable z120403 ( Environment env ,Globals globals ) { 
            // Each of the two calls builds a one-element argument list by combining the value with
            // Compound.nil through consFunc and forces all solutions; the values are thrown away,
            // so only their effects, run in this order before the return, count.
            env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120393 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .forceAllSolutions () ; 
            env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .forceAllSolutions () ; 
            // Traced from the inside: m18178 receives a list holding the m18172 value bound by
            // z120401, its result is consed onto a list holding the constant m1980, and that
            // two-element list is the argument to m18162.
            return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .cross ( ( InternalFunction ) Compound.consFunc ,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m1980 .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ) ,null ,globals ) ; 
        } 
        public Flowable m20402 ( Sexp exp ,Frame cframe ,Environment env ,Globals globals ) { 
            // A null from wfeFunctorCheckExpression means the functor is not m18176 and the clause
            // fails; otherwise the argument list after the functor is checked by z120401.
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp ,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ) ) != null ) return z120401 ( ( ( Compound ) exp ) .cdr ,cframe ,env ,globals ) ; else return KStream.theEmptyStream ; 
        } 
        public Flowable z120401 ( Compound exp ,Frame cframe ,Environment env ,Globals globals ) { 
            // Only a two-argument form matches: for (m18176 a b) the frame binds m18172 to a and
            // z118173 to b, and any other count yields the empty stream so the fallback clause is
            // tried.
            if ( exp.Length () == 2 ) { 
                cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 ,exp.car ) ) ; 
                exp = exp.cdr ; 
                cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173 ,exp.car ) ) ; 
                exp = exp.cdr ; 
                return cframe ; 
            } 
            else return KStream.theEmptyStream ; 
        } 
    } 
} 
