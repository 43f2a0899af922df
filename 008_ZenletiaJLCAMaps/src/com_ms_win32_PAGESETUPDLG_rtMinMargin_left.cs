/*
 * Checks whether the first argument passed to this closure is a form headed by the m30 functor
 * with exactly two arguments. If it is, the result comes from functions looked up in the
 * environment. apply binds the incoming arguments to m8 in the closure's own environment. m1512
 * then takes the head of that binding and tries two cases in order. m1514 and z11513 do the
 * structural check and put m26 and z127 into a fresh frame. That frame is adjoined before z11515
 * runs, so its lookups can see the bound arguments.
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
    public class com_ms_win32_PAGESETUPDLG_rtMinMargin_left : ClosureAtom {
        public com_ms_win32_PAGESETUPDLG_rtMinMargin_left(Environment env) : base(env) {}
        
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Environment env = null;
            // Arguments are bound onto the environment captured at construction, not onto a
            // caller's environment.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
            return m1512(env,globals);
        }
        
        public Flowable m1512(Environment env,Globals globals) {
            // Only the head of the m8 value is examined; both cases ignore any further elements.
            Sexp e1513__pos = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable tempStream1514 = null;
            // Both cases receive this same empty frame. z11513 adds bindings only after its length
            // check passes, so a failed first attempt leaves nothing behind for the second case.
            Frame frame1516 = PairFrame.nil;
            if ((tempStream1514 = m1514(e1513__pos,frame1516,env,globals)) != KStream.theEmptyStream) {
                // Adjoining the matched frame is what lets z11515's lookup of m26 find the form's
                // first argument.
                env = env.adjoin((Frame) tempStream1514.getHead());
                return z11515(env,globals);
            } else if ((tempStream1514 = z11517(e1513__pos,frame1516,env,globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) tempStream1514.getHead());
                // The second case yields an empty list. Globals.FALSE is returned only if neither
                // case produces a non-empty stream.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        
        /// <summary>
        /// Fallback matcher: returns the frame it is given without inspecting expr.
        /// </summary>
        public Flowable z11517(Sexp expr,Frame cframe,Environment env,Globals globals) {
            return cframe;
        }
        
        public Flowable z11515(Environment env,Globals globals) {
            // Applies z113 to an argument list built from the value of z11321. forceAllSolutions
            // drives it to completion before the result is built, and its own result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            // For the form (m30 a b), the result is m16 applied to a list holding m32's result for
            // a, followed by the constant m1516.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1516.cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        
        public Flowable m1514(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // A null from the functor check means the expression is not headed by m30. The cdr
            // strips the functor so that only the arguments reach z11513.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z11513(((Compound) exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable z11513(Compound exp,Frame cframe,Environment env,Globals globals) {
            // Exactly two arguments are required. (m30 a b) binds m26 to a and z127 to b, while
            // one or three arguments give the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
                exp = exp.cdr;
                // The frame itself is the success value; m1512 casts the head of what comes back
                // to a Frame.
                return cframe;
            } else return KStream.theEmptyStream;
        }
    }
}
