/*
 * Closure for one mapping entry. apply binds the call arguments under m5224, and m6502 examines
 * the head of that binding. If the head is an m5258 form with exactly two arguments, m6504 and
 * z16503 bind them as z15255 and z15241, and z16505 runs the mapping body. Otherwise the catch-all
 * z16507 is tried, and a match there yields Compound.nil.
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
    ///<p>Title: com.ms.win32.JOB_INFO_1.Position</p>
    ///<p>Description: Maps the com.ms.win32.JOB_INFO_1.Position SEXP</p>
    ///@version 1.0
    ///</summary>
    public class com_ms_win32_JOB_INFO_1_Position : ClosureAtom {
        /// <summary>
        /// Stores env in the base ClosureAtom, and apply later reads it through the env field.
        /// </summary>
        public com_ms_win32_JOB_INFO_1_Position(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment tmpenv = null;
            // mmpat matches args against the pattern variable m5224 in the closure's env and
            // returns the environment that m6502 works in.
            tmpenv = MUtils.mmpat(ComMsWin32MapSymbols.xxxx.m5224, args, env);
            return m6502(tmpenv, globals);
        }
        
        public Flowable m6502(Environment env, Globals globals) {
            // Only the first element of the m5224 binding is examined, and any later elements are
            // ignored.
            Sexp tmpc = env.lookupVariable(ComMsWin32MapSymbols.xxxx.m5224).getHead();
            Flowable tb;
            Frame f = PairFrame.nil;
            // The rules are tried in order, the m5258 match first and then the catch-all. An empty
            // stream means the rule did not match.
            if ((tb = m6504(tmpc, f, env, globals)) != KStream.theEmptyStream) {
                // Layers the matched frame over env so that z16505 can look up z15255.
                env = env.adjoin(((Frame)(tb.getHead())));
                return z16505(env, globals);
            } else if ((tb = z16507(tmpc, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tb.getHead())));
                return Compound.nil;
            } else {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Catch-all rule that accepts any expression, binds nothing and hands back the frame it
        /// was given.
        /// </summary>
        public Flowable z16507(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// The two z15229 calls run first, and forceAllSolutions drains each result stream so their
        /// effects happen before the final call. The final call's result is returned as is.
        /// </summary>
        public Flowable z16505(Environment env, Globals globals) {
            env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15229).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.m6436).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15229).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.z16437).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            // Example: with z15255 bound to a, m5260 is applied to the one-element list (a).
            // z15231 then receives a two-element list of that result followed by the constant
            // m6506.
            return env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15231).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.m5260).apply((env.lookupVariable(ComMsWin32MapSymbols.xxxx.z15255).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(ComMsWin32MapSymbols.xxxxx.m6506)).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression gives null unless exp has the functor m5258. On success, its
        /// cdr, the argument list, is passed to z16503.
        /// </summary>
        public Flowable m6504(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComMsWin32MapSymbols.xxxx.m5258)) != null) return z16503(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable z16503(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly two arguments. For (m5258 a b), z15255 binds a and z15241 binds b,
            // while (m5258 a) or (m5258 a b c) gives the empty stream.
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
