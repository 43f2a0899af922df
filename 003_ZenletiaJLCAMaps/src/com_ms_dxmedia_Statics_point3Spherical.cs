/*
 * Pattern-matches the value passed to this closure against five clauses in a fixed order, and
 * evaluates the body of the first clause that matches. apply binds the incoming arguments through
 * MUtils.mmpat, and m74712 then reads the first value bound under z166705 and runs each clause's
 * matcher chain on it. A matcher chain walks the argument list one element at a time: it adds a
 * binding to a frame, runs a guard on it, and passes each surviving frame on through a flatmap
 * continuation that re-enters through call with a numeric label and a baggage array. Two clause
 * bodies force two calls, discard their results and then build the result from environment
 * functions. Two bodies call m66784 with no arguments, and the last returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// Every GenericInternalFunction created here gets this instance, cast to DelayedCallInterface,
    /// as its target. Each flatmap continuation therefore comes back into this instance's call
    /// override with the id chosen where it was created. Ids 0 to 21 are spread across the matcher
    /// methods, and each must match the case of the same number in call. Renumbering one side alone
    /// sends a continuation into the wrong step or into the filter logic.
    /// </summary>
    public class com_ms_dxmedia_Statics_point3Spherical : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The environment goes to the ClosureAtom base, and apply matches arguments against it as
        /// env. Names the clause bodies look up resolve through it, together with the match frames
        /// adjoined to it in m74712.
        /// </summary>
        public com_ms_dxmedia_Statics_point3Spherical(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }
        /// <summary>
        /// Entry point when the closure is invoked. The argument list is matched against the
        /// pattern held by z166705 in the closure's environment, and the environment that results
        /// carries the binding m74712 reads back. Clause selection and the returned stream come
        /// entirely from m74712, so apply adds no behaviour of its own beyond this binding step.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv = null;
            // m74712 looks up z166705 in matchedEnv with no fallback, so this match must leave
            // that name bound for the dispatch to work.
            matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
            // The globals object is passed unchanged through every matcher and body call that
            // follows.
            return m74712(matchedEnv, globals);
        }
        /// <summary>
        /// Tries the clauses strictly in the order written, each starting from the empty PairFrame.
        /// The first clause whose matcher returns something other than theEmptyStream wins, and
        /// later clauses are not evaluated even if they would also match. Only the first frame of
        /// the winning match stream is used, through getHead, so any other bindings the matcher
        /// could produce are dropped. Clauses one and three test the same functor, as do two and
        /// four, so reordering the branches changes which body runs for inputs that pass both
        /// guards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74712(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = null;
            // getHead keeps only the first value bound under z166705. If that binding holds
            // several values, only the first is dispatched on.
            head = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchStream = null;
            // Clauses one to four start from this empty frame. The fifth passes PairFrame.nil
            // directly, which is the same value.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Clause one matches functor m66754 with an inner m66778 pair followed by exactly
            // three elements. Each of the three is guarded by m66744 against z166745 applied to
            // m67160 (see z174731 and the steps after it). Every matcher here signals failure by
            // returning theEmptyStream itself, which is why the test compares object identity.
            if ((object)(matchStream = z174731(head, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Adjoining the winning frame makes the matched names z166775, z166751, m67124,
                // z167125 and m67126 visible to the body. Without it, the lookups in m74732 would
                // not see the pattern variables.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchStream.getHead());
                // m74732 runs with the extended environment, and its stream is returned as the
                // closure's result.
                return m74732(env, globals);
            } else if ((object)(matchStream = z174749(head, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Clause two is reached only after clause one fails. It matches functor z166783
                // followed by exactly three elements, each guarded by m66744 against z166745
                // applied to m67160.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchStream.getHead());
                // The frame is adjoined, but m66784 is called with Compound.nil as its argument
                // list and a null expression. The matched elements therefore do not feed this
                // call's arguments, and the result is whatever m66784 returns.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(matchStream = m74768(head, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Clause three has the same shape as clause one: functor m66754, an inner m66778
                // pair and three more elements. Each element is instead guarded against the result
                // of calling z167177 with no arguments. Because it runs after clause one, it
                // handles inputs with that shape whose elements failed clause one's guards.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchStream.getHead());
                // z174769 builds the same kind of result as m74732, using a different constant in
                // the outermost z166731 call.
                return z174769(env, globals);
            } else if ((object)(matchStream = m74786(head, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Clause four has the same shape as clause two: functor z166783 with exactly three
                // elements. Each element is guarded against z167177's result instead, and the
                // clause leads to the same zero-argument m66784 call.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchStream.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(matchStream = z174787(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The last clause's matcher, z174787, returns the frame it is given without
                // looking at the expression. This test succeeds whenever PairFrame.nil is a
                // different object from theEmptyStream.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchStream.getHead());
                // The result here is the empty compound, whatever the input looked like.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher. It returns the incoming frame unchanged and does not read expr, env
        /// or globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174787(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        /// <summary>
        /// Entry of clause four. wfeFunctorCheckExpression tests exp against functor z166783. When
        /// it returns non-null, the result is cast to Compound and its cdr, the argument list, goes
        /// to z174785. A null return becomes theEmptyStream, the failure signal m74712 tests for.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74786(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return z174785(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First step of clause four's argument walk. An empty list fails at once, so the functor
        /// with no arguments never matches here. Otherwise the first element is bound under m67124
        /// and checked by the guard in z174775. Each frame that survives is handed, through flatmap
        /// with id 21, to z174771 together with the remaining list saved in the baggage.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174785(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // z174773 adds the m67124 binding to cframe, and z174775 evaluates the guard in
                // env extended with that frame. What comes back is zero, one or several copies of
                // the frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = z174775(z174773(exp.car, cframe, env, globals), env, globals);
                // The continuation needs this instance as its DelayedCallInterface target so call
                // can resume the walk on the same object.
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 21 selects the case in call that resumes with z174771. The number and that
                // case must change together.
                int id = 21;
                // Baggage layout: slot 0 is the unmatched tail, slot 1 the environment, slot 2 the
                // globals. The step cases in call cast the slots back in exactly this order. The
                // frame is not stored because flatmap supplies each surviving frame as the
                // callback argument.
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                // flatmap applies the continuation to each frame in matches. When the guard
                // rejected the element, matches is theEmptyStream and no later step runs.
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second step of clause four. It binds the next element under z167125 on the frame from
        /// step one, guards it through m74780 with z174777, and continues with id 20 into m74776
        /// for the rest of the list. An empty tail here means the input had only one argument, and
        /// the clause fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174771(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // m74778 adds the z167125 binding, and m74780 runs the guard and filters the
                // frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m74780(m74778(exp.car, cframe, env, globals), env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 20 must stay paired with the call case that invokes m74776.
                int id = 20;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                // Each frame reaching m74776 carries both the m67124 and z167125 bindings, because
                // each step adds to the frame it received.
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of clause four: the list must hold exactly one element, non-nil with a nil
        /// cdr. For example, with four elements after the functor, this step receives the last two.
        /// It then returns theEmptyStream, and m74712 moves on to the catch-all clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74776(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // When the length check passes, the sole element is bound under m67126 by m74782 and
            // guarded by m74784. The filtered frames are the final match stream for clause four,
            // and m74712 takes the first of them.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m74784(m74782(exp.car, cframe, env, globals), env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Turns one candidate frame into a stream of frames using the guard in z174781. An empty
        /// guard answer gives no frames, and a single answer keeps the frame once unless it is the
        /// FALSE object. Several answers are flatmapped with id 19, whose case in call keeps the
        /// frame once for each value that is not FALSE. For example, answers (v1, FALSE, v3) yield
        /// the same frame twice, and the next step then runs twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74784(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A failed binding step is passed straight through, so no guard is evaluated for it.
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The frame is adjoined to the environment captured when the clause started, so
                // the guard can look up the name just bound, m67126, alongside every other visible
                // name.
                result = z174781(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                // In the single-answer case, the answer object itself is compared by identity with
                // Globals.FALSE. Any other single value counts as success and returns the original
                // frame, not the guard's answer.
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    // The guard returned several values, so each is judged on its own by the
                    // filter continuation.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 19 is a filter label: call returns state[0] unless its argument is FALSE.
                    int id = 19;
                    object[] baggage = new object[1];
                    // Only the frame is saved, because the filter case needs nothing but the frame
                    // to return.
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                // The result is theEmptyStream, the original frame, or a stream of copies of that
                // frame.
                return result;
            }
        }
        /// <summary>
        /// Guard for clause four's third element. It calls m66744 with two arguments: the value
        /// bound to m67126, and the result of calling z167177 with an empty argument list. The
        /// cross calls with Compound.consFunc, ending in Compound.nil, build that two-element
        /// argument list. z167177 is called again each time this guard runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174781(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds the element under m67126 on the frame and returns that frame as the match result,
        /// since frames are passed around as Flowable here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74782(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard wrapper for clause four's second element. It works like m74784 but runs z174777
        /// and uses filter id 18 when the guard yields several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74780(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The frame holding z167125 is adjoined so that z174777 can read it.
                result = z174777(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 18 must stay a filter case in call that returns state[0].
                    int id = 18;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause four's second element: m66744 applied to the value bound to z167125 and
        /// to z167177's zero-argument result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174777(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause four's second element under z167125.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74778(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard wrapper for clause four's first element. It uses m74772, with filter id 17 for
        /// guards that yield several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174775(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The frame holding m67124 is adjoined so the guard can see it.
                result = m74772(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 17 is a filter case in call.
                    int id = 17;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause four's first element: m66744 applied to the value bound to m67124 and
        /// to z167177's zero-argument result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74772(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause four's first element under m67124.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174773(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for clause three. The two forced calls run first, and their solutions are
        /// discarded. The returned value comes from m66766 with two arguments. The first is
        /// z166731(z166731(z166731(m66732(z166821()), m66822), z166823), m74770), using constants
        /// from the xxxxx holder. The second is m66768 applied to z166795 of m67124, z167125 and
        /// m67126 in that order, so the three matched elements feed the result positionally.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174769(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Calls m66816 with a single argument, the value of z166817 found through the
            // environment. forceAllSolutions is called on the result so its solutions are produced
            // before the return value is built.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Calls z171483 with the value bound to z166775, the first member of the inner m66778
            // pair bound in z174751, and forces its solutions. Moving this after the return
            // expression would change when the call runs relative to it.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The z166731 calls nest from the inside out. m66732 wraps z166821's zero-argument
            // result, and each z166731 pairs the value so far with one constant. The three z166795
            // results are passed to m66768 as one three-element list.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m74770).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Entry of clause three, with the same functor test as clause one (m66754). Because clause
        /// one ran first with this same test, a match here means clause one's guards or structure
        /// failed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74768(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null return is cast to Compound, and its cdr, the argument list, goes to
            // z174767.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return z174767(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First step of clause three. The first argument must be an m66778 pair of exactly two
        /// elements (see m74752). This step has no guard; it only binds. Each resulting frame
        /// continues with id 16 into m74750, with the rest of the list in the baggage. An empty
        /// argument list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174767(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // m74752 returns either a frame with z166775 and z166751 bound, or theEmptyStream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m74752(exp.car, cframe, env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 16 pairs with the call case that invokes m74750.
                int id = 16;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second step of clause three. It binds the next element under m67124, runs the guard
        /// through z174757 with z167177's result, and continues each surviving frame with id 15
        /// into z174753.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74750(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // z174755 binds, and z174757 filters through the guard in m74754.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = z174757(z174755(exp.car, cframe, env, globals), env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 15 pairs with the call case that invokes z174753.
                int id = 15;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Third step of clause three. It binds the next element under z167125, guards it through
        /// m74762, and continues with id 14 into m74758 for the last element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174753(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // m74760 binds z167125, and m74762 filters through z174759.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m74762(m74760(exp.car, cframe, env, globals), env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 14 pairs with the call case that invokes m74758.
                int id = 14;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of clause three: exactly one element must remain. With the pair plus three
        /// elements, it receives a one-element list and binds it under m67126. With any extra
        /// element it fails, and m74712 tries clause four next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74758(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m74766(m74764(exp.car, cframe, env, globals), env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard wrapper for clause three's last element. It runs z174763 and uses filter id 13,
        /// with the same empty, single and several-value handling as the other wrappers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74766(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The frame now holds every clause-three binding. The guard reads only m67126.
                result = z174763(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 13 is a filter case in call.
                    int id = 13;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause three's last element: m66744 applied to m67126 and to z167177's
        /// zero-argument result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174763(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause three's last element under m67126.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74764(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard wrapper for clause three's second guarded element. It runs z174759 and uses filter
        /// id 12.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74762(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174759(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 12 is a filter case in call.
                    int id = 12;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause three's z167125 element: m66744 applied to that value and to z167177's
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174759(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause three's second guarded element under z167125.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74760(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard wrapper for clause three's first guarded element. It runs m74754 and uses filter
        /// id 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174757(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74754(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 11 is a filter case in call.
                    int id = 11;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause three's m67124 element: m66744 applied to that value and to z167177's
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74754(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause three's first guarded element under m67124.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174755(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Checks that an element is a compound with functor m66778, and sends its argument list to
        /// z174751. Anything else yields theEmptyStream, which makes the enclosing clause fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74752(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the cdr is passed on, so the functor itself is not bound.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return z174751(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The inner pair must have exactly two arguments. For example, with arguments (a b) it
        /// binds z166775 to a and z166751 to b. With one argument or three arguments, Length is not
        /// 2, and it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174751(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                // z166775 is the name the clause body later passes to z171483.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The second pair member is bound under z166751 on the same frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame returned here is the match stream that m74730 or z174767 flatmaps into
                // its next step.
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry of clause two. It tests the functor z166783, the same functor as clause four, and
        /// passes the argument list to m74748.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174749(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null return is cast to Compound, and its cdr is walked. A null return fails
            // the clause.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return m74748(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First step of clause two. It binds the first argument under m67124, guards it through
        /// m74738, and continues each surviving frame with id 10 into m74734. An empty argument
        /// list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74748(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // m74736 binds, and m74738 filters through the guard in z174735.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m74738(m74736(exp.car, cframe, env, globals), env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 10 pairs with the call case that invokes m74734.
                int id = 10;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second step of clause two. It binds the next argument under z167125, guards it through
        /// z174743, and continues with id 9 into z174739.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74734(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // z174741 binds, and z174743 filters through m74740.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = z174743(z174741(exp.car, cframe, env, globals), env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 9 pairs with the call case that invokes z174739.
                int id = 9;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of clause two: exactly one argument must remain. It is bound under m67126 and
        /// guarded through z174747. With three arguments after the functor this succeeds. With four
        /// it fails, and clause three is tried next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174739(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z174747(z174745(exp.car, cframe, env, globals), env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard wrapper for clause two's last argument. It runs m74744 and uses filter id 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174747(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The adjoined frame holds all three clause-two bindings. The guard reads m67126.
                result = m74744(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 8 is a filter case in call.
                    int id = 8;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause two's last argument: m66744 applied to the value bound to m67126 and to
        /// z166745 called with the one-element list holding the constant m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74744(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause two's last argument under m67126.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174745(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard wrapper for clause two's second argument. It runs m74740 and uses filter id 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174743(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74740(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 7 is a filter case in call.
                    int id = 7;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause two's z167125 argument, with the same z166745 applied to m67160
        /// comparison value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74740(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause two's second argument under z167125.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174741(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard wrapper for clause two's first argument. It runs z174735 and uses filter id 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74738(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174735(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 6 is a filter case in call.
                    int id = 6;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause two's m67124 argument: m66744 applied to it and to z166745 applied to
        /// m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174735(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause two's first argument under m67124.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74736(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for clause one. It does the same work as z174769 with one difference: the outermost
        /// z166731 call takes the constant z174733 instead of m74770. Changes to the shared
        /// structure have to be made in both bodies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74732(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forces all solutions of m66816 applied to z166817, discarding them, before anything
            // else in the body.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Forces all solutions of z171483 applied to the pair member bound under z166775,
            // before the return value is built.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Returns m66766 applied to the nested z166731 chain, ending with z174733, and to
            // m66768 over the z166795 results for m67124, z167125 and m67126.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z174733).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Entry of clause one. It tests functor m66754 and walks the argument list through m74730.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174731(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null return from the functor check becomes theEmptyStream, and m74712 moves to
            // clause two.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return m74730(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First step of clause one. The first argument must be an m66778 pair (see z174715). This
        /// step binds without a guard, and each frame continues with id 5 into z174713 with the
        /// rest of the list. An empty argument list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74730(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // z174715 yields a frame with z166775 and z166751 bound, or theEmptyStream when
                // the first argument is not a two-element m66778 pair.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = z174715(exp.car, cframe, env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 5 pairs with the call case that invokes z174713.
                int id = 5;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second step of clause one. It binds the next element under m67124, guards it through
        /// m74720 with z166745 applied to m67160, and continues with id 4 into m74716.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174713(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // m74718 binds, and m74720 filters through z174717.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m74720(m74718(exp.car, cframe, env, globals), env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 4 pairs with the call case that invokes m74716.
                int id = 4;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Third step of clause one. It binds the next element under z167125, guards it through
        /// z174725, and continues with id 3 into z174721.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74716(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // z174723 binds, and z174725 filters through m74722.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = z174725(z174723(exp.car, cframe, env, globals), env, globals);
                com_ms_dxmedia_Statics_point3Spherical decl = this;
                // Id 3 pairs with the call case that invokes z174721.
                int id = 3;
                object[] baggage = new object[3];
                baggage[0] = exp.cdr;
                baggage[1] = env;
                baggage[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of clause one: exactly one element must remain, bound under m67126 and guarded
        /// through z174729. With the pair plus three elements, this matches. With fewer elements,
        /// an earlier step meets an empty tail and fails; with more, this check fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174721(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z174729(z174727(exp.car, cframe, env, globals), env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard wrapper for clause one's last element. It runs m74726 and uses filter id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174729(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The adjoined frame holds every clause-one binding. The guard reads m67126.
                result = m74726(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 2 is a filter case in call.
                    int id = 2;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause one's last element: m66744 applied to m67126 and to z166745 called with
        /// m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74726(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause one's last element under m67126.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174727(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard wrapper for clause one's second guarded element. It runs m74722 and uses filter id
        /// 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174725(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = m74722(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 1 is a filter case in call.
                    int id = 1;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause one's z167125 element, using the same z166745 applied to m67160
        /// comparison value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74722(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause one's second guarded element under z167125.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174723(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard wrapper for clause one's first guarded element. It runs z174717 and uses filter id
        /// 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74720(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = z174717(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
                    com_ms_dxmedia_Statics_point3Spherical decl = this;
                    // Id 0 is a filter case in call.
                    int id = 0;
                    object[] baggage = new object[1];
                    baggage[0] = matchresult;
                    result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)decl, id, baggage));
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for clause one's m67124 element: m66744 applied to it and to z166745 called with
        /// m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174717(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds clause one's first guarded element under m67124.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74718(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Checks that clause one's first argument has functor m66778, and passes its argument list
        /// to m74714.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174715(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return m74714(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-member rule as z174751: an argument list of length 2 binds z166775 and z166751
        /// in that order. Any other length returns theEmptyStream, and clause one fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74714(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // With arguments (a b), z166775 becomes a and z166751 becomes b. With (a) or (a b c),
            // the clause fails here.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Dispatcher for every continuation created in this class; label is the id fixed where
        /// each GenericInternalFunction was made. Filter labels 0, 1, 2, 6, 7, 8, 11, 12, 13, 17,
        /// 18 and 19 come from the guard wrappers: arg is one guard value and state[0] the saved
        /// frame. Step labels 3, 4, 5, 9, 10, 14, 15, 16, 20 and 21 resume a list walk: arg is the
        /// frame built so far, and state holds the tail, the environment and the globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            // A label with no case falls through the switch and returns this null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            // Filter case: the saved frame is kept for this guard value unless the value is the
            // FALSE object. Comparison is by identity, as in the single-value case of the
            // wrappers.
            case 0:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 1:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 2:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Step cases unpack the baggage in the order it was stored: tail, environment,
            // globals. The callback argument is cast back to the Frame that carries all bindings
            // so far. Labels 5, 4 and 3 advance clause one; 10 and 9 advance clause two.
            case 3:
                result = z174721((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 4:
                result = m74716((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 5:
                result = z174713((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Filter cases for clause two's guards, the same rule as labels 0 to 2.
            case 6:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 7:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 8:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Label 9 runs clause two's final exactly-one check, and label 10 its second binding
            // step.
            case 9:
                result = z174739((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 10:
                result = m74734((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Filter cases for clause three's guards.
            case 11:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 12:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 13:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Labels 14, 15 and 16 advance clause three, from last step to first.
            case 14:
                result = m74758((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 15:
                result = z174753((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 16:
                result = m74750((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Filter cases for clause four's guards.
            case 17:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 18:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 19:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Labels 20 and 21 advance clause four, ending with its exactly-one check in m74776.
            case 20:
                result = m74776((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 21:
                result = z174771((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Reached only from the step cases or an unknown label. Filter cases return from
            // inside the switch.
            return result;
        }
    }
}
