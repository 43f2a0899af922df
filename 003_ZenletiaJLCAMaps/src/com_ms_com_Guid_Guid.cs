/*
 * Implements one closure of a pattern-matching evaluator. A call matches its arguments against a
 * pattern and takes the first value bound by that match. It then tests that value against five
 * clauses in a fixed order and returns the result of the first clause that accepts it. Each clause
 * has a z-method that checks that the expression's functor is m13122 and an m-method that binds
 * the arguments into a Frame, or returns KStream.theEmptyStream to reject. Two clauses add a guard
 * (z114507, z114513) that runs a test with the match bindings in scope, and call filters the
 * guard's multi-valued results. The winning clause's frame is adjoined to the environment, and its
 * body looks up functions by name and applies them to build the returned expression.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure whose body is the five-clause dispatch below; the shown code declares no fields, and
    /// outer names are reached through the environment handed to the base ClosureAtom.
    /// </summary>
    public class com_ms_com_Guid_Guid : ClosureAtom
    {
        /// <summary>
        /// Hands the defining environment to ClosureAtom; apply later uses it, through the
        /// inherited env member, as the scope in which the incoming arguments are matched.
        /// </summary>
        public com_ms_com_Guid_Guid(Environment env) : base(env) {}
        /// <summary>
        /// Entry point for an application of this closure: args alone feed the pattern match, and
        /// the result of the dispatch is returned unchanged.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // MUtils.mmpat matches args against the pattern m13096 in the closure's environment
            // and returns an environment that holds the bindings, including m13096, which z114501
            // reads back as the expression to dispatch on.
            Environment env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            // Dispatch runs in the extended environment so the clauses see both the argument
            // binding and the closure's outer names.
            return this.z114501(env1, globals);
        }

        /// <summary>
        /// Tries the clauses in the order z114503, z114509, z114515, z114517 and m14518. Each
        /// tester returns a Frame on success or KStream.theEmptyStream, and the first success wins,
        /// so reordering the branches changes which rule applies when more than one would match.
        /// For example, an expression with functor m13122 and two arguments fails the first clause,
        /// which needs twelve. The second and third clauses then test it with their guards. If both
        /// guards reject it, the fourth clause also fails because it needs exactly one argument,
        /// and control falls to m14518.
        /// </summary>
        public Flowable z114501(Environment env, Globals globals)
        {
            // getHead takes the first value bound to m13096, so only that one expression is
            // dispatched, even when the binding is a stream with several values.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            // mrt receives each clause's match result inside the if conditions, so the branch that
            // wins can read its head without matching again.
            Flowable mrt = null;
            // Every clause is tested against this same empty frame, so bindings made by a clause
            // that failed never carry into the next one.
            Frame p = PairFrame.nil;
            // First clause: functor m13122 with exactly twelve arguments, bound in order to m13108
            // and z113109 through z113119 by m14502.
            if ((mrt = z114503(expr, p, env, globals)) != KStream.theEmptyStream) {
                // Only the head of the match result is used as the frame; adjoining it makes the
                // twelve pattern variables visible to the lookups that build the result.
                env = env.adjoin((Frame) mrt.getHead());
                // Builds z113123(m13124(z113125() followed by m13126(list))). The list has eleven
                // entries, one for each of z113109 through z113119 in order, and each entry is
                // z113127 applied to the pair m13100(constant) and z113129(argument). The
                // constants run as one m13128, then three m13130, then seven z113131, so the entry
                // for z113109 uses m13128 and the entries for z113113 to z113119 use z113131. Each
                // cross(Compound.consFunc, rest) call puts a value in front of the list that
                // follows, ending in Compound.nil, and each apply receives null for its expression
                // argument.
                return
                  env.
                    lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).
                    apply(env.
                            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).
                            apply(env.
                                    lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113125).
                                    apply(Compound.nil,
                                        null,
                                        globals).
                                    cross(Compound.consFunc,
                                      env.
                                        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).
                                        apply(
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m13128).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m13130).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m13130).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m13130).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13112).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113131).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113113).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113131).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13114).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113131).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113115).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113131).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13116).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113131).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113117).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113131).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13118).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).
                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).
                                                        apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113131).cross(Compound.consFunc, Compound.nil), null, globals).
                                                        cross(Compound.consFunc,
                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113119).cross(Compound.consFunc, Compound.nil), null, globals).
                                                                cross(Compound.consFunc, Compound.nil)),
                                                    null, globals).
                                            cross(Compound.consFunc,
                                                Compound.nil))))))))))),
                                            null,
                                            globals).
                                        cross(Compound.consFunc,
                                            Compound.nil)),
                                    null,
                                    globals).
                            cross(Compound.consFunc,
                                Compound.nil),
                            null,
                            globals);
            } else if((mrt = z114509(expr, p, env, globals)) != KStream.theEmptyStream) {
            // Second clause: functor m13122 with exactly two arguments, bound to m13108 and
            // m13132, accepted only after the guard in m14504 lets the frame through.
            env = env.adjoin((Frame) (mrt.getHead()));
            // Gives the same outer shape as the twelve-argument clause, z113123(m13124(z113125()
            // followed by m13126(...))), but m13126 receives a single entry, z113129(m13132), with
            // no z113127 or m13100 wrapping.
            return env.
                    lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).
                    apply(env.
                            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).
                            apply(env.
                                    lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113125).
                                    apply(Compound.nil,
                                        null,
                                        globals).
                                    cross(Compound.consFunc,
                                      env.
                                        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).
                                        apply(env.
                                                lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                apply(env.
                                                        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).
                                                        cross(Compound.consFunc,
                                                            Compound.nil),
                                                        null,
                                                        globals).
                                                cross(Compound.consFunc,
                                                    Compound.nil),
                                            null,
                                            globals).
                                        cross(Compound.consFunc,
                                            Compound.nil)),
                                    null,
                                    globals).
                            cross(Compound.consFunc,
                                Compound.nil),
                            null,
                            globals);
            } else if((mrt = z114515(expr, p, env, globals)) != KStream.theEmptyStream) {
            // Third clause: the same two-argument shape as the second, admitted by the guard in
            // m14510 instead; an expression that passes both guards is always handled by the
            // second clause, because that clause is tested first.
            env = env.adjoin((Frame) (mrt.getHead()));
            // The body is identical to the second clause's, so these two clauses differ only in
            // which guard test admits the expression.
            return env.
                    lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).
                    apply(env.
                            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).
                            apply(env.
                                    lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113125).
                                    apply(Compound.nil,
                                        null,
                                        globals).
                                    cross(Compound.consFunc,
                                      env.
                                        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).
                                        apply(env.
                                                lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).
                                                apply(env.
                                                        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).
                                                        cross(Compound.consFunc,
                                                            Compound.nil),
                                                        null,
                                                        globals).
                                                cross(Compound.consFunc,
                                                    Compound.nil),
                                            null,
                                            globals).
                                        cross(Compound.consFunc,
                                            Compound.nil)),
                                    null,
                                    globals).
                            cross(Compound.consFunc,
                                Compound.nil),
                            null,
                            globals);
            } else if((mrt = z114517(expr, p, env, globals)) != KStream.theEmptyStream) {
            // Fourth clause: functor m13122 with exactly one argument, bound to m13108.
            env = env.adjoin((Frame) (mrt.getHead()));
            // Returns the value of m13272 looked up through the adjoined environment; the frame
            // from z114517 binds only m13108, so m13272 is resolved from the environment outside
            // that frame.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
            } else if((mrt = m14518(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            // Catch-all clause: m14518 returns the frame it is given, so this test is reached for
            // every expression the four clauses above rejected, including ones whose functor is
            // not m13122.
            env = env.adjoin((Frame) (mrt.getHead()));
            // The frame adjoined here adds no bindings, and the result is Compound.nil.
            return Compound.nil;
            } else return Globals.FALSE;
        }

        /// <summary>
        /// Matcher for the catch-all clause: it accepts any expression and adds no bindings,
        /// returning cframe as passed in.
        /// </summary>
        public Flowable m14518(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Matcher for the fourth clause: the functor test on m13122 runs first, and m14516 sees
        /// only the arguments that follow the functor.
        /// </summary>
        public Flowable z114517(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields the expression when its functor is m13122 and null
            // otherwise; the cast to Compound and the cdr then drop the functor and leave the
            // argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
                return m14516(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on a one-element list. For (a) it binds m13108 to a; for () or (a b) it
        /// returns the empty stream.
        /// </summary>
        public Flowable m14516(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                // addBinding's result is reassigned and returned, so the code relies on the frame
                // it returns rather than on cframe changing in place.
                cframe = cframe.addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
                return cframe;
            } else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matcher for the third clause: it uses the same functor test as the other clauses and
        /// passes the arguments to m14514.
        /// </summary>
        public Flowable z114515(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
                return m14514(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first argument to m13108 and then requires exactly one more, which z114511
        /// binds to m13132 before the guard z114513 sees the frame. For (a b) the guard runs with
        /// m13108=a and m13132=b; for (a) or (a b c) the empty stream comes back without the guard
        /// running.
        /// </summary>
        public Flowable m14514(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails here before anything is bound.
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil) return z114513(z114511(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for the third clause. It evaluates m14510 with the match frame in scope and turns
        /// the outcome into a frame stream. An empty outcome rejects the frame, and a single
        /// outcome keeps it unless that outcome is Globals.FALSE. A multi-valued outcome is
        /// flatmapped through call with label 1, which yields the frame once for every element that
        /// is not Globals.FALSE, so the frame can appear several times or not at all.
        /// </summary>
        public Flowable z114513(Flowable matchresult, Environment env, Globals globals)
        {
            // A failed match passes straight through, and the guard test is not evaluated.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else {
                Flowable result = null;
                // The frame must be adjoined first so that m13132 in the guard resolves to the
                // second argument.
                result = m14510(env.adjoin((Frame) matchresult), globals);
                // These checks compare by reference against the shared KStream.theEmptyStream and
                // Globals.FALSE objects.
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else
                if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else result = KStream.theEmptyStream;
                else {
                    // The state array carries the match frame, so call can return that frame for
                    // each guard value it accepts.
                    result =
                        result.
                            flatmap(
                                new GenericInternalFunction(this,
                                    1,
                                    new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Guard test of the third clause: applies z113133 to the list (m13132, m13142(constant
        /// z12455)), with every name looked up in the environment that z114513 extended with the
        /// match frame.
        /// </summary>
        public Flowable m14510(Environment env, Globals globals)
        {
            return env.
                    lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113133).
                    apply(env.
                            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).
                            cross(Compound.consFunc,
                              env.
                                lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13142).
                                apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12455).
                                        cross(Compound.consFunc,
                                            Compound.nil),
                                        null,
                                        globals).
                                cross(Compound.consFunc,
                                    Compound.nil)),
                            null,
                            globals);
        }

        /// <summary>
        /// Binds the second argument to m13132 and cannot fail; the frame it returns is the match
        /// result that z114513 filters.
        /// </summary>
        public Flowable z114511(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(
                        new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Matcher for the second clause: the same functor test, with the arguments passed to
        /// m14508.
        /// </summary>
        public Flowable z114509(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
                return m14508(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Has the same two-argument shape as m14514: m13108 takes the first argument and z114505
        /// binds the second to m13132, but the frame is then checked by the guard z114507.
        /// </summary>
        public Flowable m14508(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil) return z114507(z114505(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for the second clause. It follows the same logic as z114513 but evaluates m14504
        /// and flatmaps through call with label 0.
        /// </summary>
        public Flowable z114507(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else {
                Flowable result = null;
                // Adjoining the match frame lets the guard test read the bound second argument
                // through m13132.
                result = m14504(env.adjoin((Frame) matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else
                if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else result = KStream.theEmptyStream;
                else {
                    // Label 0 makes call take this guard's branch for each element of the
                    // multi-valued outcome.
                    result =
                        result.
                            flatmap(
                                new GenericInternalFunction(this,
                                    0,
                                    new object[] { matchresult }));
                }
                return result;
            }
        }

        /// <summary>
        /// Guard test of the second clause: applies z113133 to (m13132, m13134(z113135(), constant
        /// m392)), calling z113135 with no arguments before m13134 receives its result together
        /// with the constant.
        /// </summary>
        public Flowable m14504(Environment env, Globals globals)
        {
            return env.
                    lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113133).
                    apply(env.
                            lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).
                            cross(Compound.consFunc,
                              env.
                                lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13134).
                                apply(env.
                                        lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113135).
                                        apply(Compound.nil,
                                            null,
                                            globals).
                                    cross(Compound.consFunc,
                                        ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m392).
                                        cross(Compound.consFunc,
                                            Compound.nil)),
                                    null,
                                    globals).
                                cross(Compound.consFunc,
                                    Compound.nil)),
                            null,
                            globals);
        }

        /// <summary>
        /// Binds the second argument to m13132 for the second clause and cannot fail, as z114511
        /// does for the third clause.
        /// </summary>
        public Flowable z114505(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(
                        new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Matcher for the first clause: after the shared functor test, m14502 binds the argument
        /// list.
        /// </summary>
        public Flowable z114503(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
                return m14502(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds twelve arguments by position to m13108, z113109, m13110, z113111 and so on through
        /// z113119. Any other count fails with the empty stream, so an eleven- or thirteen-element
        /// list never reaches the first clause's body.
        /// </summary>
        public Flowable m14502(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Checking the length first means none of the cdr steps below can run past the end of
            // the list.
            if (exp.Length() == 12) {
                cframe = cframe.addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13112, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113113, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13114, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113115, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13116, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113117, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13118, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.
                        addBinding(
                            new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113119, (Flowable) exp.car));
                exp = exp.cdr;
                // The returned frame holds all twelve bindings that the first clause's body reads.
                return cframe;
            } else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback run by the flatmaps in z114507 (label 0) and z114513 (label 1). For each guard
        /// value arg, it returns the saved frame in state[0] unless arg is Globals.FALSE, in which
        /// case it returns the empty stream, so false values drop out of the flattened result.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // Both labels behave the same way; the label only records which guard created the
            // GenericInternalFunction.
            switch (label) {
                case 0:
                    if (arg != Globals.FALSE)
                        result = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;
                case 1:
                    if (arg != Globals.FALSE)
                        result = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;
            }
            return result;
        }
    }
}
