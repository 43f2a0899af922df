/*
 * Acts as a callable closure that checks whether its single argument is an m18176 form with
 * exactly two arguments, and if so runs a body built from functions looked up in the environment.
 * apply binds the incoming arguments to z118155, and m20380 reads the head of that binding and
 * tries two clauses in order. The first clause's frame, holding m18172 and z118173, is adjoined to
 * the environment before z120383 reads from it. When the first clause fails, a clause that ignores
 * the expression yields Compound.nil; Globals.FALSE is returned only if both clauses produce the
 * empty stream.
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
    public class com_ms_win32_NMRBAUTOSIZE_rcTarget : ClosureAtom { 
        public com_ms_win32_NMRBAUTOSIZE_rcTarget ( Environment env ) : base ( env  ) { 
        } 
        public override Flowable apply ( Compound args ,Flowable exp ,Globals globals ) { 
            Environment newFrame = null ; 
            // mmpat pairs the incoming args with the z118155 pattern; the environment it returns
            // is the only one the body sees, so the closure's own env is not passed on directly.
            newFrame = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ,args ,env ) ; 
            return m20380 ( newFrame ,globals ) ; 
        } 
        public Flowable m20380 ( Environment env ,Globals globals ) { 
            // getHead takes the first element of the bound argument value; this is the expression
            // the clauses are matched against.
            Sexp x = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ) .getHead () ; 
            Flowable res ; 
            Frame cframe = PairFrame.nil ; 
            // Each clause returns either a Frame of bindings or KStream.theEmptyStream for no
            // match, so the comparison against the empty stream decides which branch runs and the
            // head cast back to Frame is only done after a match.
            if ( ( res = m20382 ( x ,cframe ,env ,globals ) ) != KStream.theEmptyStream ) { 
                env = env.adjoin ( ( Frame ) res.getHead () ) ; 
                return z120383 ( env ,globals ) ; 
            } 
            else if ( ( res = z120385 ( x ,PairFrame.nil ,env ,globals ) ) != KStream.theEmptyStream ) { 
                env = env.adjoin ( ( Frame ) res.getHead () ) ; 
                return Compound.nil ; 
            } 
            else return Globals.FALSE ; 
        } 
        /// <summary>
        /// Returns the frame it was handed without looking at expr, which makes it a catch-all
        /// clause after m20382.
        /// </summary>
        public Flowable z120385 ( Sexp expr ,Frame cframe ,Environment env ,Globals globals ) { 
            return cframe ; 
        } 
        public Flowable z120383 ( Environment env ,Globals globals ) { 
            // Each of these three calls passes a one-element argument list, built by combining the
            // value with Compound.nil through consFunc, and forces every solution; the results are
            // dropped, so only their effects matter and they run in this order before the return
            // value is built.
            env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120335 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .forceAllSolutions () ; 
            env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .forceAllSolutions () ; 
            env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .forceAllSolutions () ; 
            // Traced from the inside: m18178 is applied to the list holding the m18172 value bound
            // by z120381, that result is consed onto a list holding the constant m20384, and the
            // resulting two-element list is passed to m18162.
            return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178 ) .apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 ) .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ,null ,globals ) .cross ( ( InternalFunction ) Compound.consFunc ,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20384 .cross ( ( InternalFunction ) Compound.consFunc ,Compound.nil ) ) ,null ,globals ) ; 
        } 
        public Flowable m20382 ( Sexp exp ,Frame cframe ,Environment env ,Globals globals ) { 
            // wfeFunctorCheckExpression gives null when the functor is not m18176; on success the
            // cdr, the argument list after the functor, goes on to z120381.
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp ,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ) ) != null ) return z120381 ( ( ( Compound ) exp ) .cdr ,cframe ,env ,globals ) ; else return KStream.theEmptyStream ; 
        } 
        public Flowable z120381 ( Compound exp ,Frame cframe ,Environment env ,Globals globals ) { 
            // Exactly two arguments are required: for an input (m18176 a b), m18172 is bound to a
            // and z118173 to b, while one or three arguments return the empty stream.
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
