/*
 * Handles one argument passed to the closure. If its head is an m30 form with exactly two
 * arguments, the method builds a value through environment functions; otherwise it falls through
 * to simpler results. apply matches the incoming arguments against m8 in the closure's captured
 * environment, then hands off to m1522. m1522 tries the structural matcher m1524, which defers to
 * z11523, before the fallback z11527. A successful match produces a frame binding m26 and z127.
 * That frame is adjoined so z11525 can read m26.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_PAGESETUPDLG_rtMinMargin_right : ClosureAtom {
        public com_ms_win32_PAGESETUPDLG_rtMinMargin_right(Environment env) : base(env) {}
        
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Environment env = null;
            // The base environment is the one stored by the constructor.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
            return m1522(env,globals);
        }
        
        public Flowable m1522(Environment env,Globals globals) {
            // Only the first element bound to m8 is inspected; the rest is ignored.
            Sexp e1523__pos = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable tempStream1524 = null;
            // The empty starting frame is shared by both cases. Bindings are added only after the
            // length check succeeds, so a failed first case leaves the frame as it was.
            Frame frame1526 = PairFrame.nil;
            if ((tempStream1524 = m1524(e1523__pos,frame1526,env,globals)) != KStream.theEmptyStream) {
                // Without this adjoin, the lookup of m26 in z11525 would not see the matched
                // argument.
                env = env.adjoin((Frame) tempStream1524.getHead());
                return z11525(env,globals);
            } else if ((tempStream1524 = z11527(e1523__pos,frame1526,env,globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) tempStream1524.getHead());
                // Taken only when the structural match fails. Globals.FALSE follows only if this
                // case also yields the empty stream.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        
        /// <summary>
        /// Catch-all matcher: hands back its input frame untouched.
        /// </summary>
        public Flowable z11527(Sexp expr,Frame cframe,Environment env,Globals globals) {
            return cframe;
        }
        
        public Flowable z11525(Environment env,Globals globals) {
            // Calls z113 on a list built from z11321's value and forces every solution for its
            // effects. This happens before the return value is computed, and the result is thrown
            // away.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            // For (m30 a b), the result is m16 applied to m32's result for a, followed by the
            // constant m1526.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1526.cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        
        public Flowable m1524(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // A null result means the head is not m30. Taking the cdr passes just the argument
            // list on to z11523.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z11523(((Compound) exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable z11523(Compound exp,Frame cframe,Environment env,Globals globals) {
            // The argument count must be exactly two. With (m30 a b), m26 becomes a and z127
            // becomes b; any other count gives the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
                exp = exp.cdr;
                // Returning the frame as a Flowable lets m1522 cast its head back to a Frame.
                return cframe;
            } else return KStream.theEmptyStream;
        }
    }
}
