/*
 * Rewrites a call whose head is m30 with exactly two arguments. The arguments arrive under m8, and
 * the head of that value is matched. The two arguments are bound as m26 and z127 and adjoined to
 * the environment. translateFieldAccess then uses m26 to build a list ending in the constant
 * z15091. A head of any other shape returns Compound.nil.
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
    public class com_ms_win32_SHFILEINFO_iIcon : ClosureAtom
    {
        public com_ms_win32_SHFILEINFO_iIcon(Environment env) : base(env)
        {
        }

        /// <summary>
        /// The arguments are bound under m8 by MUtils.mmpat before evaluate reads them.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment funenv = null;
            funenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.evaluate(funenv, globals);
        }//End apply method

        public Flowable evaluate(Environment env, Globals globals)
        {
            // Matching looks only at the head of the value bound to m8.
            Sexp p = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable s = null;
            Frame aFrame = PairFrame.nil;
            // Rules are tried in order: field access first, then the catch-all. The empty stream
            // means a rule failed.
            if ((s = this.matchFieldAccess(p, (Frame)(aFrame), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The matched frame is adjoined so m26 and z127 resolve in translateFieldAccess.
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
        /// Gives back cframe unchanged for any expression.
        /// </summary>
        public Flowable matchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }//End matchOtherwise method

        public Flowable translateFieldAccess(Environment env, Globals globals)
        {
            // Calls z113 on the list (m4646) and forces all solutions before the result is
            // assembled. The returned value is not kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Globals)globals).forceAllSolutions();
            // With m26 bound to x, m32 is applied to (x). Its result is consed onto (z15091), and
            // m16 is applied to that pair list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Globals)globals).cross((InternalFunction)(Compound.consFunc), (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z15091).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)))), (Flowable)null, (Globals)globals);
        }//End translateFieldAccess method

        public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-null only when the functor is m30. The cdr passed on excludes the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return this.bindFieldAccess(((Compound)(exp)).cdr, (Frame)(cframe), env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }//End matchFieldAccess method

        public Flowable bindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Two arguments exactly. (m30) or (m30 x) yields the empty stream.
            if ((exp).Length() == 2)
            {
                // addBinding returns a new frame, so cframe is reassigned. The first argument goes
                // to m26 and the second to z127.
                cframe = (Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
                cframe = (Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }//End bindFieldAccess method
    }//End com_ms_win32_SHFILEINFO_iIcon

}//End Zenletia.JLCA.Maps
