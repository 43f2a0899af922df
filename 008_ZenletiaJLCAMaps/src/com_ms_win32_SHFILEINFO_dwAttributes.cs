/*
 * Rewrites one call form into a new expression. apply binds the incoming arguments under m8, and
 * evaluate takes the head of that value. matchFieldAccess accepts that head only if it is a
 * compound with functor m30 followed by exactly two items. Those items are bound as m26 and z127,
 * and translateFieldAccess builds the result from them. A form that does not match yields
 * Compound.nil.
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
    public class com_ms_win32_SHFILEINFO_dwAttributes : ClosureAtom
    {
        public com_ms_win32_SHFILEINFO_dwAttributes(Environment env) : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat places args under m8 in an environment built from the closure's env.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment funenv = null;
            funenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.evaluate(funenv, globals);
        }//End apply method

        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the head of the m8 value is matched.
            Sexp p = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable s = null;
            Frame aFrame = PairFrame.nil;
            // A matcher returns KStream.theEmptyStream on failure and a frame on success, so the
            // first rule that fits is chosen.
            if ((s = this.matchFieldAccess(p, (Frame)(aFrame), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the frame puts m26 and z127 in scope for the lookups in
                // translateFieldAccess.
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
        /// Returns the frame it is given unchanged, for any expression.
        /// </summary>
        public Flowable matchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }//End matchOtherwise method

        public Flowable translateFieldAccess(Environment env, Globals globals)
        {
            // Applies z113 to a one-element list holding m4646 and forces all of its solutions.
            // The result is discarded, and this call runs before the return value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Globals)globals).forceAllSolutions();
            // For a head (m30 x y), m32 is applied to (x), that result is consed onto a list
            // holding m5072, and m16 is applied to the two-element list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Globals)globals).cross((InternalFunction)(Compound.consFunc), (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m5072).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)))), (Flowable)null, (Globals)globals);
        }//End translateFieldAccess method

        public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the functor is not m30. Passing on the cdr drops the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return this.bindFieldAccess(((Compound)(exp)).cdr, (Frame)(cframe), env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }//End matchFieldAccess method

        public Flowable bindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required, so (m30 x) falls through to matchOtherwise.
            if ((exp).Length() == 2)
            {
                // addBinding returns the extended frame, so it is reassigned. The first argument
                // becomes m26 and the second z127.
                cframe = (Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
                cframe = (Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }//End bindFieldAccess method
    }//End com_ms_win32_SHFILEINFO_dwAttributes

}//End Zenletia.JLCA.Maps
