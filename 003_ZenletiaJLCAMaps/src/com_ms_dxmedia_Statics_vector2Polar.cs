/*
 * Implements a callable closure that takes one argument, matches it against five clauses in a
 * fixed order, and evaluates the body of the first clause that fits. apply binds the incoming
 * arguments with MUtils.mmpat, and z177189 takes the head of the bound variable z166705 and gives
 * it to one matcher per clause. Each matcher passes a Frame of bindings through a chain of calls:
 * a functor test, one binder per argument, and guards that evaluate m66744 in the environment
 * extended by that frame. Steps that can yield several answers continue through flatmap with
 * GenericInternalFunction objects, and their numeric labels are dispatched back into call. The
 * first clause whose matcher returns a non-empty stream has its first frame adjoined to the
 * environment before its body runs, and the last clause performs no check.
 */
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Both apply and call override members of ClosureAtom. call receives every continuation that
    /// the flatmap steps below create, and the label chooses which step runs.
    /// </summary>
    public class com_ms_dxmedia_Statics_vector2Polar : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment goes to the base class. apply later reads it as env, so pattern matching
        /// sees the closure's defining scope.
        /// </summary>
        public com_ms_dxmedia_Statics_vector2Polar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// args is the actual argument list, and exp is not read here. The result is whatever
        /// stream the chosen clause body produces, or one of the fallback values returned from
        /// z177189.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // mmpat matches args against the pattern variable z166705 in the closure environment
            // and returns an environment in which z177189 can look z166705 up again.
            matchEnv = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
            // Dispatch runs in the environment produced by the match, not the closure environment,
            // so z166705 resolves to the argument.
            return z177189(matchEnv, globals);
        }
        /// <summary>
        /// Clause dispatcher. Every matcher starts from the empty PairFrame.nil and returns a
        /// stream of frames, where theEmptyStream means no match. Clauses are tried strictly in the
        /// order 1 to 5. Clause 1 therefore wins over clause 3 and clause 2 wins over clause 4
        /// whenever both would match, because each pair shares a functor and a shape. Swapping
        /// their order changes which body runs.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177189(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first element of the bound value is inspected. Any further elements it
            // carries play no part in choosing a clause.
            Kablok.Runtime.parser.sexpressions.Sexp Q166719 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // Empty starting frame. Each matcher extends it with addBinding as it binds arguments.
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // Clause 1: a head with functor m66754 and three arguments, where the first is an
                // m66778 compound with two parts and the other two pass guards built on the
                // constant m67160. Only the head of the match stream is adjoined, so if more than
                // one frame matched, the later ones are never tried.
                if ((Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (matchresult = z177203(Q166719, cframe, env, globals))))
                {
                    // Adjoining puts z166775, z166751, m67124 and z167125 in scope for the body
                    // m77204.
                    env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                    // Clause 1 ends here. Its body's stream is returned as is and is not
                    // re-checked against the other clauses.
                    return m77204(env, globals);
                }
                else
                {
                    // Clause 2: functor z166783 with exactly two arguments, both passing the
                    // guards built on m67160.
                    if ((Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (matchresult = m77216(Q166719, cframe, env, globals))))
                    {
                        env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                        // The body calls m66784 with no arguments: Compound.nil is the argument
                        // list and null is the unevaluated expression.
                        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    }
                    else
                    {
                        // Clause 3 has clause 1's shape, but its guards compare against the result
                        // of calling z167177. It is tried only after clauses 1 and 2 have both
                        // failed.
                        if ((Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (matchresult = m77230(Q166719, cframe, env, globals))))
                        {
                            env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                            // Body z177231 differs from clause 1's body only in one constant.
                            return z177231(env, globals);
                        }
                        else
                        {
                            // Clause 4 has clause 2's shape with guards built on z167177, and it
                            // shares clause 2's body.
                            if ((Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (matchresult = z177243(Q166719, cframe, env, globals))))
                            {
                                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                            }
                            else
                            {
                                // Clause 5 does no matching work and gives back the frame it is
                                // handed, which here is PairFrame.nil.
                                if ((Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (matchresult = m77244(Q166719, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))))
                                {
                                    env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                                    // The catch-all clause returns the empty list.
                                    return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                                }
                                else
                                {
                                    // Reached only if even the catch-all matcher returns
                                    // theEmptyStream.
                                    return Kablok.Runtime.evaluator.Globals.FALSE;
                                };
                            };
                        };
                    };
                };
            };
        }
        /// <summary>
        /// Catch-all matcher. It ignores expr, env and globals and returns cframe unchanged, so any
        /// head that reaches clause 5 gets the frame it started with.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77244(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            => cframe;
        /// <summary>
        /// Clause 4 entry. Once the functor test succeeds, the argument list (the cdr) goes to
        /// m77242.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177243(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // wfeFunctorCheckExpression yields null when exp does not carry functor z166783,
                // and null means no match. The assignment replaces exp with the checked
                // expression, and the cast to Compound depends on that result being non-null.
                if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))))
                    return m77242(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// First argument of clause 4: z177235 binds m67124 to it, z177237 guards it, and each
        /// surviving frame goes through label 13 into z177233 with the remaining arguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77242(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // An empty argument list fails at once, because the clause needs two arguments.
                if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // Trace for arguments (p q): m67124 is bound to p and p is guarded. Then
                    // z177233 receives (q) together with the extended frame.
                    return z177237(z177235(exp.car, cframe, env, globals), env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Last-argument step of clause 4. It requires exactly one remaining element, binds z167125
        /// to it with z177239, and guards it with z177241.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177233(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // Both halves of the test matter. A nil list fails because the argument is
                // missing, and a non-nil cdr fails because extra arguments remain. For example,
                // (q) passes, while () and (q r) yield theEmptyStream.
                if (((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                    return z177241(z177239(exp.car, cframe, env, globals), env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Guard filter for z167125 in clause 4. It evaluates m77238 in env plus the candidate
        /// frame. An empty result rejects the frame, a single value other than FALSE keeps it, and
        /// a single FALSE rejects it. A stream of several answers is mapped through label 12, which
        /// keeps one copy of the frame for each answer that is not FALSE. For example, the answers
        /// (x, FALSE, y) yield the frame twice.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177241(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // If the binder step produced nothing, the guard is skipped.
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable res = null;
                // The guard runs with the candidate bindings visible, so it can read z167125.
                res = m77238(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    // A single answer is decided inline, and no continuation is built.
                    if (res.isSingletonStream())
                    {
                        // The answer is compared by reference with the shared Globals.FALSE
                        // instance. Any other single value counts as success, and the result is
                        // the frame rather than the answer.
                        if (res != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = matchresult;
                        else
                            res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // Label 12 in call keeps matchresult for every answer that is not FALSE
                        // and drops every FALSE answer.
                        res = res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{matchresult}));
                    };
                };
                return res;
            };
        }
        /// <summary>
        /// Guard expression: applies m66744 to the two-element list made of the value of z167125
        /// and the result of calling z167177 with no arguments. The argument list is assembled with
        /// cross and Compound.consFunc.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77238(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        /// <summary>
        /// Binds z167125 to the last argument of clause 4. This step never fails on its own; the
        /// guard decides.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177239(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }
        /// <summary>
        /// Guard filter for m67124 in clause 4. It has the same four outcomes as z177241, but
        /// evaluates m77234 and continues multi-answer results with label 11.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177237(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable res = null;
                // m67124 is visible to the guard through the adjoined frame.
                res = m77234(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (res.isSingletonStream())
                    {
                        if (res != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = matchresult;
                        else
                            res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // Label 11 keeps matchresult once for each answer that is not FALSE.
                        res = res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{matchresult}));
                    };
                };
                return res;
            };
        }
        /// <summary>
        /// Applies m66744 to the value of m67124 and the result of z167177() as a two-element list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77234(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        /// <summary>
        /// Binds m67124 to the first argument of clause 4 without any test.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177235(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }
        /// <summary>
        /// Body of clause 3. It runs in the environment that holds the clause bindings, makes two
        /// calls for their effect, and then returns the stream from m66766. It differs from m77204
        /// only in using the constant xxxxx.m77232 where m77204 uses xxxxx.z177205.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177231(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls m66816 with the value of z166817. The result is discarded, and
            // forceAllSolutions drives its whole result stream before the next call starts.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Calls z171483 with z166775, which holds the first part of the m66778 compound. It is
            // forced in the same way and its result is discarded.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Returns m66766 applied to two arguments. The first is built inside-out:
            // m66732(z166821()), then z166731 with m66822, then z166731 with z166823, then z166731
            // with m77232. The second is m66768 applied to z166795(m67124) and z166795(z167125).
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77232.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Clause 3 entry. It uses the same functor test as z177203 (m66754), and the argument list
        /// goes to z177229.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77230(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A null result means exp does not carry functor m66754.
                if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))))
                    return z177229(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// The first argument of clause 3 must be an m66778 compound, which z177219 checks. Each
        /// resulting frame continues through label 10 into z177217 with the rest of the arguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177229(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // state captures the remaining arguments, env and globals. call unpacks them
                    // in that order for label 10.
                    return z177219(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Second argument of clause 3: m77222 binds m67124, m77224 guards it against z167177(),
        /// and the frames continue through label 9 into m77220.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177217(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A missing second argument fails the clause.
                if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The guard sees the bindings from the compound match as well, because the
                    // frame is extended rather than replaced.
                    return m77224(m77222(exp.car, cframe, env, globals), env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Third and final argument of clause 3. Exactly one element must remain; m77226 binds
        /// z167125 to it and m77228 guards it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77220(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A nil list or a non-nil cdr fails, so clause 3 takes exactly three arguments.
                if (((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                    return m77228(m77226(exp.car, cframe, env, globals), env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Guard filter for z167125 in clause 3. It has the same four outcomes as z177241,
        /// evaluating z177225 and using label 8 for multi-answer results.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77228(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable res = null;
                // The candidate frame is adjoined so that the guard can read z167125.
                res = z177225(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (res.isSingletonStream())
                    {
                        if (res != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = matchresult;
                        else
                            res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // Label 8 keeps the frame once for each answer that is not FALSE.
                        res = res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{matchresult}));
                    };
                };
                return res;
            };
        }
        /// <summary>
        /// Applies m66744 to the value of z167125 and the result of z167177().
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177225(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        /// <summary>
        /// Binds z167125 to the third argument of clause 3.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77226(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }
        /// <summary>
        /// Guard filter for m67124 in clause 3. It evaluates z177221, and label 7 handles
        /// multi-answer results.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77224(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable res = null;
                // The frame holds z166775, z166751 and m67124 at this point.
                res = z177221(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (res.isSingletonStream())
                    {
                        if (res != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = matchresult;
                        else
                            res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // Label 7 keeps the frame once for each answer that is not FALSE.
                        res = res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{matchresult}));
                    };
                };
                return res;
            };
        }
        /// <summary>
        /// Applies m66744 to the value of m67124 and the result of z167177().
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177221(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        /// <summary>
        /// Binds m67124 to the second argument of clause 3.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77222(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }
        /// <summary>
        /// Checks a single argument for functor m66778 and passes that compound's own arguments to
        /// m77218.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177219(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // On failure the clause yields theEmptyStream, and nothing is bound.
                if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))))
                    return m77218(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Accepts exactly two parts and binds them in order, the first to z166775 and the second
        /// to z166751. For example, (m66778 a b) gives z166775=a and z166751=b, while (m66778 a) or
        /// (m66778 a b c) yields theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77218(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // The count is checked first because both bindings below read car.
                if (exp.Length() == 2)
                {
                    // Each addBinding result is assigned back to cframe, so the next binding
                    // extends it.
                    cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                    exp = exp.cdr;
                    // The frame is returned directly as the successful match result, since Frame
                    // is a Flowable.
                    return cframe;
                }
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        /// <summary>
        /// Clause 2 entry. It uses the same functor as clause 4 (z166783), and the arguments go to
        /// z177215.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77216(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A null result means exp does not carry functor z166783.
                if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))))
                    return z177215(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// First argument of clause 2: m77208 binds m67124, m77210 guards it against
        /// z166745(m67160), and the frames continue through label 6 into m77206.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177215(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // An empty argument list fails clause 2 at once.
                if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // state holds the rest of the arguments, env and globals for label 6.
                    return m77210(m77208(exp.car, cframe, env, globals), env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Second and final argument of clause 2. Exactly one element must remain; m77212 binds
        /// z167125 to it and m77214 guards it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77206(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A nil list or a non-nil cdr fails, so clause 2 takes exactly two arguments.
                if (((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                    return m77214(m77212(exp.car, cframe, env, globals), env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Guard filter for z167125 in clause 2. It evaluates z177211, and label 5 handles
        /// multi-answer results.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77214(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable res = null;
                // The frame holds m67124 and the candidate z167125 while the guard runs.
                res = z177211(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (res.isSingletonStream())
                    {
                        if (res != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = matchresult;
                        else
                            res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // Label 5 keeps the frame once for each answer that is not FALSE.
                        res = res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{matchresult}));
                    };
                };
                return res;
            };
        }
        /// <summary>
        /// Applies m66744 to the value of z167125 and the result of z166745 applied to the
        /// one-element list holding the constant xxxxx.m67160.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177211(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        /// <summary>
        /// Binds z167125 to the second argument of clause 2.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77212(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }
        /// <summary>
        /// Guard filter for m67124 in clause 2. It evaluates z177207, and label 4 handles
        /// multi-answer results.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77210(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable res = null;
                // Only m67124 is bound when this guard runs.
                res = z177207(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (res.isSingletonStream())
                    {
                        if (res != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = matchresult;
                        else
                            res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // Label 4 keeps the frame once for each answer that is not FALSE.
                        res = res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{matchresult}));
                    };
                };
                return res;
            };
        }
        /// <summary>
        /// Applies m66744 to the value of m67124 and z166745 applied to (m67160).
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177207(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        /// <summary>
        /// Binds m67124 to the first argument of clause 2.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77208(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }
        /// <summary>
        /// Body of clause 1. It follows the same sequence as z177231, but the last constant in its
        /// z166731 chain is xxxxx.z177205.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77204(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls m66816 with the value of z166817. The result is discarded, and the call is
            // forced so that it finishes before the next one.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Calls z171483 with the first part of the m66778 compound, also forced.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Returns m66766 applied to the nested z166731 chain ending in z177205, together with
            // m66768(z166795(m67124), z166795(z167125)).
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z177205.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Clause 1 entry. It uses the same functor as clause 3 (m66754), and the arguments go to
        /// m77202.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177203(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A null result means exp does not carry functor m66754.
                if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))))
                    return m77202(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// The first argument of clause 1 goes through the m66778 compound matcher m77192. Each
        /// frame continues through label 3 into m77190.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77202(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // An empty argument list fails clause 1 at once.
                if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // Trace for (m66754 (m66778 a b) x y): m77192 binds z166775=a and z166751=b;
                    // m77190 binds m67124=x and guards it; z177193 binds z167125=y and guards it.
                    // The final frame holds four bindings.
                    return m77192(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Second argument of clause 1: z177195 binds m67124, z177197 guards it against
        /// z166745(m67160), and the frames continue through label 2 into z177193.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77190(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A missing second argument fails the clause.
                if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The frame from the compound match is carried in, so the bindings from both
                    // steps accumulate.
                    return z177197(z177195(exp.car, cframe, env, globals), env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Third and final argument of clause 1. Exactly one element must remain; z177199 binds
        /// z167125 to it and z177201 guards it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177193(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A nil list or a non-nil cdr fails, so clause 1 takes exactly three arguments.
                if (((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                    return z177201(z177199(exp.car, cframe, env, globals), env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Guard filter for z167125 in clause 1. It evaluates m77198, and label 1 handles
        /// multi-answer results.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177201(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable res = null;
                // The guard sees all four bindings of clause 1.
                res = m77198(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (res.isSingletonStream())
                    {
                        if (res != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = matchresult;
                        else
                            res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // Label 1 keeps the frame once for each answer that is not FALSE.
                        res = res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{matchresult}));
                    };
                };
                return res;
            };
        }
        /// <summary>
        /// Applies m66744 to the value of z167125 and z166745 applied to (m67160).
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77198(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        /// <summary>
        /// Binds z167125 to the third argument of clause 1.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177199(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }
        /// <summary>
        /// Guard filter for m67124 in clause 1. It evaluates m77194, and label 0 handles
        /// multi-answer results.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177197(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable res = null;
                // The guard sees z166775, z166751 and the candidate m67124.
                res = m77194(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (res.isSingletonStream())
                    {
                        if (res != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = matchresult;
                        else
                            res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // Label 0 keeps the frame once for each answer that is not FALSE.
                        res = res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
                    };
                };
                return res;
            };
        }
        /// <summary>
        /// Applies m66744 to the value of m67124 and z166745 applied to (m67160).
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77194(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        /// <summary>
        /// Binds m67124 to the second argument of clause 1.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177195(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }
        /// <summary>
        /// Performs the same test as z177219: the argument must carry functor m66778, and z177191
        /// binds its parts.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable m77192(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // A null result fails clause 1 before any binding is made.
                if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))))
                    return z177191(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            };
        }
        /// <summary>
        /// Same logic as m77218: exactly two parts, bound to z166775 and then z166751.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable z177191(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // Any other count yields theEmptyStream.
                if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                    exp = exp.cdr;
                    // The frame is returned as the one-element match result.
                    return cframe;
                }
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects built in this class.
        /// label picks the step, state holds what the creator captured, and arg is the stream
        /// element. Guard labels 0, 1, 4, 5, 7, 8, 11 and 12 get state {matchresult} and return it
        /// unless arg is Globals.FALSE. Resume labels 2, 3, 6, 9, 10 and 13 get state {remaining
        /// args, env, globals}, treat arg as the frame built so far, and call the next argument
        /// matcher. The labels here must match the numbers passed at creation.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The cast types in each case must match the order in which the creator filled state.
            switch (label)
            {
                // Label 0 comes from z177197 (clause 1, guard on m67124).
                case 0:
                    {
                        // This is a reference comparison with the shared FALSE value. state[0] is
                        // the frame captured when the continuation was created.
                        if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 1 comes from z177201 (clause 1, guard on z167125).
                case 1:
                    {
                        if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 2 comes from m77190 and matches clause 1's last argument in z177193.
                case 2:
                    {
                        res = z177193((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                    }
                    break;
                // Label 3 comes from m77202 and matches clause 1's second argument in m77190.
                case 3:
                    {
                        res = m77190((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                    }
                    break;
                // Label 4 comes from m77210 (clause 2, guard on m67124).
                case 4:
                    {
                        if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 5 comes from m77214 (clause 2, guard on z167125).
                case 5:
                    {
                        if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 6 comes from z177215 and matches clause 2's last argument in m77206.
                case 6:
                    {
                        res = m77206((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                    }
                    break;
                // Label 7 comes from m77224 (clause 3, guard on m67124).
                case 7:
                    {
                        if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 8 comes from m77228 (clause 3, guard on z167125).
                case 8:
                    {
                        if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 9 comes from z177217 and matches clause 3's last argument in m77220.
                case 9:
                    {
                        res = m77220((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                    }
                    break;
                // Label 10 comes from z177229 and matches clause 3's second argument in z177217.
                case 10:
                    {
                        res = z177217((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                    }
                    break;
                // Label 11 comes from z177237 (clause 4, guard on m67124).
                case 11:
                    {
                        if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 12 comes from z177241 (clause 4, guard on z167125).
                case 12:
                    {
                        if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                            res = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 13 comes from m77242 and matches clause 4's last argument in z177233.
                case 13:
                    {
                        res = z177233((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                    }
                    break;
            };
            // Guard labels have already returned theEmptyStream for a FALSE answer, so flatmap
            // adds nothing for that answer.
            return res;
        }
    }
}
