/*
 * Closure for one mapping entry. apply binds the call arguments under m5224, and m6492 matches the
 * head of that value. An m5258 form with exactly two arguments passes m6494 and z16493, which bind
 * them as z15255 and z15241, and z16495 then produces the result from z15255 and the constant
 * m6496. Any other head falls to the catch-all z16497, whose match returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using ComMsWin32MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq;
    ///<summary>
    ///<p>Title: com.ms.win32.JOB_INFO_1.pMachineName</p>
    ///<p>Description: Maps the com.ms.win32.JOB_INFO_1.pMachineName SEXP</p>
    ///@version 1.0
    ///</summary>
    public class com_ms_win32_JOB_INFO_1_pMachineName : ClosureAtom {
        /// <summary>
        /// The given env is kept by the ClosureAtom base and used by apply as the env field.
        /// </summary>
        public com_ms_win32_JOB_INFO_1_pMachineName(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment tmpenv = null;
            // mmpat matches args against m5224 in the closure's env and yields the environment
            // that m6492 evaluates in.
            tmpenv = MUtils.mmpat(ComMsWin32MapSymbols.xxxx.m5224, args, env);
            return m6492(tmpenv, globals);
        }
        
        public Flowable m6492(Environment env, Globals globals) {
            // Matching looks only at the first element of the m5224 value, and any later elements
            // are ignored.
            Sexp tmpc = env.lookupVariable(ComMsWin32MapSymbols.xxxx.m5224).getHead();
            Flowable tb;
            Frame f = PairFrame.nil;
            // Rules are checked in order, with the m5258 rule before the catch-all.
            // KStream.theEmptyStream marks a failed match.
            if ((tb = m6494(tmpc, f, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the frame makes z15255 visible to z16495 through env.
                env = env.adjoin(((Frame)(tb.getHead())));
                return z16495(env, globals);
            } else if ((tb = z16497(tmpc, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tb.getHead())));
                return Compound.nil;
            } else {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Catch-all rule that succeeds for any expression, adding no bindings and returning the
        /// frame it received.
        /// </summary>
        public Flowable z16497(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// The first two z15229 calls are fully evaluated by forceAllSolutions before the final
        /// call is made. The final call's result is returned.
        /// </summary>
        public Flowable z16495(Environment env, Globals globals) {
            env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15229).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.m6436).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15229).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.z16437).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            // Example: with z15255 bound to p, m5260 is applied to (p). z15231 is applied to a
            // two-element list of that result and m6496.
            return env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15231).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.m5260).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15255).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(ComMsWin32MapSymbols.xxxxx.m6496)).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// A null from wfeFunctorCheckExpression means the functor is not m5258. Otherwise the
        /// argument list in the cdr goes to z16493.
        /// </summary>
        public Flowable m6494(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComMsWin32MapSymbols.xxxx.m5258)) != null) return z16493(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable z16493(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Needs exactly two arguments. For (m5258 p q), z15255 binds p and z15241 binds q,
            // while one argument or three give the empty stream.
            if (exp.Length() == (2)) {
                cframe = cframe.addBinding(new Binding(ComMsWin32MapSymbols.xxxx.z15255, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ComMsWin32MapSymbols.xxxx.z15241, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }
    }
}
