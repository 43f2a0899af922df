/*
 * Defines a closure object that binds its call arguments to the pattern xxxx.m8 and then
 * dispatches on the head of that binding. The first clause applies only when that head is a
 * compound whose functor is xxxx.m30 and which has exactly two arguments. Those two arguments are
 * bound to xxxx.m26 and xxxx.z127 in a fresh frame, the frame is adjoined to the environment, and
 * applyFirstClause then builds its result from the value of xxxx.m26. Any other shape returns the
 * empty stream from the match, and the default clause then yields Compound.nil.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// A ClosureAtom subclass that the runtime applies like any other function value built on a
    /// captured environment.
    /// </summary>
    public class com_ms_win32_PBRANGE_iHigh : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public com_ms_win32_PBRANGE_iHigh(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        /// <summary>
        /// Ignores exp and returns the Flowable from the clause chosen for the first matched
        /// argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment argsEnv = null;
            // Binds the argument list to the parameter pattern on top of the captured env, which
            // gives the environment used by selectClause.
            argsEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, // parameters
                        args, env);
            return selectClause(argsEnv, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable selectClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Dispatch uses only the head of the xxxx.m8 binding, not the whole argument list.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argSatisfied = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A successful match returns a Frame, and failure is signalled by returning the exact
            // KStream.theEmptyStream object. For example, (m30 a b) matches here, while (m30 a)
            // fails and falls through to the default clause.
            if ((argSatisfied = matchFirstClause(argument, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The two bindings made during matching become visible to applyFirstClause only
                // through this adjoin. Calling the clause body on the unadjoined env would leave
                // xxxx.m26 unresolved.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(argSatisfied.getHead())));
                return applyFirstClause(env, globals);
            }
            else if ((argSatisfied = matchDefaultClause(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The default clause adjoins its frame but returns the constant Compound.nil.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(argSatisfied.getHead())));
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Returns its input frame unchanged, so the default clause accepts every argument that the
        /// first clause rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        /// <summary>
        /// First calls the function bound to xxxx.z113 with a one-element list holding the value of
        /// xxxx.m2068. It forces all solutions and discards them, so only the evaluation of that
        /// call matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2068).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Returns the function bound to xxxx.m16 applied to two arguments. The first is
            // xxxx.m32 applied to a one-element list holding the value bound to xxxx.m26, which is
            // the first argument captured by the match. The second is the constant xxxxx.z12079.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12079)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns the matched compound when exp is headed by functor
        /// xxxx.m30, and null otherwise. The argument count is not checked here but by
        /// bindFirstClauseArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExpression = null;
            // The cdr drops the functor and leaves only the argument list. For (m30 a b), the
            // binder receives (a b).
            if ((functorExpression = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return bindFirstClauseArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExpression)).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments, and any other length yields the empty stream. For (a b),
        /// it binds xxxx.m26 to a, advances once and binds xxxx.z127 to b, then returns the
        /// extended frame. The order of bindings follows the order of the arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstClauseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
