/*
 * Matches the head of a call's argument list against m18188(m18176(A, B), a1 … a7) and, on
 * success, returns the value bound to m21628. apply binds the arguments to z118155, and m21672
 * tries z121679, which checks the outer functor. m21678 then matches the first argument through
 * z121675 and m21674. Using flatmap, it continues with the remaining arguments in z121673 by way
 * of call label 0. Each stage returns a Frame or KStream.theEmptyStream. On failure the fallback
 * m21680 decides between Compound.nil and Globals.FALSE.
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

    using Zenletia.Kablok.Runtime.utils;

    public class com_ms_win32_Ole32_CoGetInstanceFromFile : ClosureAtom
    {
        public com_ms_win32_Ole32_CoGetInstanceFromFile(Environment env)
            : base(env)
        { }
        public override Flowable apply(Compound args, Flowable exp,
                                       Globals globals)
        {
            Environment env = null;
            env = 
              MUtils.
                mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,
                      ((Compound)args), this.env);
            return m21672(env,globals);
        }
        /// <summary>
        /// Only the head of the bound list is matched. On success the frame is adjoined and
        /// m21628's value is returned as looked up, not applied.
        /// </summary>
        public Flowable m21672(Environment env, Globals globals)
        {
            Sexp xpr =
              env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable llog = null;
            Frame frm = PairFrame.nil;
            if (!((llog = z121679(xpr,frm,env,globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)llog.getHead());
                return (env.
                          lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21628));
            }
            else
            {
                // m21680 returns PairFrame.nil unchanged, so this branch depends on that frame,
                // not on xpr.
                if (!((llog =
                       (m21680(xpr,PairFrame.nil,env,globals))) ==
                      KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)llog.getHead());
                    return ((Flowable)Compound.nil);
                }
                else
                    return Globals.FALSE;
            }
        }
        /// <summary>
        /// Accepts any expression and returns the given frame.
        /// </summary>
        public Flowable m21680(Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            return cframe;
        }
        public Flowable z121679(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (!((exp =
                   WfeHelper.
                     wfeFunctorCheckExpression(exp,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)))) ==
                  null))
                return (m21678((((Compound)exp)).cdr,cframe,env,globals));
            else
                return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Matches the first argument with z121675. Each frame it yields is handed, via flatmap, to
        /// a GenericInternalFunction that calls back into this object with label 0 and the state
        /// {remaining arguments, env, globals}. An empty argument list fails at once.
        /// </summary>
        public Flowable m21678(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (!(exp == ((Compound)Compound.nil)))
                return (z121675(exp.car,cframe,env,globals).
                          flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)this),((int)0),((object[])new object[]{exp.cdr,env,globals})))));
            else
                return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Needs exactly seven remaining arguments and binds them in order to m18740, z118741,
        /// m18742, z118743, m18744, m21676 and z121677, on top of the first argument's frame. For
        /// m18188 with eight arguments, the first being (m18176 A B), the frame ends with nine
        /// bindings. With seven arguments in all, Length is 6 and the stream is empty.
        /// </summary>
        public Flowable z121673(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length()) == 7)
            {
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740,exp.car));
                exp = exp.cdr;
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741,exp.car));
                exp = exp.cdr;
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742,exp.car));
                exp = exp.cdr;
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743,exp.car));
                exp = exp.cdr;
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744,exp.car));
                exp = exp.cdr;
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21676,exp.car));
                exp = exp.cdr;
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121677,exp.car));
                exp = exp.cdr;
                return (cframe);
            }
            else
                return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Requires the first argument to be headed by m18176 and passes its argument list to
        /// m21674.
        /// </summary>
        public Flowable z121675(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (!((exp =
                   WfeHelper.
                     wfeFunctorCheckExpression(exp,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) ==
                  null))
                return (m21674((((Compound)exp)).cdr,cframe,env,globals));
            else
                return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Exactly two arguments, bound to m18172 and z118173. This frame becomes the starting
        /// cframe for z121673.
        /// </summary>
        public Flowable m21674(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length()) == 2)
            {
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
                exp = exp.cdr;
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
                exp = exp.cdr;
                return (cframe);
            }
            else
                return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Resumes the flatmap continuation. Label 0 unpacks state in the order m21678 packed it
        /// and uses arg, the first argument's frame, as cframe. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable vbl457 = null;
            switch (label)
            {
                case ((int)0):
                    vbl457 =
                      z121673((((Compound)((Compound)(state[ ((int)0 ) ])))),(Frame)arg,(Environment)((Environment)(state[ ((int)1 ) ])),(Globals)((Globals)(state[ ((int)2 ) ])));
                    break;
            }
            return vbl457;
        }
    }
}
