/*
 * Implements a callable closure that matches its argument list against the pattern in
 * Symbols.m79940, then tries four rules in a fixed order on the head of the value bound to that
 * symbol. Each rule needs a Symbols.z179973 functor with exactly three arguments, bound to
 * Symbols.m79970, Symbols.m79952 and Symbols.m79960. The second and third arguments are tested by
 * calling Symbols.z179953 with the argument and Symbols.z180015 applied to a literal. Matching
 * works on streams: bind and check steps return frames or KStream.theEmptyStream, and suspended
 * steps resume through call, keyed by numbered labels and saved state. The first rule with a
 * non-empty stream has its frame adjoined to the environment and its rewrite evaluated.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// A closure atom whose apply runs a fixed rule set. The numbered continuations in call all
    /// point back into this same instance, so the matcher and call must keep the same label
    /// numbering.
    /// </summary>
    public class com_ms_fx_FxBrushPen_FxBrushPen : ClosureAtom {

        /// <summary>
        /// The environment passed to the base is the one apply later uses as the scope for argument
        /// matching and for the variable lookups in every rule.
        /// </summary>
        public com_ms_fx_FxBrushPen_FxBrushPen(Environment env)
        : base(env) {
        }

        /// <summary>
        /// Binds the incoming argument list to the pattern Symbols.m79940 in the closure's own
        /// environment, then hands the resulting environment to dispatch. The exp argument plays no
        /// part in the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment mresult = null;

            // mmpat returns an environment that holds the bindings. dispatch reads Symbols.m79940
            // from it, so the pattern must bind that name.
            mresult = MUtils.mmpat(Symbols.m79940, args, env);
            return dispatch(mresult, globals);
        }

        /// <summary>
        /// Tries rule 1, then 2, 3 and 4, and takes only the first frame of the first non-empty
        /// match stream. Because rules are tried in order, an expression that satisfies several
        /// rules always runs the earliest one. If no rule matches and the default match gives the
        /// empty stream, the result is Globals.FALSE.
        /// </summary>
        public Flowable dispatch(Environment env, Globals globals) {
            // Only the head of the bound value is matched. Any later solutions in that stream are
            // ignored.
            Sexp head = env.lookupVariable(Symbols.m79940).getHead();
            Flowable mresult = null;
            // Every rule starts from the empty frame, so bindings made while trying one rule never
            // leak into the next.
            Frame cframe = PairFrame.nil;

            // Comparison is by reference against the shared empty-stream singleton, which is how
            // the matchers signal failure.
            if ((object)(mresult = matchRule1(head, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                // The winning frame's bindings for Symbols.m79970, Symbols.m79952 and
                // Symbols.m79960 become visible to the rewrite through this adjoined environment.
                env = env.adjoin((Frame) mresult.getHead());
                return rewriteRule1(env, globals);
            } else if ((object)(mresult = matchRule2(head, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame) mresult.getHead());
                return rewriteRule2(env, globals);
            } else if ((object)(mresult = matchRule3(head, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame) mresult.getHead());
                return rewriteRule3(env, globals);
            } else if ((object)(mresult = matchRule4(head, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame) mresult.getHead());
                return rewriteRule4(env, globals);
            } else if ((object)(mresult = matchDefault(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame) mresult.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }

        /// <summary>
        /// Fallback matcher that accepts any expression and binds nothing, handing back the frame
        /// it received.
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// This body matches rewriteRule1 to rewriteRule3 exactly, so whichever rule matched, the
        /// same expression is built from the bound Symbols.m79952 and Symbols.m79960.
        /// </summary>
        public Flowable rewriteRule4(Environment env, Globals globals) {
            // Applies Symbols.m81886 to a list holding Symbols.z181887 and forces every solution
            // so its effects happen now, before the result is built. The value is discarded.
            env.lookupVariable(Symbols.m81886).apply(env.lookupVariable(Symbols.z181887).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            // Builds the result from the inside out. Symbols.m81888 is called with no arguments
            // and its result passed to Symbols.m79944; that value and Literals.z181889 go to
            // Symbols.m79982. Symbols.z179987 is applied separately to the second and to the third
            // argument, and both results go to Symbols.z179983. The Symbols.m79982 and
            // Symbols.z179983 results are passed to Symbols.z179981, and that value alone to
            // Symbols.m80136. Each cross with Compound.consFunc ending in Compound.nil assembles
            // one argument list.
            return env.lookupVariable(Symbols.m80136).apply(env.lookupVariable(Symbols.z179981).apply(env.lookupVariable(Symbols.m79982).apply(env.lookupVariable(Symbols.m79944).apply(env.lookupVariable(Symbols.m81888).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Literals.z181889).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z179983).apply(env.lookupVariable(Symbols.z179987).apply(env.lookupVariable(Symbols.m79952).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z179987).apply(env.lookupVariable(Symbols.m79960).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }

        /// <summary>
        /// WfeHelper returns null when the head is not a Symbols.z179973 form; that becomes the
        /// empty stream. Otherwise only the argument list after the functor, its cdr, is matched.
        /// </summary>
        public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z179973)) != null) return matchRule4Args(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument is bound to Symbols.m79970 without any test. An empty argument list
        /// fails at once.
        /// </summary>
        public Flowable matchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.m79970, (Flowable) exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;

            // Binds and tests the second argument. Each surviving frame is then passed, through
            // label 11 in call, to matchRule4Rest together with the remaining list. Example: for
            // (z179973 a b c), a goes to Symbols.m79970, b is tested here, and the list (c) is
            // saved for the rest step. For (z179973 a) the list is empty here and the rule fails.
            if ((object)exp != (object)Compound.nil) return checkRule4First(bindRule4First(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 11, new object[]{exp.cdr
            , env, globals}));
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when exactly one element remains, so the form must have exactly three
        /// arguments. (c) passes, while an empty list or (c d) gives the empty stream.
        /// </summary>
        public Flowable matchRule4Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) return checkRule4Second(bindRule4Second(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Turns the third-argument test into a frame stream: an empty test result fails, a single
        /// non-FALSE value passes the frame through unchanged, a single FALSE fails, and a stream
        /// of several values is flatmapped through label 10.
        /// </summary>
        public Flowable checkRule4Second(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable _mresult = null;

                // The test runs in an environment that already includes this frame, so it can read
                // the newly bound Symbols.m79960.
                _mresult = testRule4Second(env.adjoin((Frame) matchresult), globals);

                if ((object)_mresult == (object)KStream.theEmptyStream) _mresult = KStream.theEmptyStream;

                else if (_mresult.isSingletonStream()) if ((object)_mresult != (object)Globals.FALSE) _mresult = matchresult;
                    else _mresult = KStream.theEmptyStream;

                else _mresult = _mresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 10, new object[]{matchresult}));
                // Example: if the test gives the stream (true, FALSE, true), the flatmap yields
                // this frame twice and drops the FALSE solution. dispatch then uses only the first
                // frame.
                return _mresult;
            }
        }

        /// <summary>
        /// Checks the third argument: Symbols.z179953 is called with Symbols.m79960 and the value
        /// of Symbols.z180015 applied to Literals.z1121.
        /// </summary>
        public Flowable testRule4Second(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m79960).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z180015).apply(((Sexp) Literals.z1121).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Returns a new frame with the third argument bound to Symbols.m79960. Any earlier
        /// bindings in cframe are kept.
        /// </summary>
        public Flowable bindRule4Second(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.m79960, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Same filter as checkRule4Second, but for the second-argument test. When that test gives
        /// several values it continues through label 9.
        /// </summary>
        public Flowable checkRule4First(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable _mresult = null;

                _mresult = testRule4First(env.adjoin((Frame) matchresult), globals);

                if ((object)_mresult == (object)KStream.theEmptyStream) _mresult = KStream.theEmptyStream;

                else if (_mresult.isSingletonStream()) if ((object)_mresult != (object)Globals.FALSE) _mresult = matchresult;
                    else _mresult = KStream.theEmptyStream;

                else _mresult = _mresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 9, new object[]{matchresult}));
                return _mresult;
            }
        }

        /// <summary>
        /// Checks the second argument: Symbols.z179953 is called with Symbols.m79952 and
        /// Symbols.z180015 applied to Literals.z1121. Together with testRule4Second, rule 4 needs
        /// Literals.z1121 for both positions.
        /// </summary>
        public Flowable testRule4First(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m79952).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z180015).apply(((Sexp) Literals.z1121).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the second argument to Symbols.m79952 on top of the Symbols.m79970 binding already
        /// in cframe.
        /// </summary>
        public Flowable bindRule4First(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.m79952, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Same body as rewriteRule4. The side-effect call on Symbols.m81886 is forced first, and
        /// then the Symbols.m80136 expression is returned.
        /// </summary>
        public Flowable rewriteRule3(Environment env, Globals globals) {
            env.lookupVariable(Symbols.m81886).apply(env.lookupVariable(Symbols.z181887).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.m80136).apply(env.lookupVariable(Symbols.z179981).apply(env.lookupVariable(Symbols.m79982).apply(env.lookupVariable(Symbols.m79944).apply(env.lookupVariable(Symbols.m81888).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Literals.z181889).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z179983).apply(env.lookupVariable(Symbols.z179987).apply(env.lookupVariable(Symbols.m79952).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z179987).apply(env.lookupVariable(Symbols.m79960).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }

        /// <summary>
        /// Like matchRule4, this requires the Symbols.z179973 functor and passes on only the
        /// arguments after it.
        /// </summary>
        public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z179973)) != null) return matchRule3Args(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// First argument goes to Symbols.m79970 without a test. An empty argument list fails.
        /// </summary>
        public Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.m79970, (Flowable) exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;

            // Continues the match through label 8, which resumes matchRule3Rest with the saved
            // tail, environment and globals.
            if ((object)exp != (object)Compound.nil) return checkRule3First(bindRule3First(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 8, new object[]{exp.cdr
            , env, globals}));
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires that exactly one argument remains. This holds the form to three arguments for
        /// rule 3 as well.
        /// </summary>
        public Flowable matchRule3Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) return checkRule3Second(bindRule3Second(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Filters the third-argument test for rule 3. Several results continue through label 7.
        /// </summary>
        public Flowable checkRule3Second(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable _mresult = null;

                _mresult = testRule3Second(env.adjoin((Frame) matchresult), globals);

                if ((object)_mresult == (object)KStream.theEmptyStream) _mresult = KStream.theEmptyStream;

                else if (_mresult.isSingletonStream()) if ((object)_mresult != (object)Globals.FALSE) _mresult = matchresult;
                    else _mresult = KStream.theEmptyStream;

                else _mresult = _mresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 7, new object[]{matchresult}));
                return _mresult;
            }
        }

        /// <summary>
        /// Rule 3 tests the third argument against Literals.m1978, while its second argument is
        /// tested against Literals.z1121.
        /// </summary>
        public Flowable testRule3Second(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m79960).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z180015).apply(((Sexp) Literals.m1978).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the third argument to Symbols.m79960 for use by the test and later by the rewrite.
        /// </summary>
        public Flowable bindRule3Second(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.m79960, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Filters the second-argument test for rule 3. Several results continue through label 6.
        /// </summary>
        public Flowable checkRule3First(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable _mresult = null;

                _mresult = testRule3First(env.adjoin((Frame) matchresult), globals);

                if ((object)_mresult == (object)KStream.theEmptyStream) _mresult = KStream.theEmptyStream;

                else if (_mresult.isSingletonStream()) if ((object)_mresult != (object)Globals.FALSE) _mresult = matchresult;
                    else _mresult = KStream.theEmptyStream;

                else _mresult = _mresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new object[]{matchresult}));
                return _mresult;
            }
        }

        /// <summary>
        /// Second-argument test for rule 3, against Literals.z1121.
        /// </summary>
        public Flowable testRule3First(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m79952).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z180015).apply(((Sexp) Literals.z1121).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the second argument to Symbols.m79952.
        /// </summary>
        public Flowable bindRule3First(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.m79952, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Same body as rewriteRule1, rewriteRule3 and rewriteRule4.
        /// </summary>
        public Flowable rewriteRule2(Environment env, Globals globals) {
            env.lookupVariable(Symbols.m81886).apply(env.lookupVariable(Symbols.z181887).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.m80136).apply(env.lookupVariable(Symbols.z179981).apply(env.lookupVariable(Symbols.m79982).apply(env.lookupVariable(Symbols.m79944).apply(env.lookupVariable(Symbols.m81888).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Literals.z181889).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z179983).apply(env.lookupVariable(Symbols.z179987).apply(env.lookupVariable(Symbols.m79952).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z179987).apply(env.lookupVariable(Symbols.m79960).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }

        /// <summary>
        /// Requires the Symbols.z179973 functor and passes on its argument tail.
        /// </summary>
        public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z179973)) != null) return matchRule2Args(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// First argument goes to Symbols.m79970 without a test. An empty list fails.
        /// </summary>
        public Flowable matchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.m79970, (Flowable) exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;

            // Continues through label 5, which resumes matchRule2Rest.
            if ((object)exp != (object)Compound.nil) return checkRule2First(bindRule2First(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new object[]{exp.cdr
            , env, globals}));
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must remain after the second one.
        /// </summary>
        public Flowable matchRule2Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) return checkRule2Second(bindRule2Second(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Filters the third-argument test for rule 2. Several results continue through label 4.
        /// </summary>
        public Flowable checkRule2Second(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable _mresult = null;

                _mresult = testRule2Second(env.adjoin((Frame) matchresult), globals);

                if ((object)_mresult == (object)KStream.theEmptyStream) _mresult = KStream.theEmptyStream;

                else if (_mresult.isSingletonStream()) if ((object)_mresult != (object)Globals.FALSE) _mresult = matchresult;
                    else _mresult = KStream.theEmptyStream;

                else _mresult = _mresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new object[]{matchresult}));
                return _mresult;
            }
        }

        /// <summary>
        /// Rule 2 tests the third argument against Literals.z1121, while its second argument is
        /// tested against Literals.m1978.
        /// </summary>
        public Flowable testRule2Second(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m79960).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z180015).apply(((Sexp) Literals.z1121).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the third argument to Symbols.m79960.
        /// </summary>
        public Flowable bindRule2Second(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.m79960, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Filters the second-argument test for rule 2. Several results continue through label 3.
        /// </summary>
        public Flowable checkRule2First(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable _mresult = null;

                _mresult = testRule2First(env.adjoin((Frame) matchresult), globals);

                if ((object)_mresult == (object)KStream.theEmptyStream) _mresult = KStream.theEmptyStream;

                else if (_mresult.isSingletonStream()) if ((object)_mresult != (object)Globals.FALSE) _mresult = matchresult;
                    else _mresult = KStream.theEmptyStream;

                else _mresult = _mresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, new object[]{matchresult}));
                return _mresult;
            }
        }

        /// <summary>
        /// Second-argument test for rule 2, against Literals.m1978.
        /// </summary>
        public Flowable testRule2First(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m79952).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z180015).apply(((Sexp) Literals.m1978).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the second argument to Symbols.m79952.
        /// </summary>
        public Flowable bindRule2First(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.m79952, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Same body as the other three rewrites.
        /// </summary>
        public Flowable rewriteRule1(Environment env, Globals globals) {
            env.lookupVariable(Symbols.m81886).apply(env.lookupVariable(Symbols.z181887).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.m80136).apply(env.lookupVariable(Symbols.z179981).apply(env.lookupVariable(Symbols.m79982).apply(env.lookupVariable(Symbols.m79944).apply(env.lookupVariable(Symbols.m81888).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Literals.z181889).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z179983).apply(env.lookupVariable(Symbols.z179987).apply(env.lookupVariable(Symbols.m79952).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z179987).apply(env.lookupVariable(Symbols.m79960).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }

        /// <summary>
        /// Rule 1 is tried first in dispatch. It also requires the Symbols.z179973 functor.
        /// </summary>
        public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z179973)) != null) return matchRule1Args(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// First argument goes to Symbols.m79970 without a test. An empty list fails.
        /// </summary>
        public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.m79970, (Flowable) exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;

            // Continues through label 2, which resumes matchRule1Rest with the saved tail,
            // environment and globals.
            if ((object)exp != (object)Compound.nil) return checkRule1First(bindRule1First(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[]{exp.cdr
            , env, globals}));
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must remain, so rule 1 also matches only three-argument forms.
        /// </summary>
        public Flowable matchRule1Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) return checkRule1Second(bindRule1Second(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Filters the third-argument test for rule 1. Several results continue through label 1.
        /// </summary>
        public Flowable checkRule1Second(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable _mresult = null;

                _mresult = testRule1Second(env.adjoin((Frame) matchresult), globals);

                if ((object)_mresult == (object)KStream.theEmptyStream) _mresult = KStream.theEmptyStream;

                else if (_mresult.isSingletonStream()) if ((object)_mresult != (object)Globals.FALSE) _mresult = matchresult;
                    else _mresult = KStream.theEmptyStream;

                else _mresult = _mresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[]{matchresult}));
                return _mresult;
            }
        }

        /// <summary>
        /// Rule 1 tests the third argument against Literals.m1978. Its second argument uses the
        /// same literal, so both positions need Literals.m1978.
        /// </summary>
        public Flowable testRule1Second(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m79960).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z180015).apply(((Sexp) Literals.m1978).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the third argument to Symbols.m79960.
        /// </summary>
        public Flowable bindRule1Second(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.m79960, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Filters the second-argument test for rule 1. Several results continue through label 0.
        /// </summary>
        public Flowable checkRule1First(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable _mresult = null;

                _mresult = testRule1First(env.adjoin((Frame) matchresult), globals);

                if ((object)_mresult == (object)KStream.theEmptyStream) _mresult = KStream.theEmptyStream;

                else if (_mresult.isSingletonStream()) if ((object)_mresult != (object)Globals.FALSE) _mresult = matchresult;
                    else _mresult = KStream.theEmptyStream;

                else _mresult = _mresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[]{matchresult}));
                return _mresult;
            }
        }

        /// <summary>
        /// Second-argument test for rule 1, against Literals.m1978.
        /// </summary>
        public Flowable testRule1First(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m79952).cross((InternalFunction) Compound.consFunc,
            env.lookupVariable(Symbols.z180015).apply(((Sexp) Literals.m1978).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the second argument to Symbols.m79952.
        /// </summary>
        public Flowable bindRule1First(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.m79952, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Resumes a suspended match step. Labels 0, 1, 3, 4, 6, 7, 9 and 10 come from the check
        /// methods: for each test result, they return the saved frame in state[0] unless the result
        /// is FALSE, which gives the empty stream. Labels 2, 5, 8 and 11 come from the Args
        /// methods: they treat arg as the frame so far and run the rule's rest matcher with the
        /// saved tail, environment and globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable mresult = null;

            // Label numbers must stay in step with the constants passed to GenericInternalFunction
            // in the matchers. A label outside 0 to 11 falls through and returns null.
            switch (label) {
                // From checkRule1First. A non-FALSE test solution keeps the frame.
                case 0:
                    if ((object)arg != (object)Globals.FALSE) mresult = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 1:
                    if ((object)arg != (object)Globals.FALSE) mresult = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 2:
                    // From matchRule1Args. state holds the tail after the second argument, the
                    // environment and the globals, in that order.
                    mresult = matchRule1Rest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;

                case 3:
                    if ((object)arg != (object)Globals.FALSE) mresult = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 4:
                    if ((object)arg != (object)Globals.FALSE) mresult = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 5:
                    // From matchRule2Args. Same state layout as label 2.
                    mresult = matchRule2Rest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;

                case 6:
                    if ((object)arg != (object)Globals.FALSE) mresult = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 7:
                    if ((object)arg != (object)Globals.FALSE) mresult = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 8:
                    // From matchRule3Args. Same state layout as label 2.
                    mresult = matchRule3Rest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;

                case 9:
                    if ((object)arg != (object)Globals.FALSE) mresult = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 10:
                    if ((object)arg != (object)Globals.FALSE) mresult = (Flowable) state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 11:
                    // From matchRule4Args. Same state layout as label 2.
                    mresult = matchRule4Rest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }

            // mresult is either the saved frame or the rest matcher's stream. The FALSE cases have
            // already returned.
            return mresult;
        }
    }
}
