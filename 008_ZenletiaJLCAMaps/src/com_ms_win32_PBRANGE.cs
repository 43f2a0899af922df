/*
 * Defines a closure object for the Kablok runtime that binds its call arguments to the pattern
 * xxxx.m8, takes the head of that binding and chooses a clause for it. Control runs apply, then
 * selectClause, then a match method, then, if the first clause is chosen, applyFirstClause. The
 * environment is passed down each step and grows by adjoining the frame that a successful match
 * returns. Neither match method here inspects the argument: both return the frame they are given,
 * so the choice of clause rests on that frame alone. The functions the clause calls are looked up
 * by name in the environment each time it runs.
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
    /// A ClosureAtom subclass, so the runtime can apply it like any other function value built on a
    /// captured environment.
    /// </summary>
    public class com_ms_win32_PBRANGE : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The captured environment goes to the base class and is later reachable as env, which
        /// apply uses to resolve the parameter pattern.
        /// </summary>
        public com_ms_win32_PBRANGE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        /// <summary>
        /// Only args is used; exp is ignored. The result is whatever Flowable the selected clause
        /// produces, or Globals.FALSE if no clause accepts the argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment argsEnv = null;
            // Matches the incoming argument list against the parameter pattern and returns a new
            // environment holding those bindings layered over the captured env, so later lookups
            // of xxxx.m8 see the caller's values.
            argsEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, // parameters
                        args, env);
            return selectClause(argsEnv, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable selectClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first element of the value bound to xxxx.m8 is dispatched on; any further
            // elements play no part in clause selection.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argSatisfied = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // matchFirstClause signals failure with KStream.theEmptyStream and success with a
            // Frame. The comparison is by reference, so any other returned value, including the
            // nil frame passed in, counts as a match.
            if ((argSatisfied = matchFirstClause(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The matched frame is layered onto the environment before the clause body runs,
                // so names bound during matching are visible to applyFirstClause.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(argSatisfied.getHead())));
                return applyFirstClause(env, globals);
            }
            else if ((argSatisfied = matchDefaultClause(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The default clause also adjoins its frame, but its result is the constant
                // Compound.nil and does not depend on the environment.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(argSatisfied.getHead())));
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Accepts any argument by returning the incoming frame unchanged, which gives the
        /// catch-all second clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Runs in two steps. It first calls the function bound to xxxx.z113 with a one-element
        /// list made from the value of xxxx.m2068. forceAllSolutions evaluates every solution of
        /// that call, and the result is then discarded, so this call matters only for what its
        /// evaluation does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2068).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Builds and returns a call to the function bound to xxxx.m16 with two arguments. The
            // first is the result of applying xxxx.z117 to the result of calling xxxx.m18 with no
            // arguments. The second is the constant xxxxx.z12069. Each list is built by crossing
            // with Compound.consFunc onto nil.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12069)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Makes no structural check and returns the frame it receives. With the nil frame from
        /// selectClause, the first clause is chosen whenever PairFrame.nil is not the same object
        /// as the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
    }
}
