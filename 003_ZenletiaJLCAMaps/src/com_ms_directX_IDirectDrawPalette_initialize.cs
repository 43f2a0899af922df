/*
 * Implements a callable closure that pattern-matches its arguments and rewrites the matched input
 * into a new expression. apply binds the incoming arguments into an environment and z160953 takes
 * the head of one bound value, then tries three clauses in order. Each clause matcher returns
 * either a Frame of new bindings or KStream.theEmptyStream on failure. The first clause's matcher
 * chains a sub-match with a continuation through flatmap, which the runtime routes back into call
 * with label 0. The winning frame is adjoined to the environment, and the clause body builds its
 * result by calling functions looked up there.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// The closure keeps the Environment passed to its constructor in the base class, and apply
    /// matches against that environment.
    /// </summary>
    public class com_ms_directX_IDirectDrawPalette_initialize : ClosureAtom
    {
        
        public com_ms_directX_IDirectDrawPalette_initialize(Environment env):base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment tenv = null;
            // The argument pattern is matched against args in the captured environment, producing
            // tenv, where the variable m60892 holds the input that z160953 dispatches on.
            tenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, this.env);
            var result = z160953(tenv, globals);
            return result;
        }

        public Flowable z160953(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched, so any further elements of that value
            // are ignored by every clause.
            Sexp pSexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable result = null;
            // Each clause starts from the empty frame and adds bindings only as far as its own
            // pattern succeeds.
            Frame cframe = PairFrame.nil;
            // The first clause accepts the shape (z160911 (m60908 a b) x), with exactly two inner
            // arguments and exactly one trailing element. For that input the frame binds m60904 to
            // a, z160905 to b and z160957 to x.
            if ((result = z160959(pSexp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame in the result stream is used, so if the matcher ever
                // produced several frames the later ones would be dropped.
                env = env.adjoin((Frame)result.getHead());
                // The nested applies run innermost first, and each argument list is built by
                // consing onto Compound.nil. The result combines a call on m60904 with the
                // constant m25988, and a call on the constant m27210 with z160957, all under
                // m60914.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m25988.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m27210.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((result = z160961(pSexp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The second clause accepts only (m60920 x) and binds z160957 to x, the same name
                // the first clause uses.
                env = env.adjoin((Frame)result.getHead());
                // Globals.TRUE is the first argument to z160921. The rest is built from the
                // constants m25988, m27210 and m7352, plus the result of MUtils.theexecuting run
                // on m60946 with the value bound to z160957.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m25988.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m27210.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((result = m60962(pSexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The fallback clause binds nothing, so adjoining it leaves all lookups unchanged,
                // and its result is the empty list.
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Matches any expression by returning the frame it was given without change.
        /// </summary>
        public Flowable m60962(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z160961(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp is not headed by functor m60920, and
            // that null sends the match to the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
            {
                return m60960(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m60960(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a list of exactly one element, so both () and (x y) fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, exp.car));
                return cframe;
                
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable z160959(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
            {
                return m60958(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the argument list after z160911, in two stages. m60956 matches the first
        /// element, and for each resulting frame the continuation (label 0) matches the remaining
        /// elements in m60954.
        /// </summary>
        public Flowable m60958(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = m60956(exp.car, cframe, env, globals);
                // The remaining list, the environment and the globals are stored as state because
                // the continuation receives only the frame as its argument.
                return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m60954(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining list must hold exactly one element, which is bound to z160957 in the
            // frame produced by the first stage.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, exp.car));
                return cframe;
            
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m60956(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
            {
                return z160955(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable z160955(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length must be exactly 2. For (a b) the first element is bound to m60904 and the
            // second to z160905, and any other count yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable __result__ = null;
            switch (label)
            {
                case  0:
                {
                    // state follows the order set in m58958's sibling m60958, which is remaining
                    // list, Environment, Globals, while arg carries the Frame from m60956.
                    __result__ = m60954((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                }
            }
            // A label other than 0 leaves __result__ as null.
            return __result__;
        }
    }
}
