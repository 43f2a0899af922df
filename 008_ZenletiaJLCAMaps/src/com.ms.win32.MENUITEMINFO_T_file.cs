/*
 * Three closure atoms each take an argument list, match its first element against one clause
 * pattern, and build a result expression from symbols looked up in the environment. Each apply
 * binds the incoming args to symbol m12756 with MUtils.mmpat, and a dispatch method then reads the
 * head of that binding and runs a structural matcher on it. When the matcher succeeds, the Frame
 * it returns is adjoined to the environment before the body runs. When it returns
 * KStream.theEmptyStream, a catch-all clause decides between Compound.nil and Globals.FALSE. The
 * hSubMenu and wID classes have the same shape and differ only in the constant placed in their
 * result.
 */
namespace Zenletia.JLCA.Maps {
    using Kablok.Runtime.matcher;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok.Runtime.evaluator;
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator.streams;
    /// <summary>
    /// Closure over the environment given to its constructor. Only a head with functor z112777 and
    /// exactly two arguments reaches the body; any other head goes to the catch-all clause.
    /// </summary>
    public class com_ms_win32_MENUITEMINFO_T_hSubMenu : ClosureAtom {
        public com_ms_win32_MENUITEMINFO_T_hSubMenu(Environment env) : 
                base(env) {
        }
        /// <summary>
        /// Builds a new environment from this.env with args bound under m12756, then hands control
        /// to m17118.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, 
                        this.env);
            return m17118(env, globals);
        }
        public Flowable m17118(Environment env, Globals globals) {
            Sexp cond;
            Flowable cstream;
            Frame cframe;
            // Only the head of the bound argument list is matched, so neither clause looks at
            // later elements.
            cond = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            // Each clause attempt starts from PairFrame.nil, so the bindings a match makes depend
            // only on the head being tested.
            if (((cstream = m17120(cond, (cframe = PairFrame.nil), env, globals)) != KStream.theEmptyStream)) {
                // Adjoining the matched frame is what lets z117121 look up the value bound to
                // z112773.
                env = env.adjoin(((Frame)(cstream.getHead())));
                return z117121(env, globals);
            }
            else {
                // Catch-all clause: it is tried only after the z112777 pattern has failed.
                if (((cstream = m17122(cond, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
                    env = env.adjoin(((Frame)(cstream.getHead())));
                    return Compound.nil;
                }
                else {
                    // Reached only when the frame returned by the catch-all compares equal to
                    // KStream.theEmptyStream.
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Accepts any expression and returns the frame it is handed, which at its only call site
        /// is PairFrame.nil.
        /// </summary>
        public Flowable m17122(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable z117121(Environment env, Globals globals) {
            // Runs for effect only: forceAllSolutions drains the stream from z112761 applied to a
            // list that holds the value of m17030, and its result is discarded before the return
            // value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17030).
                        cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
            // Returns z112763 applied to a two-element list: first z112779 applied to the
            // one-element list of the value bound to z112773, then the constant xxxxx.z117003. For
            // a head of the form (z112777 a b), the call is z112763 on [z112779 on [a], z117003].
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).
                        apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).
                                cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).
                        cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                            xxxxx.z117003)).cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), 
                        null, globals);
        }
        public Flowable m17120(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression yields null when exp does not have functor z112777;
            // otherwise the cdr of the result is the argument list checked below.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                        xxxx.z112777);
            if ((exp != null)) {
                return z117119(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable z117119(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required. A head with one or three arguments returns the
            // empty stream, and m17118 then tries the catch-all clause.
            if ((exp.Length() == 2)) {
                // First argument is bound to z112773, the only binding the body reads.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                                    xxxx.z112773, ((Flowable)(exp.car))));
                exp = exp.cdr;
                // Second argument is bound to m12774.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                                    xxxx.m12774, ((Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame itself is the success value, and the caller compares it against the
                // empty stream.
                return cframe;
            }
            else {
                // Signals no match, so the caller falls through to the catch-all clause.
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Closure whose pattern is functor z112789 with exactly one argument; its body builds a deeper
    /// nested call than the other two classes.
    /// </summary>
    public class com_ms_win32_MENUITEMINFO_T_MENUITEMINFO_T : ClosureAtom {
        public com_ms_win32_MENUITEMINFO_T_MENUITEMINFO_T(Environment env) : 
                base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, 
                        this.env);
            // Dispatch starts from an environment where args is bound under m12756.
            return z117127(env, globals);
        }
        public Flowable z117127(Environment env, Globals globals) {
            Sexp cond;
            Flowable cstream;
            Frame cframe;
            cond = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            // The single-argument pattern is tried first, starting from an empty frame.
            if (((cstream = z117129(cond, (cframe = PairFrame.nil), env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(cstream.getHead())));
                return m17130(env, globals);
            }
            else {
                // Same fallback rule as the other classes: it yields Compound.nil unless the frame
                // returned equals the empty stream.
                if (((cstream = z117131(cond, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
                    env = env.adjoin(((Frame)(cstream.getHead())));
                    return Compound.nil;
                }
                else {
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Accepts any expression and returns the frame it receives.
        /// </summary>
        public Flowable z117131(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable m17130(Environment env, Globals globals) {
            // Performs the same effect-only call on z112761 with the value of m17030 before
            // building the result.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17030).
                        cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
            // Evaluation runs innermost first. z112765 is called with no arguments, and m12764 is
            // applied to [that result]. z112763 is applied to [that, xxxxx.z117031], and z112793
            // is called with no arguments. m12792 is applied to [the z112763 result, the z112793
            // result], and z112791 wraps all of it in a one-element list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.
                            m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).
                            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).
                                apply(Compound.nil, null, globals).
                                cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).
                            cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                                xxxxx.z117031)).cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), 
                        null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                            xxxx.z112793).apply(Compound.nil, null, globals).
                        cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), null, globals).
                cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals);
        }
        public Flowable z117129(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Returns null unless the head has functor z112789; the cdr of a non-null result holds
            // the arguments.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                        xxxx.z112789);
            if ((exp != null)) {
                return m17128(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable m17128(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one argument is required: the list must be non-nil and its cdr nil. For
            // example, (z112789 x) binds m12774 to x, while (z112789) or (z112789 x y) return the
            // empty stream.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                                    xxxx.m12774, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Same dispatch, pattern and two-argument rule as the hSubMenu class; only the constant in the
    /// result differs.
    /// </summary>
    public class com_ms_win32_MENUITEMINFO_T_wID : ClosureAtom {
        public com_ms_win32_MENUITEMINFO_T_wID(Environment env) : 
                base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, 
                        this.env);
            // Runs the clause dispatch on the environment that now binds args under m12756.
            return m17136(env, globals);
        }
        public Flowable m17136(Environment env, Globals globals) {
            Sexp cond;
            Flowable cstream;
            Frame cframe;
            cond = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            // Tries the z112777 two-argument pattern first, starting from an empty frame.
            if (((cstream = m17138(cond, (cframe = PairFrame.nil), env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(cstream.getHead())));
                return z117139(env, globals);
            }
            else {
                // Catch-all clause, tried only when the head does not match.
                if (((cstream = m17140(cond, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
                    env = env.adjoin(((Frame)(cstream.getHead())));
                    return Compound.nil;
                }
                else {
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Matches anything and passes back the frame it is given.
        /// </summary>
        public Flowable m17140(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable z117139(Environment env, Globals globals) {
            // Runs only for its effect: all solutions of z112761 on the value of m17030 are forced
            // before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17030).
                        cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
            // The result has the same form as in hSubMenu but ends with xxxxx.m3876. For a head
            // (z112777 a b), it is z112763 on [z112779 on [a], m3876].
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).
                        apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).
                                cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).
                        cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                            xxxxx.m3876)).cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), 
                        null, globals);
        }
        public Flowable m17138(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Both the functor and the argument count must match before any binding is made.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                        xxxx.z112777);
            if ((exp != null)) {
                return z117137(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable z117137(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Any argument count other than two fails the match and returns the empty stream.
            if ((exp.Length() == 2)) {
                // Binds the first argument under z112773, which the z112779 call in the body
                // reads.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                                    xxxx.z112773, ((Flowable)(exp.car))));
                exp = exp.cdr;
                // Binds the second argument under m12774.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
                                    xxxx.m12774, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
