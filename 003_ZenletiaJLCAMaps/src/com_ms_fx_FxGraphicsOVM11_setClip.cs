/*
 * Rewrites one call expression by trying seven patterns in a fixed order and returning the result
 * of the first that matches. apply binds the incoming arguments, and RewriteCall takes the head of
 * the bound value and runs the matchers. Each matcher returns either a frame of new bindings or
 * KStream.theEmptyStream. A passing frame is adjoined to the environment before its rewrite runs.
 * Some matchers continue lazily through flatmap, and those continuations come back into call under
 * numeric labels. Those labels must stay in step with the switch in call.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// A closure whose apply works as a rule set. The matchers bind parts of the expression under
    /// the xxxx keys. The rewrites look those keys up again, so a key bound by a matcher and the
    /// key read by its rewrite must be the same.
    /// </summary>
    public class com_ms_fx_FxGraphicsOVM11_setClip : ClosureAtom
    {
        /// <summary>
        /// Keeps the defining environment in the ClosureAtom base. apply extends it as this.env for
        /// every call.
        /// </summary>
        public com_ms_fx_FxGraphicsOVM11_setClip(Environment env) : 
                base(env)
        {
        }

        /// <summary>
        /// Entry point used by the evaluator. The exp argument is not used here; only args drives
        /// the rewrite.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env;
            // MUtils.mmpat matches the argument list against the key xxxx.m79940 over the
            // closure's own environment. The returned environment carries that binding, which
            // RewriteCall reads straight away.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, this.env);
            // The match and rewrite logic is kept in RewriteCall so it runs against the
            // environment built on the line above.
            return RewriteCall(env, globals);
        }

        /// <summary>
        /// Tries the patterns from most specific to least specific and stops at the first non-empty
        /// match. Both targeted forms (functor xxxx.z179973) and plain forms (functor xxxx.z180051)
        /// are tried with four arguments before one. Within each form, the first-kind check is
        /// tried before the second-kind check. So if a single argument passes both checks, the
        /// first-kind branch wins.
        /// </summary>
        public Flowable RewriteCall(Environment env, Globals globals)
        {
            // The expression to rewrite is the head of whatever m79940 is bound to. Every matcher
            // below starts from an empty PairFrame.nil frame.
            Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
            Flowable match;
            // The assignment inside the condition keeps the match so its first solution can be
            // adjoined. The test is by reference against the single empty-stream object.
            if ((match = MatchTargetedFourArgs(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // getHead takes the first solution of the match, which is a Frame. This makes the
                // target's two parts and the four arguments visible to RewriteTargetedFourArgs.
                env = env.adjoin((Frame)match.getHead());
                // Builds the replacement from the bindings z180033, m79952, m79960, z179965 and
                // m81692.
                return RewriteTargetedFourArgs(env, globals);
            }
            else if ((match = MatchFourArgs(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The plain four-argument form binds the same four keys, but they are not used
                // here.
                env = env.adjoin((Frame)match.getHead());
                // Result is the value of m80052 applied to an empty argument list. The plain
                // four-argument, plain first-kind and plain second-kind forms all share this same
                // result.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil,null, globals);
            }
            else if ((match = MatchTargetedFirstKind(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoins the frame holding z180033, m79970 and m80008, which the targeted
                // first-kind rewrite reads.
                env = env.adjoin((Frame)match.getHead());
                return RewriteTargetedFirstKind(env, globals);
            }
            else if ((match = MatchFirstKind(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // A single argument that passed the z14471 check was bound to m80008. The adjoin
                // keeps that binding, although the result below does not read it.
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil,null, globals);
            }
            else if ((match = MatchTargetedSecondKind(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Targeted second-kind match; its bindings are adjoined before the lookup below.
                env = env.adjoin((Frame)match.getHead());
                // Unlike the other branches, the value of m79988 is returned as looked up and is
                // never applied.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
            }
            else if ((match = MatchSecondKind(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Plain second-kind match: one argument that passed the m8296 check.
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil,null, globals);
            }
            else if ((match = MatchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Reached when none of the specific patterns matched. The frame from MatchAny adds
                // no bindings.
                env = env.adjoin((Frame)match.getHead());
                // Falls back to Compound.nil, so an unmatched expression is rewritten to an empty
                // list.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Sets no condition: it hands back the frame it was given unchanged, with no new bindings.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Plain form whose functor is xxxx.z180051. A non-null return from
        /// wfeFunctorCheckExpression counts as a match. That return is cast to Compound, and its
        /// cdr is the argument list.
        /// </summary>
        public Flowable MatchSecondKind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null)
                return MatchSecondKindArg(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly one argument: the list is not nil and its cdr is nil. For example, (x)
        /// passes, while () and (x y) give the empty stream.
        /// </summary>
        public Flowable MatchSecondKindArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
                return FilterSecondKindArg(BindSecondKindArg(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Turns the check result into a match result. An empty answer gives the empty stream. A
        /// single answer keeps matchresult unless it is Globals.FALSE. An answer with several
        /// solutions is flatmapped under label 6, so each solution other than FALSE yields one copy
        /// of matchresult. For example, solutions (t, FALSE, t) give two copies of the frame.
        /// RewriteCall uses only the first of them.
        /// </summary>
        public Flowable FilterSecondKindArg(Flowable matchresult, Environment env, Globals globals)
        {
            if (Object.ReferenceEquals(matchresult, KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            } else {
                Flowable answer = null;
                // The candidate frame is adjoined to the environment first, so the check can look
                // up the freshly bound m80008.
                answer = CheckSecondKindArg(env.adjoin((Frame)matchresult), globals);
                if ((Object.ReferenceEquals(answer, KStream.theEmptyStream))) {
                    answer = KStream.theEmptyStream;
                } else if (answer.isSingletonStream()) {
                    if ((Object.ReferenceEquals(answer, Globals.FALSE) == false)) {
                        answer = matchresult;
                    } else {
                        answer = KStream.theEmptyStream;
                    }
                } else {
                    // Label 6 with state { matchresult } sends each solution to call, which keeps
                    // or drops the frame.
                    answer = answer.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
                }
                return answer;
            }
        }

        /// <summary>
        /// Calls z179953 with a two-element list. The list holds the argument bound to m80008 and
        /// the result of z180015 applied to the constant xxxxx.m8296. The cross calls with
        /// Compound.consFunc build these lists cell by cell, ending with Compound.nil.
        /// </summary>
        public Flowable CheckSecondKindArg(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8296).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the single argument to m80008 on top of cframe and returns the extended frame as a
        /// successful match.
        /// </summary>
        public Flowable BindSecondKindArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, exp));
            return cframe;
        }

        /// <summary>
        /// Targeted form whose functor is xxxx.z179973. Its first argument must itself be a target
        /// expression, and one more argument must follow it.
        /// </summary>
        public Flowable MatchTargetedSecondKind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
                return MatchTargetedSecondKindTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// A nil list fails at once. Otherwise the head is matched as a target, and the rest of the
        /// list is handled lazily.
        /// </summary>
        public Flowable MatchTargetedSecondKindTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!Object.ReferenceEquals(exp, Compound.nil)) {
                Flowable matchresult = MatchTargetForSecondKind(exp.car, cframe, env, globals);
                // flatmap runs label 5 for each frame the target match produced, with the
                // remaining arguments, env and globals in state. If the target match is empty,
                // flatmap gets no frames and nothing further is matched.
                return matchresult.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Called through label 5 with the frame from the target match as cframe. The argument list
        /// left after the target must hold exactly one element.
        /// </summary>
        public Flowable MatchTargetedSecondKindArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return FilterTargetedSecondKindArg(BindTargetedSecondKindArg(exp.car, cframe, env, globals), env, globals);
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as FilterSecondKindArg, except that several check solutions are resolved
        /// under label 4.
        /// </summary>
        public Flowable FilterTargetedSecondKindArg(Flowable matchresult, Environment env, Globals globals)
        {
            if (Object.ReferenceEquals(matchresult, KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            } else {
                Flowable answer = null;
                // The adjoined frame carries both the target bindings and m80008, though the check
                // reads only m80008.
                answer = CheckTargetedSecondKindArg(env.adjoin((Frame)matchresult), globals);
                if ((Object.ReferenceEquals(answer, KStream.theEmptyStream))) {
                    answer = KStream.theEmptyStream;
                } else if (answer.isSingletonStream()) {
                    if ((Object.ReferenceEquals(answer, Globals.FALSE) == false)) {
                        answer = matchresult;
                    } else {
                        answer = KStream.theEmptyStream;
                    }
                } else {
                    // Label 4 keeps matchresult for each solution other than FALSE.
                    answer = answer.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
                }
                return answer;
            }
        }

        /// <summary>
        /// Same test as CheckSecondKindArg: z179953 applied to the bound argument and to z180015 of
        /// the constant xxxxx.m8296.
        /// </summary>
        public Flowable CheckTargetedSecondKindArg(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8296).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Adds m80008 to a frame that already holds the target's z180033 and m79970 bindings.
        /// </summary>
        public Flowable BindTargetedSecondKindArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, exp));
            return cframe;
        }

        /// <summary>
        /// A target is an expression whose functor is xxxx.m80036. Anything else makes the whole
        /// targeted pattern fail.
        /// </summary>
        public Flowable MatchTargetForSecondKind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
                return BindTargetForSecondKind(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The target needs exactly two parts, bound in order. For (p q), z180033 = p and m79970 =
        /// q; a target with one or three parts gives the empty stream.
        /// </summary>
        public Flowable BindTargetForSecondKind(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as MatchSecondKind, with functor z180051 and one argument. The argument is
        /// checked against xxxxx.z14471 instead of xxxxx.m8296.
        /// </summary>
        public Flowable MatchFirstKind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null)
                return MatchFirstKindArg(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, as in MatchSecondKindArg.
        /// </summary>
        public Flowable MatchFirstKindArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return FilterFirstKindArg(BindFirstKindArg(exp.car, cframe, env, globals), env, globals);
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Empty, single and multi-solution answers are handled as in FilterSecondKindArg. The
        /// multi-solution case uses label 3.
        /// </summary>
        public Flowable FilterFirstKindArg(Flowable matchresult, Environment env, Globals globals)
        {
            if (Object.ReferenceEquals(matchresult, KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            } else {
                Flowable answer = null;
                // Adjoining before the check lets the check look up m80008.
                answer = CheckFirstKindArg(env.adjoin((Frame)matchresult), globals);
                if ((Object.ReferenceEquals(answer, KStream.theEmptyStream))) {
                    answer = KStream.theEmptyStream;
                } else if (answer.isSingletonStream()) {
                    if ((Object.ReferenceEquals(answer, Globals.FALSE) == false)) {
                        answer = matchresult;
                    } else {
                        answer = KStream.theEmptyStream;
                    }
                } else {
                    // Label 3 keeps a copy of matchresult for each check solution other than
                    // FALSE.
                    answer = answer.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
                }
                return answer;
            }
        }

        /// <summary>
        /// Calls z179953 on the argument and on z180015 applied to xxxxx.z14471. This constant is
        /// the only thing that separates the first-kind test from the second-kind test.
        /// </summary>
        public Flowable CheckFirstKindArg(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z14471).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the lone argument to m80008.
        /// </summary>
        public Flowable BindFirstKindArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, exp));
            return cframe;
        }

        /// <summary>
        /// Builds the replacement for a targeted first-kind call in two steps. The first call's
        /// result is discarded, so it runs only for its effects.
        /// </summary>
        public Flowable RewriteTargetedFirstKind(Environment env, Globals globals)
        {
            // Applies z180023 to the result of z179977 applied to the m81936 value and the
            // constants xxxxx.z17479, z185575 and m84686. forceAllSolutions drives the stream to
            // completion so the call's effects happen before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179977).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81936).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z17479).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z185575).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m84686).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z179981 applied to two parts. The first is m79982 of the z179987 form of the
            // target's first part (z180033) and xxxxx.m8290. The second is z179983 of the z179987
            // form of the argument (m80008). With it comes a value built by four nested m79982
            // calls. Those start from m79944 of xxxxx.z12121 and add z12203, m2204, m8318 and
            // z12707 in that order.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8290).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12203).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m2204).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8318).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12707).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Same entry test as MatchTargetedSecondKind: functor z179973 followed by a target.
        /// </summary>
        public Flowable MatchTargetedFirstKind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
                return MatchTargetedFirstKindTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the target, then continues with the remaining arguments under label 2 for each
        /// frame produced.
        /// </summary>
        public Flowable MatchTargetedFirstKindTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!Object.ReferenceEquals(exp, Compound.nil)) {
                Flowable matchresult = MatchTargetForFirstKind(exp.car, cframe, env, globals);
                // The state array order { rest, env, globals } must match the casts in call's case
                // 2.
                return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 2 and needs exactly one argument after the target.
        /// </summary>
        public Flowable MatchTargetedFirstKindArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return FilterTargetedFirstKindArg(BindTargetedFirstKindArg(exp.car, cframe, env, globals), env, globals);
            } else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Empty, single and multi-solution answers are handled as in FilterSecondKindArg. The
        /// multi-solution case uses label 1.
        /// </summary>
        public Flowable FilterTargetedFirstKindArg(Flowable matchresult, Environment env, Globals globals)
        {
            if (Object.ReferenceEquals(matchresult, KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            } else {
                Flowable answer = null;
                // The check sees the target bindings and the new m80008 binding together.
                answer = CheckTargetedFirstKindArg(env.adjoin((Frame)matchresult), globals);
                if ((Object.ReferenceEquals(answer, KStream.theEmptyStream))) {
                    answer = KStream.theEmptyStream;
                } else if (answer.isSingletonStream()) {
                    if ((Object.ReferenceEquals(answer, Globals.FALSE) == false)) {
                        answer = matchresult;
                    } else {
                        answer = KStream.theEmptyStream;
                    }
                } else {
                    // Label 1 returns the saved matchresult for each solution other than FALSE.
                    answer = answer.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
                }
                return answer;
            }
        }

        /// <summary>
        /// Same test as CheckFirstKindArg, using xxxxx.z14471.
        /// </summary>
        public Flowable CheckTargetedFirstKindArg(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z14471).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the argument that follows the target to m80008.
        /// </summary>
        public Flowable BindTargetedFirstKindArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, exp));
            return cframe;
        }

        /// <summary>
        /// Requires the m80036 functor on the first argument, as the other targeted patterns do.
        /// </summary>
        public Flowable MatchTargetForFirstKind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
                return BindTargetForFirstKind(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the target's two parts to z180033 and m79970. Any other length gives the empty
        /// stream.
        /// </summary>
        public Flowable BindTargetForFirstKind(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Plain form with functor z180051 and four arguments. Unlike the targeted version, binding
        /// happens right away, with no flatmap.
        /// </summary>
        public Flowable MatchFourArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null)
                return BindFourArgsOnly(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly four arguments, bound in order. For (a b c d), m79952 = a, m79960 = b,
        /// z179965 = c and m81692 = d; three or five arguments give the empty stream.
        /// </summary>
        public Flowable BindFourArgsOnly(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81692, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the replacement for a targeted four-argument call. It starts with the same
        /// effect-only step as RewriteTargetedFirstKind.
        /// </summary>
        public Flowable RewriteTargetedFourArgs(Environment env, Globals globals)
        {
            // Runs z180023 over z179977 of the m81936 value and the three constants.
            // forceAllSolutions runs the whole stream before the result is built; the result
            // itself is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179977).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81936).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z17479).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z185575).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m84686).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z179981 applied to two parts. The first is m79982 of the z179987 form of
            // z180033 and xxxxx.m8290. The second is z179983 of m80136 of an inner z179981 call.
            // That inner call combines m79944 of xxxxx.z17349 with z179983 of the z179987 forms of
            // the four arguments, in bound order m79952, m79960, z179965, m81692.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8290).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80136).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z17349).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81692).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Targeted four-argument form: functor z179973, then a target, then four more arguments.
        /// </summary>
        public Flowable MatchTargetedFourArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
                return MatchTargetedFourArgsTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The target is matched eagerly, and the four remaining arguments are bound under label 0
        /// for each target frame.
        /// </summary>
        public Flowable MatchTargetedFourArgsTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!Object.ReferenceEquals(exp, Compound.nil)) {
                Flowable matchresult = MatchTargetForFourArgs(exp.car, cframe, env, globals);
                // The state { rest, env, globals } is unpacked by case 0 in call.
                return matchresult.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Used only through label 0. It binds the four arguments after the target onto the frame
        /// that already holds the target's parts. It needs exactly four, just like
        /// BindFourArgsOnly.
        /// </summary>
        public Flowable BindFourArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81692, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The target matcher for the four-argument pattern; same rule as the other target
        /// matchers.
        /// </summary>
        public Flowable MatchTargetForFourArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
                return BindTargetForFourArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Two-part target binding: z180033 takes the first part and m79970 the second.
        /// </summary>
        public Flowable BindTargetForFourArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation dispatcher for the flatmap calls above. label picks the step, state holds
        /// the values saved when the continuation was made, and arg is the current stream element.
        /// Labels 0, 2 and 5 take a target frame and go on to bind the remaining arguments. Labels
        /// 1, 3, 4 and 6 take a check solution and keep the saved frame unless the solution is
        /// FALSE. A label with no case returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable answer = null;
            switch (label) {
                case 0:
                    // state[0] is the argument list after the target, and arg is the frame
                    // produced by the target match.
                    answer = BindFourArgs(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 1:
                    // The solution is compared by reference to Globals.FALSE; any other value
                    // keeps the saved match frame in state[0].
                    if ((Object.ReferenceEquals(arg, Globals.FALSE) == false)) {
                        answer = ((Flowable)state[0]);
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Continues the targeted first-kind match with the single remaining argument.
                    answer = MatchTargetedFirstKindArg(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 3:
                    // Filter step for FilterFirstKindArg, with the same keep-or-drop rule as case
                    // 1.
                    if ((Object.ReferenceEquals(arg, Globals.FALSE) == false)) {
                        answer = ((Flowable)state[0]);
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 4:
                    // Filter step for FilterTargetedSecondKindArg.
                    if ((Object.ReferenceEquals(arg, Globals.FALSE) == false)) {
                        answer = ((Flowable)state[0]);
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    // Continues the targeted second-kind match on the arguments left after the
                    // target.
                    answer = MatchTargetedSecondKindArg(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 6:
                    // Filter step for FilterSecondKindArg.
                    if ((Object.ReferenceEquals(arg, Globals.FALSE) == false)) {
                        answer = ((Flowable)state[0]);
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            // Cases that break, rather than return early, hand back either the saved frame or the
            // stream from a further matcher.
            return answer;
        }
    }
}
