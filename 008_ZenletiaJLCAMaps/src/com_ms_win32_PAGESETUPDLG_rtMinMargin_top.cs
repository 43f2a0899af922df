/*
 * Matches the head of the closure's argument against an m30 form of exactly two arguments, then
 * builds the result through functions found in the environment. apply binds the arguments to m8 in
 * the environment captured at construction and calls m1532. m1532 tries two cases in order: the
 * structural matcher m1534 with z11533, then the catch-all z11537. A successful structural match
 * yields a frame holding m26 and z127. That frame is adjoined so that z11535 can look up m26.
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
    public class com_ms_win32_PAGESETUPDLG_rtMinMargin_top : ClosureAtom {
        public com_ms_win32_PAGESETUPDLG_rtMinMargin_top(Environment env) : base(env) {}
        
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Environment env = null;
            // Binding happens in this.env, the constructor's environment, rather than any
            // caller's.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
            return m1532(env,globals);
        }
        
        public Flowable m1532(Environment env,Globals globals) {
            // Both cases see only the head of the m8 value; later elements are ignored.
            Sexp e1533__pos = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable tempStream1534 = null;
            // Both cases start from this one empty frame. z11533 adds bindings only once the
            // length check has passed, so a failed first case adds none.
            Frame frame1536 = PairFrame.nil;
            if ((tempStream1534 = m1534(e1533__pos,frame1536,env,globals)) != KStream.theEmptyStream) {
                // The adjoined frame is where z11535 finds the bound m26.
                env = env.adjoin((Frame) tempStream1534.getHead());
                return z11535(env,globals);
            } else if ((tempStream1534 = z11537(e1533__pos,frame1536,env,globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) tempStream1534.getHead());
                // The fallback case returns the empty list. Globals.FALSE results only when
                // neither case produces a non-empty stream.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts anything: the incoming frame is returned without looking at expr.
        /// </summary>
        public Flowable z11537(Sexp expr,Frame cframe,Environment env,Globals globals) {
            return cframe;
        }
        
        public Flowable z11535(Environment env,Globals globals) {
            // z113 is applied to a list made from z11321's value. All of its solutions are forced
            // before the return expression runs, and the outcome is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            // With (m30 a b), the result is m16 applied to m32's result for a, followed by the
            // constant m1536.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1536.cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        
        public Flowable m1534(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // A null from the check means the head is not m30. The cdr removes the functor so that
            // only the arguments go to z11533.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z11533(((Compound) exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable z11533(Compound exp,Frame cframe,Environment env,Globals globals) {
            // Requires two arguments. (m30 a b) binds m26 to a and z127 to b, while other lengths
            // return the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
                exp = exp.cdr;
                // The frame doubles as the success stream; m1532 casts its head back to a Frame.
                return cframe;
            } else return KStream.theEmptyStream;
        }
    }
}
