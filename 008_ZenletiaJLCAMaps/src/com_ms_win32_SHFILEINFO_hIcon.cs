/*
 * Turns a call whose head has the form (m30 x y) into a new expression. apply stores the arguments
 * under m8, and evaluate matches the head of that value. On a match, bindFieldAccess binds x as
 * m26 and y as z127, and the frame is adjoined before translateFieldAccess reads those names. The
 * result ends in the constant z14935. Any other head gives Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_SHFILEINFO_hIcon : ClosureAtom
    {
        public com_ms_win32_SHFILEINFO_hIcon(Environment env) : base(env)
        {
        }

        /// <summary>
        /// mmpat binds args to m8 in a fresh environment derived from env, and evaluate reads from
        /// that environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment funenv = null;
            funenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.evaluate(funenv, globals);
        }//End apply method

        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the first element of the m8 value takes part in matching.
            Sexp p = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable s = null;
            Frame aFrame = PairFrame.nil;
            // The empty stream signals no match, and anything else is a frame of bindings.
            if ((s = this.matchFieldAccess(p, (Frame)(aFrame), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Makes m26 and z127 visible to the lookups in translateFieldAccess.
                env = env.adjoin((Frame)(s.getHead()));
                return this.translateFieldAccess(env, globals);
            }
            else if ((s = this.matchOtherwise(p, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(s.getHead()));
                return Compound.nil;
            }
            return Globals.FALSE;
        }//End evaluate method

        /// <summary>
        /// Catch-all rule: hands back cframe, here PairFrame.nil, whatever expr is.
        /// </summary>
        public Flowable matchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }//End matchOtherwise method

        public Flowable translateFieldAccess(Environment env, Globals globals)
        {
            // z113 is applied to a list holding only m4646, and every solution is forced for its
            // effects. Its value is ignored.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Globals)globals).forceAllSolutions();
            // For example, with m26 bound to x, m16 is applied to the two-element list of m32's
            // result on (x) followed by z14935.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Globals)globals).cross((InternalFunction)(Compound.consFunc), (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14935).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)))), (Flowable)null, (Globals)globals);
        }//End translateFieldAccess method

        public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless the functor is m30. The cdr is the
            // argument list without the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return this.bindFieldAccess(((Compound)(exp)).cdr, (Frame)(cframe), env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }//End matchFieldAccess method

        public Flowable bindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A length other than two, such as (m30 x y z), returns the empty stream.
            if ((exp).Length() == 2)
            {
                // The frame is reassigned because addBinding returns the extended frame. The order
                // sets x to m26 and y to z127.
                cframe = (Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
                cframe = (Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }//End bindFieldAccess method
    }//End com_ms_win32_SHFILEINFO_hIcon

}//End Zenletia.JLCA.Maps
