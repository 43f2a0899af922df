/*
 * Three rule closures for the Kablok runtime, each run when its apply receives arguments that
 * MUtils.mmpat binds under RuleSymbols.z137381. Each resolve method takes the head of that binding
 * and tries a primary match, then an alternate match, both starting from the empty PairFrame. It
 * adjoins the first result that is not KStream.theEmptyStream to the environment before acting on
 * it. A primary match runs a fixed chain of functions found in the environment and returns the
 * last call's result; an alternate match returns Compound.nil, and no match returns Globals.FALSE.
 * UD_MAXVAL and UD_MINVAL differ only in the EmptyHolder atom their chains pass last.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3218_nmtq {
    /// <summary>
    /// The names the WINSTAENUMPROC maps write out: the class, as "WINSTAENUMPROC_Class", and its
    /// method "callback", as the other win32 callback maps spell them.
    /// </summary>
    public partial class EmptyHolder {
        public static StringAtom z128797 = new StringAtom("WINSTAENUMPROC_Class");
        public static StringAtom m978 = new StringAtom("callback");
    }    
}

namespace Zenletia.JLCA.Maps {

    /// <summary>
    /// Has no argument check of its own: both match steps hand back the frame they are given, so
    /// which branch runs depends only on how PairFrame.nil compares with KStream.theEmptyStream.
    /// </summary>
    public class com_ms_win32_winu : ClosureAtom {
        public com_ms_win32_winu(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment localEnv = null;

            // Binds the incoming args under z137381 against the captured env; every later lookup
            // in this class reads the environment returned here.
            localEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137381, args, env);
            return this.ResolveFirstMatch(localEnv, globals);
        }

        public Flowable ResolveFirstMatch(Environment env, Globals globals) {
            // The head of the value bound to z137381 is the single expression the match steps
            // test.
            Sexp se = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137381).getHead();
            Flowable retval = null;

            // Matching starts from an empty frame on each call, so no bindings carry over from an
            // earlier call.
            Frame cframe = PairFrame.nil;

            // The matched frame comes back as a stream head and must be adjoined before
            // RunSolutionChain, because the chain reads all of its values through env lookups.
            if ((retval = TryPrimaryMatch(se, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)retval.getHead());
                return this.RunSolutionChain(env, globals);
            }
            // Reached only when the primary step yields KStream.theEmptyStream; a match here
            // returns Compound.nil without running the chain.
            if ((retval = TryAlternateMatch(se, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)retval.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable RunSolutionChain(Environment env, Globals globals) {
            // First step: the function under m37386 is applied to a one-element list holding
            // z137387's value, and forceAllSolutions drains every result; the value is discarded,
            // and this step always runs before the returned value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37386).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137387).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            ;
            // Read inside out: m37390 is applied with no arguments, z137389 is applied to that
            // result, and m37388 receives a two-element list, built with consFunc, of z137389's
            // result followed by EmptyHolder.z137391.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37390).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.EmptyHolder.z137391.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Returns the given frame unchanged and ignores expr, env and globals.
        /// </summary>
        public Flowable TryAlternateMatch(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return (cframe);
        }

        /// <summary>
        /// Returns the given frame unchanged, exactly like TryAlternateMatch.
        /// </summary>
        public Flowable TryPrimaryMatch(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return (cframe);
        }
    }

    /// <summary>
    /// Like com_ms_win32_winu, but its primary match requires the head to carry functor
    /// RuleSymbols.m37402 with exactly two arguments.
    /// </summary>
    public class com_ms_win32_winu_UD_MAXVAL : ClosureAtom {
        public com_ms_win32_winu_UD_MAXVAL(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment localEnv = null;

            localEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137381, args, env);
            return this.ResolveMaxValueMatch(localEnv, globals);
        }

        public Flowable ResolveMaxValueMatch(Environment env, Globals globals) {
            Sexp se = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137381).getHead();
            Flowable retval = null;

            Frame cframe = PairFrame.nil;

            // On a match the frame binds m37398 and z137399, and RunMaxValueSolutions reads m37398
            // through the adjoined env.
            if ((retval = MatchMaxValueArguments(se, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)retval.getHead());
                return this.RunMaxValueSolutions(env, globals);
            }
            if ((retval = TryMaxValueAlternate(se, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)retval.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable RunMaxValueSolutions(Environment env, Globals globals) {
            // Same first step as RunSolutionChain, drained for its effect before the two steps
            // below.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37386).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137387).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            ;
            // Middle step: m37404 is applied to a one-element list of the first matched argument,
            // bound to m37398, and all its solutions are forced.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37404).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37398).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            ;
            // Same nesting as RunSolutionChain's result, but the two-element list passed to m37388
            // ends with EmptyHolder.z137405.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37390).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.EmptyHolder.z137405.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Returns the given frame unchanged; it runs only when the functor or argument count check
        /// fails.
        /// </summary>
        public Flowable TryMaxValueAlternate(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return (cframe);
        }

        public Flowable MatchMaxValueArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null from wfeFunctorCheckExpression means the functor check failed and yields the
            // empty stream; otherwise cdr drops the functor so only the arguments are bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37402)) != null) {
                return BindMaxValuePair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindMaxValuePair(Compound exp, Frame cframe, Environment env, Globals globals) {
            // For (m37402 a b) the cdr is (a b), so m37398 binds a and z137399 binds b; one or
            // three arguments give the empty stream, and the resolve method falls through to the
            // alternate step.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37398, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137399, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same matching and binding as UD_MAXVAL; only the final EmptyHolder atom, z137415, differs.
    /// </summary>
    public class com_ms_win32_winu_UD_MINVAL : ClosureAtom {
        public com_ms_win32_winu_UD_MINVAL(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment localEnv = null;

            localEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137381, args, env);
            return this.ResolveMinValueMatch(localEnv, globals);
        }

        public Flowable ResolveMinValueMatch(Environment env, Globals globals) {
            Sexp se = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137381).getHead();
            Flowable retval = null;

            Frame cframe = PairFrame.nil;

            // A successful two-argument match runs RunMinValueSolutions with m37398 and z137399
            // bound.
            if ((retval = MatchMinValueArguments(se, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)retval.getHead());
                return this.RunMinValueSolutions(env, globals);
            }
            if ((retval = TryMinValueAlternate(se, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)retval.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable RunMinValueSolutions(Environment env, Globals globals) {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37386).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137387).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            ;
            // Middle step feeds the first matched argument, m37398, to m37404 and forces all
            // solutions before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37404).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37398).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            ;
            // The list passed to m37388 ends with EmptyHolder.z137415, where UD_MAXVAL passes
            // z137405.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37388).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137389).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37390).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.EmptyHolder.z137415.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable TryMinValueAlternate(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return (cframe);
        }

        public Flowable MatchMinValueArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Same functor test on m37402 as UD_MAXVAL; a failed test returns the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37402)) != null) {
                return BindMinValuePair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindMinValuePair(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required; any other count returns the empty stream and
            // sends ResolveMinValueMatch to TryMinValueAlternate.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.m37398, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3219_nmtq.RuleSymbols.z137399, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
