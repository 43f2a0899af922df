/*
 * Closure for one mapping entry. apply binds its arguments under m5224, and m6482 tests the first
 * element of that binding against two rules in turn. An m5258 form with exactly two arguments is
 * matched by m6484 and z16483, which bind the arguments as z15255 and z15241 before z16485
 * computes the result. Failing that, the catch-all z16487 is tried, and its match returns
 * Compound.nil.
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
    ///<p>Title: com.ms.win32.JOB_INFO_1.pDocument</p>
    ///<p>Description: Maps the com.ms.win32.JOB_INFO_1.pDocument SEXP</p>
    ///@version 1.0
    ///</summary>
    public class com_ms_win32_JOB_INFO_1_pDocument : ClosureAtom {
        /// <summary>
        /// Passes env to the ClosureAtom base, where apply reads it through the env field.
        /// </summary>
        public com_ms_win32_JOB_INFO_1_pDocument(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment tmpenv = null;
            // mmpat binds args to the pattern variable m5224 within the closure's env, and m6482
            // runs in the returned environment.
            tmpenv = MUtils.mmpat(ComMsWin32MapSymbols.xxxx.m5224, args, env);
            return m6482(tmpenv, globals);
        }
        
        public Flowable m6482(Environment env, Globals globals) {
            // Only the head of the m5224 value takes part in matching, and any further elements
            // are ignored.
            Sexp tmpc = env.lookupVariable(ComMsWin32MapSymbols.xxxx.m5224).getHead();
            Flowable tb;
            Frame f = PairFrame.nil;
            // A rule fails by returning KStream.theEmptyStream, and on failure control moves to
            // the next rule.
            if ((tb = m6484(tmpc, f, env, globals)) != KStream.theEmptyStream) {
                // The matched bindings are adjoined so that z16485 can resolve z15255 through env.
                env = env.adjoin(((Frame)(tb.getHead())));
                return z16485(env, globals);
            } else if ((tb = z16487(tmpc, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tb.getHead())));
                return Compound.nil;
            } else {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Fallback rule that matches anything and returns the incoming frame with no new bindings.
        /// </summary>
        public Flowable z16487(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Both z15229 calls are forced with forceAllSolutions before the last call, so their
        /// effects occur first. Only the last call's result is returned.
        /// </summary>
        public Flowable z16485(Environment env, Globals globals) {
            env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15229).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.m6436).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15229).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.z16437).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            // Example: if z15255 holds x, m5260 gets the list (x). z15231 then gets a list of that
            // result and the constant m6486.
            return env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15231).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.m5260).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15255).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(ComMsWin32MapSymbols.xxxxx.m6486)).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null when the functor is not m5258. Otherwise z16483
        /// receives the cdr, which holds the arguments.
        /// </summary>
        public Flowable m6484(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComMsWin32MapSymbols.xxxx.m5258)) != null) return z16483(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable z16483(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only a two-argument list matches. For (m5258 x y), z15255 is bound to x and z15241
            // to y, and any other count returns the empty stream.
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
