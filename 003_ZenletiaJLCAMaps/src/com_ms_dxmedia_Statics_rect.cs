/*
 * Implements a callable closure that picks one of five pattern clauses for a single bound argument
 * and runs the body of the first clause that matches. The public apply(Compound...) binds the
 * argument, then apply(Environment...) tries the clause matchers in a fixed order. Each matcher
 * walks the argument's cdr one element at a time, adds bindings to a Frame and passes it on as a
 * Flowable. Steps that go on after a match, or after a guard, are deferred through flatmap with a
 * GenericInternalFunction whose integer label call() uses to resume. Guard results decide whether
 * a frame survives: FALSE drops it, and any other value keeps it.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;

namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// Closure over the environment passed to the constructor; the matchers read that inherited env
    /// and extend it with the frames they build.
    /// </summary>
    public class com_ms_dxmedia_Statics_rect : ClosureAtom {
        public com_ms_dxmedia_Statics_rect(Environment env) : base(env) {
        }
        /// <summary>
        /// Entry point for the evaluator: MUtils.mmpat binds the parameter symbol z166705 from args
        /// into a new environment, and matching runs against that environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment typerror1;
            typerror1 = MUtils.mmpat(Symbols.xxxx.z166705, args, env);
            return apply(typerror1, globals);
        }

        /// <summary>
        /// Tries the clauses in this order: anon_12, anon_13, anon_24, anon_36, anon_42. Each
        /// returns a stream of frames, and the first non-empty stream wins. So when a value fits
        /// both anon_12 and anon_24 (same functor), the z167177-guarded clause takes it, and the
        /// z166745-guarded one is reached only if that guard fails.
        /// </summary>
        public Flowable apply(Environment env, Globals globals) {
            Sexp sys;
            // Only the head of the bound value is matched, so with args (x y) the clauses see x
            // alone.
            sys = env.lookupVariable(Symbols.xxxx.z166705).getHead();
            Flowable typerror1;
            typerror1 = KStream.theEmptyStream;
            Frame frame;
            // Every clause starts from the empty frame, so bindings from a failed clause never
            // leak into the next one.
            frame = PairFrame.nil;
            if (!(KStream.theEmptyStream == (typerror1 = anon_12(sys, frame, env, globals))))
            {
                // Only the first frame of the stream is used, and later solutions are ignored.
                // Matchers return frames typed as Flowable, hence the cast back through object.
                env = env.adjoin((Frame)(object)typerror1.getHead());
                return anon_0(env, globals);
            }
            if (!(KStream.theEmptyStream == (typerror1 = anon_13(sys, frame, env, globals))))
            {
                env = env.adjoin((Frame)(object)typerror1.getHead());
                // For the z166783 shape with z167177 guards, the result is m66784 called with an
                // empty argument list and no source expression.
                return env.lookupVariable(Symbols.xxxx.m66784).apply(((Compound)(Compound.nil)), null, globals);
            }
            // Same outer shape as the first clause, but the trailing elements are checked with the
            // z166745(m67160) guard instead of z167177().
            if (!(KStream.theEmptyStream == (typerror1 = anon_24(sys, frame, env, globals))))
            {
                env = env.adjoin((Frame)(object)typerror1.getHead());
                return anon_28(env, globals);
            }
            // Same shape as the second clause, with the z166745(m67160) guard.
            if (!(KStream.theEmptyStream == (typerror1 = anon_36(sys, frame, env, globals))))
            {
                env = env.adjoin((Frame)(object)typerror1.getHead());
                return env.lookupVariable(Symbols.xxxx.m66784).apply(((Compound)(Compound.nil)), null, globals);
            }
            // anon_42 returns the empty frame itself, so this clause does not test sys at all. Its
            // result goes through the same empty-stream comparison as the others.
            if (!(KStream.theEmptyStream == (typerror1 = anon_42(sys, PairFrame.nil, env, globals))))
            {
                env = env.adjoin((Frame)(object)typerror1.getHead());
                return Compound.nil;
            }
            // FALSE is returned only when every clause, the last included, produced the empty
            // stream.
            return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all matcher: it ignores expr and returns the incoming frame unchanged.
        /// </summary>
        public Flowable anon_42(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        /// <summary>
        /// Matches sys only when WfeHelper reports functor z166783; a null from the check means no
        /// match. Otherwise the compound's cdr (the arguments) goes to anon_41.
        /// </summary>
        public Flowable anon_36(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp typerror1;
            if (!((typerror1 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z166783)) == null))
            {
                return anon_41(((Compound)typerror1).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first argument to m67124 through anon_32 and guards it with anon_39. Each
        /// surviving frame then resumes at label 13 (anon_40) on the remaining arguments. The rest
        /// list, env and globals travel in the state array, because flatmap supplies only the
        /// frame.
        /// </summary>
        public Flowable anon_41(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                return anon_39(anon_32(exp.car, cframe, env, globals), env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }))));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one remaining element. For (s) it binds z167125 to s, while for nil or
        /// (s t) it fails with the empty stream.
        /// </summary>
        public Flowable anon_40(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                return anon_38(anon_37(exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs guard anon_35 in env extended with the candidate frame. An empty guard result drops
        /// the frame. A single result keeps the frame unless it is FALSE. A stream of several
        /// results is flatmapped at label 12, which yields the frame once for each non-FALSE
        /// result.
        /// </summary>
        public Flowable anon_38(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable typerror1;
            // The frame must be adjoined before the guard runs, because anon_35 reads z167125 from
            // the environment.
            typerror1 = anon_35(env.adjoin((Frame)matchresult), globals);
            if (typerror1 == KStream.theEmptyStream)
            {
                typerror1 = KStream.theEmptyStream;
            }
            else
            {
                // The single-result check avoids building a flatmap for the usual one-answer
                // guard.
                if (typerror1.isSingletonStream())
                {
                    if (!(typerror1 == Globals.FALSE))
                    {
                        typerror1 = matchresult;
                    }
                    else
                    {
                        typerror1 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    typerror1 = typerror1.flatmap(((InternalFunction)(new GenericInternalFunction(this, 12, new object[] { matchresult }))));
                }
            }
            return typerror1;
        }

        /// <summary>
        /// Guard for the last argument of the fourth clause: m66744 applied to the list (z167125,
        /// z166745(m67160)). The argument lists are assembled with cross and Compound.consFunc,
        /// ending in Compound.nil.
        /// </summary>
        public Flowable anon_35(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp)(Symbols.xxxxx.m67160)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Binds z167125 to the element as given, without checking its shape; the guard does any
        /// checking.
        /// </summary>
        public Flowable anon_37(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard wrapper for the first argument of the fourth clause. It runs anon_34 and applies
        /// the same empty, singleton and FALSE rules as anon_38, resuming at label 11 for several
        /// results.
        /// </summary>
        public Flowable anon_39(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable typerror1;
            typerror1 = anon_34(env.adjoin((Frame)matchresult), globals);
            if (typerror1 == KStream.theEmptyStream)
            {
                typerror1 = KStream.theEmptyStream;
            }
            else
            {
                if (typerror1.isSingletonStream())
                {
                    if (!(typerror1 == Globals.FALSE))
                    {
                        typerror1 = matchresult;
                    }
                    else
                    {
                        typerror1 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    typerror1 = typerror1.flatmap(((InternalFunction)(new GenericInternalFunction(this, 11, new object[] { matchresult }))));
                }
            }
            return typerror1;
        }

        /// <summary>
        /// Same test as anon_35, applied to m67124 instead of z167125.
        /// </summary>
        public Flowable anon_34(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp)(Symbols.xxxxx.m67160)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Adds the m67124 binding to the frame that was passed in, and returns the frame as a
        /// one-element match result.
        /// </summary>
        public Flowable anon_32(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Body of the third clause (z166745-guarded m66754 shape). It matches anon_0 except for
        /// the constant z175229 used in the innermost z166731 step.
        /// </summary>
        public Flowable anon_28(Environment env, Globals globals) {
            // The two calls' results are discarded: forceAllSolutions runs them to completion
            // before the returned value is computed. The first gets z166817, and the second gets
            // z166775, the first operand bound by anon_15.
            env.lookupVariable(Symbols.xxxx.m66816).apply(env.lookupVariable(Symbols.xxxx.z166817).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.xxxx.z171483).apply(env.lookupVariable(Symbols.xxxx.z166775).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // Returns m66766 applied to two values. The first is z166731 applied three times, over
            // m66732(z166821()) with the constants m66822, z166823 and z175229 in turn. The second
            // is m66768 over z166795(m67124) and z166795(z167125).
            return env.lookupVariable(Symbols.xxxx.m66766).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.m66732).apply(env.lookupVariable(Symbols.xxxx.z166821).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Symbols.xxxxx.m66822)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Symbols.xxxxx.z166823)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Symbols.xxxxx.z175229)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.m66768).apply(env.lookupVariable(Symbols.xxxx.z166795).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z166795).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Third clause's matcher: it requires functor m66754 and hands the arguments to anon_29.
        /// </summary>
        public Flowable anon_24(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp typerror1;
            if (!((typerror1 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m66754)) == null))
            {
                return anon_29(((Compound)typerror1).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must itself match anon_17 (an m66778 pair). No guard is applied here;
        /// each resulting frame resumes at label 10 (anon_31) with the rest.
        /// </summary>
        public Flowable anon_29(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                return anon_17(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }))));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the second argument to m67124, guarded by anon_22, and then resumes at label 9
        /// (anon_30) on what follows.
        /// </summary>
        public Flowable anon_31(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                return anon_22(anon_19(exp.car, cframe, env, globals), env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }))));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The third argument must be the last one. For example, (m66754 (m66778 p q) r s t) fails
        /// here because (s t) has a non-nil cdr.
        /// </summary>
        public Flowable anon_30(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                return anon_27(anon_25(exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard wrapper for z167125 in the third clause. It uses anon_23 and resumes at label 8
        /// when the guard yields several results.
        /// </summary>
        public Flowable anon_27(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable typerror1;
            typerror1 = anon_23(env.adjoin((Frame)matchresult), globals);
            if (typerror1 == KStream.theEmptyStream)
            {
                typerror1 = KStream.theEmptyStream;
            }
            else
            {
                if (typerror1.isSingletonStream())
                {
                    if (!(typerror1 == Globals.FALSE))
                    {
                        typerror1 = matchresult;
                    }
                    else
                    {
                        typerror1 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    typerror1 = typerror1.flatmap(((InternalFunction)(new GenericInternalFunction(this, 8, new object[] { matchresult }))));
                }
            }
            return typerror1;
        }

        /// <summary>
        /// Tests z167125 with m66744 against z166745(m67160), the same guard form as anon_35.
        /// </summary>
        public Flowable anon_23(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp)(Symbols.xxxxx.m67160)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Binds z167125 for the third clause before anon_27's guard reads it.
        /// </summary>
        public Flowable anon_25(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard wrapper for m67124 in the third clause. It uses anon_21 and resumes at label 7 for
        /// several guard results.
        /// </summary>
        public Flowable anon_22(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable typerror1;
            typerror1 = anon_21(env.adjoin((Frame)matchresult), globals);
            if (typerror1 == KStream.theEmptyStream)
            {
                typerror1 = KStream.theEmptyStream;
            }
            else
            {
                if (typerror1.isSingletonStream())
                {
                    if (!(typerror1 == Globals.FALSE))
                    {
                        typerror1 = matchresult;
                    }
                    else
                    {
                        typerror1 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    typerror1 = typerror1.flatmap(((InternalFunction)(new GenericInternalFunction(this, 7, new object[] { matchresult }))));
                }
            }
            return typerror1;
        }

        /// <summary>
        /// Tests m67124 with m66744 against z166745(m67160).
        /// </summary>
        public Flowable anon_21(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z166745).apply(((Sexp)(Symbols.xxxxx.m67160)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Binds m67124 for the third clause's guard.
        /// </summary>
        public Flowable anon_19(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Matches a nested term with functor m66778 and passes its arguments to anon_15; any other
        /// shape yields the empty stream.
        /// </summary>
        public Flowable anon_17(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp typerror1;
            if (!((typerror1 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m66778)) == null))
            {
                return anon_15(((Compound)typerror1).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments. For (p q) it binds z166775 to p and z166751 to q, and
        /// (p) or (p q r) fail.
        /// </summary>
        public Flowable anon_15(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second clause's matcher: functor z166783, arguments handled by anon_14.
        /// </summary>
        public Flowable anon_13(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp typerror1;
            if (!((typerror1 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z166783)) == null))
            {
                return anon_14(((Compound)typerror1).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first argument to m67124 and guards it with anon_8 (z167177 form). It then
        /// resumes at label 6 (anon_16) on the rest.
        /// </summary>
        public Flowable anon_14(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                return anon_8(anon_6(exp.car, cframe, env, globals), env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }))));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second clause's final element: exactly one must remain, bound to z167125 and guarded
        /// by anon_10.
        /// </summary>
        public Flowable anon_16(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                return anon_10(anon_9(exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard wrapper for z167125 in the second clause. It uses anon_7 and resumes at label 5
        /// for several guard results.
        /// </summary>
        public Flowable anon_10(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable typerror1;
            typerror1 = anon_7(env.adjoin((Frame)matchresult), globals);
            if (typerror1 == KStream.theEmptyStream)
            {
                typerror1 = KStream.theEmptyStream;
            }
            else
            {
                if (typerror1.isSingletonStream())
                {
                    if (!(typerror1 == Globals.FALSE))
                    {
                        typerror1 = matchresult;
                    }
                    else
                    {
                        typerror1 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    typerror1 = typerror1.flatmap(((InternalFunction)(new GenericInternalFunction(this, 5, new object[] { matchresult }))));
                }
            }
            return typerror1;
        }

        /// <summary>
        /// Tests z167125 with m66744 against the result of calling z167177 with no arguments.
        /// </summary>
        public Flowable anon_7(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z167177).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Binds z167125 for anon_10's guard.
        /// </summary>
        public Flowable anon_9(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard wrapper for m67124 in the second clause. It uses anon_4 and resumes at label 4 for
        /// several guard results.
        /// </summary>
        public Flowable anon_8(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable typerror1;
            typerror1 = anon_4(env.adjoin((Frame)matchresult), globals);
            if (typerror1 == KStream.theEmptyStream)
            {
                typerror1 = KStream.theEmptyStream;
            }
            else
            {
                if (typerror1.isSingletonStream())
                {
                    if (!(typerror1 == Globals.FALSE))
                    {
                        typerror1 = matchresult;
                    }
                    else
                    {
                        typerror1 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    typerror1 = typerror1.flatmap(((InternalFunction)(new GenericInternalFunction(this, 4, new object[] { matchresult }))));
                }
            }
            return typerror1;
        }

        /// <summary>
        /// Tests m67124 with m66744 against z167177().
        /// </summary>
        public Flowable anon_4(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z167177).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Binds m67124 for anon_8's guard.
        /// </summary>
        public Flowable anon_6(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Body of the first clause. Its steps match anon_28: the two forced calls run first, then
        /// m66766 is built from the same nested chain.
        /// </summary>
        public Flowable anon_0(Environment env, Globals globals) {
            env.lookupVariable(Symbols.xxxx.m66816).apply(env.lookupVariable(Symbols.xxxx.z166817).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.xxxx.z171483).apply(env.lookupVariable(Symbols.xxxx.z166775).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // The only difference from anon_28 is the third constant passed to z166731, which is
            // m75202 instead of z175229.
            return env.lookupVariable(Symbols.xxxx.m66766).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.z166731).apply(env.lookupVariable(Symbols.xxxx.m66732).apply(env.lookupVariable(Symbols.xxxx.z166821).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Symbols.xxxxx.m66822)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Symbols.xxxxx.z166823)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Symbols.xxxxx.m75202)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.m66768).apply(env.lookupVariable(Symbols.xxxx.z166795).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z166795).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// First clause's matcher: functor m66754, arguments handled by anon_1.
        /// </summary>
        public Flowable anon_12(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp typerror1;
            if (!((typerror1 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m66754)) == null))
            {
                return anon_1(((Compound)typerror1).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Traced on (m66754 (m66778 p q) r s): the cdr ((m66778 p q) r s) reaches here. anon_18
        /// binds z166775=p and z166751=q, then label 3 continues with (r s).
        /// </summary>
        public Flowable anon_1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                return anon_18(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }))));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds r to m67124, kept only if the anon_26 guard allows it. Label 2 then continues with
        /// (s).
        /// </summary>
        public Flowable anon_11(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                return anon_26(anon_20(exp.car, cframe, env, globals), env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }))));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds s to z167125 when it is the last element. The whole match then yields one frame
        /// holding all four bindings.
        /// </summary>
        public Flowable anon_5(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                return anon_3(anon_2(exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard wrapper for z167125 in the first clause. It uses anon_64 and resumes at label 1
        /// for several guard results.
        /// </summary>
        public Flowable anon_3(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable typerror1;
            typerror1 = anon_64(env.adjoin((Frame)matchresult), globals);
            if (typerror1 == KStream.theEmptyStream)
            {
                typerror1 = KStream.theEmptyStream;
            }
            else
            {
                if (typerror1.isSingletonStream())
                {
                    if (!(typerror1 == Globals.FALSE))
                    {
                        typerror1 = matchresult;
                    }
                    else
                    {
                        typerror1 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    typerror1 = typerror1.flatmap(((InternalFunction)(new GenericInternalFunction(this, 1, new object[] { matchresult }))));
                }
            }
            return typerror1;
        }

        /// <summary>
        /// Tests z167125 with m66744 against z167177(), the same check as anon_7.
        /// </summary>
        public Flowable anon_64(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.z167125).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z167177).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Binds z167125 for anon_3's guard.
        /// </summary>
        public Flowable anon_2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard wrapper for m67124 in the first clause. It uses anon_33 and resumes at label 0 for
        /// several guard results.
        /// </summary>
        public Flowable anon_26(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable typerror1;
            typerror1 = anon_33(env.adjoin((Frame)matchresult), globals);
            if (typerror1 == KStream.theEmptyStream)
            {
                typerror1 = KStream.theEmptyStream;
            }
            else
            {
                if (typerror1.isSingletonStream())
                {
                    if (!(typerror1 == Globals.FALSE))
                    {
                        typerror1 = matchresult;
                    }
                    else
                    {
                        typerror1 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    typerror1 = typerror1.flatmap(((InternalFunction)(new GenericInternalFunction(this, 0, new object[] { matchresult }))));
                }
            }
            return typerror1;
        }

        /// <summary>
        /// Tests m67124 with m66744 against z167177().
        /// </summary>
        public Flowable anon_33(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m66744).apply(env.lookupVariable(Symbols.xxxx.m67124).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Symbols.xxxx.z167177).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Binds m67124 for anon_26's guard.
        /// </summary>
        public Flowable anon_20(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Matches the first clause's leading m66778 pair, with its arguments checked by anon_43.
        /// </summary>
        public Flowable anon_18(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp typerror1;
            if (!((typerror1 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m66778)) == null))
            {
                return anon_43(((Compound)typerror1).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments, as anon_15 does, binding z166775 then z166751.
        /// </summary>
        public Flowable anon_43(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Resumes deferred work for flatmap. Each label maps to one matcher step, and state holds
        /// what that step saved. For the guard labels, arg is one guard result. For the
        /// continuation labels, arg is the frame matched so far.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable typerror1 = null;
            switch (label) {
                // Guard labels (0, 1, 4, 5, 7, 8, 11, 12): state[0] is the candidate frame. It is
                // returned for a non-FALSE guard result and dropped for FALSE.
                case 0:
                    if (!(arg == Globals.FALSE))
                    {
                        typerror1 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (!(arg == Globals.FALSE))
                    {
                        typerror1 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Continuation labels (2, 3, 6, 9, 10, 13): state holds {remaining arguments,
                // environment, globals}, and the next matcher runs on them with arg as the frame.
                case 2:
                    typerror1 = anon_5((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    typerror1 = anon_11((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    if (!(arg == Globals.FALSE))
                    {
                        typerror1 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    if (!(arg == Globals.FALSE))
                    {
                        typerror1 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 6:
                    typerror1 = anon_16((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    if (!(arg == Globals.FALSE))
                    {
                        typerror1 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 8:
                    if (!(arg == Globals.FALSE))
                    {
                        typerror1 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 9:
                    typerror1 = anon_30((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    typerror1 = anon_31((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    if (!(arg == Globals.FALSE))
                    {
                        typerror1 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 12:
                    if (!(arg == Globals.FALSE))
                    {
                        typerror1 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 13:
                    typerror1 = anon_40((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }

            // A label outside 0 to 13 matches no case and returns the initial null.
            return typerror1;
        }
    }
}
