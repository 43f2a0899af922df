using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
    /// <summary>A ClosureAtom</summary>
    public class com_ms_win32_LPTHREAD_START_ROUTINE_LPTHREAD_START_ROUTINE : ClosureAtom {
        /// <summary>Creates a new instance of com_ms_win32_LPTHREAD_START_ROUTINE_LPTHREAD_START_ROUTINE </summary>
        /// <param name="env">Environment</param>
        public com_ms_win32_LPTHREAD_START_ROUTINE_LPTHREAD_START_ROUTINE(Environment env): base (env) {
        }

        /// <summary>Evaluates or matches a fact</summary>
        /// <param name="args">Arguments to the method</param>
        /// <param name="exp">unused</param>
        /// <param name="globals">The environment globals</param>
        /// <returns>A Flowable</returns>
        /// @throws EvalException 
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Environment newEnv = null;
            // The incoming arguments are matched against a fixed pattern, and the bindings are
            // placed in a fresh environment derived from this closure's environment.
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
            return m13692(newEnv,globals);
        }

        /// <summary>Tries each clause against the bound argument</summary>
        /// <param name="env">The environment holding the arguments</param>
        /// <param name="globals">The environment globals</param>
        /// <returns>The result of the first matching clause, or FALSE</returns>
        /// @throws EvalException 
        public Flowable m13692(Environment env,Globals globals) {
            
            // Only the head of the bound value is matched, so any further elements in it are
            // ignored by the clauses.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Clauses are tried in order; the specific functor match must come first, because the
            // catch-all clause below accepts every expression and would otherwise hide it.
            if ((result = m13694(exp,cframe,env,globals)) != KStream.theEmptyStream) {
                // The frame carrying the bound argument is adjoined before the rewrite runs, since
                // the rewrite reads its inputs through environment lookups.
                env = env.adjoin((Frame)result.getHead());
                return z113695(env,globals);
            }
            else if ((result = z113697(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            // Reached only if both clauses return the empty stream, which the catch-all clause as
            // written never does.
            return Globals.FALSE;
        }

        /// <summary>Matches any expression</summary>
        /// <param name="expr">The expression to match</param>
        /// <param name="cframe">The frame of bindings</param>
        /// <param name="env">The environment used to catch typedefns</param>
        /// <param name="globals">The environment globals</param>
        /// <returns>The unchanged frame</returns> 
        /// @throws MatchException  
        public Flowable z113697(Sexp expr,Frame cframe,Environment env,Globals globals) {
            // Binds nothing and never fails, acting as the fallback clause.
            return cframe;
        }

        /// @throws EvalException 
        public Flowable z113695(Environment env,Globals globals) {
            // This call is forced to all solutions before the result is built so that its effects
            // take place eagerly; a lazily evaluated stream would otherwise never run it, because
            // its value is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113673).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
            // Builds the resulting type reference as nested applications, each argument list
            // formed by consing onto the empty compound; the values bound earlier in the
            // environment feed the inner calls.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13696).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13674).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals);
        }

        /// <summary> checks if the expression has the expected functor</summary>
        /// <param name="exp">The expression to match</param>
        /// <param name="cframe">The frame of bindings</param>
        /// <param name="env">The environment used to catch typedefns</param>
        /// <param name="globals">The environment globals</param>
        /// <returns>The frame with the argument bound, or the empty stream</returns> 
        /// @throws MatchException  
        public Flowable m13694(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // Only an expression whose functor matches the expected one reaches argument binding;
            // any other shape yields the empty stream, so the caller falls through to the next
            // clause.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return z113693(((Compound)exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>Binds the single argument of the expression</summary>
        /// <param name="exp">The argument list</param>
        /// <param name="cframe">The frame of bindings</param>
        /// <param name="env">The environment used to catch typedefns</param>
        /// <param name="globals">The environment globals</param>
        /// <returns>The frame with the argument bound, or the empty stream</returns>
        /// @throws MatchException  
        public Flowable z113693(Compound exp,Frame cframe,Environment env,Globals globals) {
            // Exactly one argument is accepted: an empty list or a list of two or more elements
            // both fail the match, so a thread-start routine with a different arity is not bound.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                // The single argument is recorded in the frame so the rewrite clause can look it
                // up from the environment after the frame is adjoined.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
