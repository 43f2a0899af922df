namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    // Begin anonymous method wrapper class.
    namespace pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq {
        public partial class xxxxx {
        }
    }

    // End anonymous method wrapper class.
    
    /// <summary>
    /// A bridge class for accessing the structure com.ms.win32.KERNINGPAIR.
    /// </summary>
    /// <param name='env'>
    /// The environment where the closure atom will be created.
    /// </param>
    public class com_ms_win32_KERNINGPAIR : ClosureAtom {
        /// <summary>
        /// Constructor for the closure atom.
        /// </summary>
        /// <param name='env'>
        /// The environment where the closure atom will be created.
        /// </param>
        public com_ms_win32_KERNINGPAIR(Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Implements the building of C# objects value constructor.
        /// </summary>
        /// <param name='args'>
        /// The arguments for the value constructor.
        /// </param>
        /// <param name='exp'>
        /// A flow able value which contains the continuation of the application.
        /// </param>
        /// <param name='globals'>
        /// The Language global values.
        /// </param>
        /// <returns>
        /// A closure atom which wraps the building of a new object in C#.
        /// </returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment _env = null;
            // The incoming arguments are bound to m12756 in a new environment built from this
            // atom's own env. matchArguments then reads that binding back.
            _env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return matchArguments(_env, globals);
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable matchArguments(Environment env, Globals globals) {
            // Only the head of the argument list bound by mmpat is matched, so any further
            // arguments are never inspected.
            Sexp uObj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable tmpSols = null;
            Frame cframe = PairFrame.nil;
            // A frame from matchPattern is merged into the environment before evaluatePattern
            // runs, so every binding the pattern made is visible there. Only the head of the
            // solution stream is used, and any further solutions are ignored.
            if ((tmpSols = matchPattern(uObj, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tmpSols.getHead())));
                return evaluatePattern(env, globals);
            }
            else if ((tmpSols = matchDefault(uObj, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tmpSols.getHead())));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // The default matcher adds no bindings and returns the frame it was given unchanged.
            return cframe;
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable evaluatePattern(Environment env, Globals globals) {
            // This statement's value is discarded, and forceAllSolutions makes its application
            // fully evaluate before the return value is built. The second statement builds a
            // two-element list whose tail holds the constant m12766.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12762).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)), pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12766.cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable matchPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // This matcher adds no bindings and returns the given frame unchanged, so
            // evaluatePattern sees only the m12756 binding from apply.
            return cframe;
        }
    }
    
    /// <summary>
    /// A bridge class for accessing the structure com.ms.win32.KERNINGPAIR.iKernAmount.
    /// </summary>
    /// <param name='env'>
    /// The environment where the closure atom will be created.
    /// </param>
    public class com_ms_win32_KERNINGPAIR_iKernAmount : ClosureAtom {
        /// <summary>
        /// Constructor for the closure atom.
        /// </summary>
        /// <param name='env'>
        /// The environment where the closure atom will be created.
        /// </param>
        public com_ms_win32_KERNINGPAIR_iKernAmount(Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Implements the building of C# objects value constructor.
        /// </summary>
        /// <param name='args'>
        /// The arguments for the value constructor.
        /// </param>
        /// <param name='exp'>
        /// A flow able value which contains the continuation of the application.
        /// </param>
        /// <param name='globals'>
        /// The Language global values.
        /// </param>
        /// <returns>
        /// A closure atom which wraps the building of a new object in C#.
        /// </returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment _env = null;
            // This is the same entry sequence as the structure rule. The arguments are bound to
            // m12756 and then matched.
            _env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return matchArguments(_env, globals);
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in iKernAmount
        /// </summary>
        public Flowable matchArguments(Environment env, Globals globals) {
            // Only the first argument is matched against the z112777 pattern.
            Sexp uObj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable tmpSols = null;
            Frame cframe = PairFrame.nil;
            // On a match, the bindings of z112773 and m12774 are adjoined so that evaluatePattern
            // can look them up.
            if ((tmpSols = matchPattern(uObj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tmpSols.getHead())));
                return evaluatePattern(env, globals);
            }
            else if ((tmpSols = matchDefault(uObj, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tmpSols.getHead())));
                // The default branch returns an empty compound rather than a rewrite.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in iKernAmount
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // Returns the incoming frame unchanged, with no bindings.
            return cframe;
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in iKernAmount
        /// </summary>
        public Flowable evaluatePattern(Environment env, Globals globals) {
            // Side-effect step, completed by forceAllSolutions before the replacement is built.
            // The result list ends with the constant m12780, and its head is built from the
            // z112773 binding that matchPatternArguments captured from the first argument.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12762).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)), pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12780.cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in iKernAmount
        /// </summary>
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The expression must have the functor z112777. The check returns null when it does
            // not, and the argument list after the functor is then matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return matchPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in iKernAmount
        /// </summary>
        public Flowable matchPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required. Any other count yields the empty stream, so
            // matchArguments falls through to matchDefault.
            if (exp.Length() == ((int)(2))) {
                // The first argument is bound to z112773, which evaluatePattern later reads. The
                // order of these bindings must follow the argument order.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, ((Flowable)(exp.car))));
                exp = exp.cdr;
                // The second argument is bound to m12774. The cdr step before it is needed so that
                // car reads the second element rather than the first.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// A bridge class for accessing the structure com.ms.win32.KERNINGPAIR.KERNINGPAIR.
    /// </summary>
    /// <param name='env'>
    /// The environment where the closure atom will be created.
    /// </param>
    public class com_ms_win32_KERNINGPAIR_KERNINGPAIR : ClosureAtom {
        /// <summary>
        /// Constructor for the closure atom.
        /// </summary>
        /// <param name='env'>
        /// The environment where the closure atom will be created.
        /// </param>
        public com_ms_win32_KERNINGPAIR_KERNINGPAIR(Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Implements the building of C# objects value constructor.
        /// </summary>
        /// <param name='args'>
        /// The arguments for the value constructor.
        /// </param>
        /// <param name='exp'>
        /// A flow able value which contains the continuation of the application.
        /// </param>
        /// <param name='globals'>
        /// The Language global values.
        /// </param>
        /// <returns>
        /// A closure atom which wraps the building of a new object in C#.
        /// </returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment _env = null;
            // The arguments are bound to m12756 before matching, as in the other two rules.
            _env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return matchArguments(_env, globals);
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable matchArguments(Environment env, Globals globals) {
            Sexp uObj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable tmpSols = null;
            Frame cframe = PairFrame.nil;
            // On a match, the m12774 binding is adjoined for evaluatePattern.
            if ((tmpSols = matchPattern(uObj, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tmpSols.getHead())));
                return evaluatePattern(env, globals);
            }
            else if ((tmpSols = matchDefault(uObj, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(tmpSols.getHead())));
                // The default branch returns an empty compound.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // Returns the incoming frame unchanged.
            return cframe;
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable evaluatePattern(Environment env, Globals globals) {
            // The first statement runs only for its side effects, and forceAllSolutions makes it
            // run to completion before the result is built. The returned value nests the same
            // construction as the structure rule, wrapped in two more applications and paired with
            // the result of applying z112793 to an empty list.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12762).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)), pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12766.cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The expression must have the functor z112789. The check returns null when it does
            // not.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return matchPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Fragment of code corresponding to matching in KERNINGPAIR
        /// </summary>
        public Flowable matchPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only a one-element argument list matches. An empty list fails the first test and a
            // longer one fails the second, and either way the result is the empty stream.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                // The single argument is bound under m12774, the same name the field rule uses for
                // its second argument.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)(exp.car))));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
