/*
 * Three closure atoms for the Zenletia.Kablok.Runtime evaluator. Each one binds its argument list
 * against the pattern keyed z118155 through MUtils.mmpat and takes the head of that binding. It
 * then tries two match methods on that head in turn. The frame from the first match that does not
 * return KStream.theEmptyStream is adjoined onto the environment. A first-match success runs a
 * body, a second-match success yields Compound.nil, and no match yields Globals.FALSE. Each body
 * forces every solution of two calls, then returns the result of a nested call built from closures
 * looked up in the environment.
 */
#pragma warning disable CS0105
#pragma warning disable CS0164
#pragma warning disable CS0219
#pragma warning disable CS0162

namespace Zenletia.JLCA.Maps {
    #region NCCALCSIZE_PARAMS
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;

    

    /// <summary>
    /// A closure atom whose match methods do no matching: both return the frame they are given, so
    /// which branch runs depends only on whether PairFrame.nil equals the empty stream.
    /// </summary>
    public class com_ms_win32_NCCALCSIZE_PARAMS:ClosureAtom {
        public com_ms_win32_NCCALCSIZE_PARAMS(Environment env) : base(env) { }
        
        
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment vars = null;
            // mmpat binds the incoming args under the z118155 key in a new environment derived
            // from the captured env, and m19152 reads that binding back.
            vars = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env); /* xxxx */
            return m19152(vars, globals);
        }			

        /// <summary>
        /// Dispatches on the matched expression. Each successful match frame is adjoined to env
        /// before the body runs, so the body's lookups can see the frame's bindings.
        /// </summary>
        public Flowable m19152(Environment env, Globals globals){
            Sexp sexp = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 /* xxxx */).getHead();
            Flowable s = null; Frame cframe = PairFrame.nil; 			
            // Comparison is by reference against KStream.theEmptyStream, which is the match
            // methods' failure signal; any other value is taken to be a Frame through its head.
            if((s = z119153(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)s.getHead()); /* new local variables */
                return m19154(env, globals);
            }
            else if((s = m19158(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
                // Fallback branch: its frame is adjoined, but the result is Compound.nil rather
                // than the body's value.
                env = env.adjoin((Frame)s.getHead()); /* new local variables */
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback match; returns the frame it receives unchanged without inspecting expr.
        /// </summary>
        public Flowable m19158(Sexp expr, Frame cframe, Environment env, Globals globals){
            return cframe;

        }

        /// <summary>
        /// The two forceAllSolutions calls run first and their results are dropped, so whatever
        /// they evaluate happens before the let call below is built.
        /// </summary>
        public Flowable m19154(Environment env, Globals globals){
            // The closure under m18160 is applied to an argument list made by joining the value
            // under z119155 with Compound.nil through consFunc. forceAllSolutions on its result
            // drains every answer.
            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 /* forceAllSolutions */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119155 /* fname */).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 /* forceAllSolutions */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156 /* dwNumberOfFields */).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Builds the let call bottom-up: listof is applied to no arguments, bindings to that
            // result, and let to the bindings result followed by the quoted constant z119157.
            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 /* let */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 /* bindings */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 /* listof */).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119157 /* '( */.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Primary match; like m19158 it hands back the incoming frame unchanged.
        /// </summary>
        public Flowable z119153(Sexp expr, Frame cframe, Environment env, Globals globals){
            return cframe;

        }




		
    }
    #endregion // NCCALCSIZE_PARAMS
    #region lppos
    

    /// <summary>
    /// A closure atom that accepts only a compound headed by the m18176 functor with exactly two
    /// arguments. It binds those to x and y before running its body.
    /// </summary>
    public class com_ms_win32_NCCALCSIZE_PARAMS_lppos:ClosureAtom {
        public com_ms_win32_NCCALCSIZE_PARAMS_lppos(Environment env) : base(env) { }
        
        
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment vars = null;
            vars = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env); /* xxxx */
            return z119163(vars, globals);
        }			

        /// <summary>
        /// Same dispatch as m19152, except the first match receives the local cframe, which holds
        /// the same PairFrame.nil the fallback receives.
        /// </summary>
        public Flowable z119163(Environment env, Globals globals){
            Sexp sexp = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 /* xxxx */).getHead();
            Flowable s = null; Frame cframe = PairFrame.nil; 			
            // A two-argument compound with the right functor, such as the functor applied to a and
            // b, gives a frame {x→a, y→b}. One or three arguments give the empty stream and fall
            // through to m19168.
            if((s = z119165(sexp, cframe, env, globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)s.getHead()); /* new local variables */
                return m19166(env, globals);
            }
            else if((s = m19168(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)s.getHead()); /* new local variables */
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable m19168(Sexp expr, Frame cframe, Environment env, Globals globals){
            return cframe;

        }

        /// <summary>
        /// After the same two forced calls as the first atom, the let form receives the result of
        /// applying the m18178 closure to the bound x, followed by the constant z119167.
        /// </summary>
        public Flowable m19166(Environment env, Globals globals){
            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 /* forceAllSolutions */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119155 /* fname */).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 /* forceAllSolutions */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156 /* dwNumberOfFields */).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // x was bound from the first argument by m19164 and is visible here only because
            // z119163 adjoined that frame to env.
            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 /* let */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178 /* apply */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 /* x */).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119167 /* sx */.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Checks the functor first; only when the check returns a non-null expression are its
        /// arguments, the cdr, passed on for arity checking and binding.
        /// </summary>
        public Flowable z119165(Sexp exp, Frame cframe, Environment env, Globals globals){
            // A null result from wfeFunctorCheckExpression signals a functor mismatch, which is
            // turned into the empty-stream failure value.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 /* lpwndpos */)) != null)
                return m19164(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds positionally. The first argument goes to m18172 and the second to z118173, each
        /// added to cframe in turn, so the returned frame holds both.
        /// </summary>
        public Flowable m19164(Compound exp, Frame cframe, Environment env, Globals globals){
            // Arity gate: any length other than 2 fails, so no partial frame is ever returned.
            if(exp.Length() == 2){
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 /* x */, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173 /* y */, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }




		
    }
    #endregion // lppos
    #region NCCALCSIZE_PARAMS
    

    /// <summary>
    /// A closure atom that accepts only a compound headed by the m18188 functor with exactly one
    /// argument. It binds that argument under z118173.
    /// </summary>
    public class com_ms_win32_NCCALCSIZE_PARAMS_NCCALCSIZE_PARAMS:ClosureAtom {
        public com_ms_win32_NCCALCSIZE_PARAMS_NCCALCSIZE_PARAMS(Environment env) : base(env) { }
        
        
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment vars = null;
            vars = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env); /* xxxx */
            return z119173(vars, globals);
        }			

        /// <summary>
        /// Same dispatch shape as the other atoms, with z119175 as the real match and z119177 as
        /// the fallback.
        /// </summary>
        public Flowable z119173(Environment env, Globals globals){
            Sexp sexp = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 /* xxxx */).getHead();
            Flowable s = null; Frame cframe = PairFrame.nil; 			
            if((s = z119175(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)s.getHead()); /* new local variables */
                return m19176(env, globals);
            }
            else if((s = z119177(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)s.getHead()); /* new local variables */
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable z119177(Sexp expr, Frame cframe, Environment env, Globals globals){
            return cframe;

        }

        /// <summary>
        /// The result nests four calls. listof feeds bindings, which feeds let along with the
        /// quoted z119157. let's result and fish-out's result, called with no arguments, become the
        /// two arguments of defines, whose result is the sole argument to local.
        /// </summary>
        public Flowable m19176(Environment env, Globals globals){
            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 /* forceAllSolutions */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119155 /* fname */).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 /* forceAllSolutions */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156 /* dwNumberOfFields */).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Only local's result is returned; every inner result exists just to become an
            // argument one level up.
            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190 /* local */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191 /* defines */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 /* let */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 /* bindings */).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 /* listof */).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119157 /* '( */.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192 /* fish-out */).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Functor check against the m18188 key; on success only the argument list after the
        /// functor is examined.
        /// </summary>
        public Flowable z119175(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188  /* hwnd */)) != null)
                return m19174(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Single-argument binder: it checks for a one-element list directly instead of calling
        /// Length().
        /// </summary>
        public Flowable m19174(Compound exp, Frame cframe, Environment env, Globals globals){
            // Non-nil with a nil cdr means exactly one element. An empty list or two or more
            // arguments return the empty stream.
            if(exp != Compound.nil && exp.cdr == Compound.nil){
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)((Sexp)exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }




		
    }
    #endregion // NCCALCSIZE_PARAMS
}
