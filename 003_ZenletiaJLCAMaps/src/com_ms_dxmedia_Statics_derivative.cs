/*
 * Implements a callable closure that matches its argument list, takes the first value bound by
 * that match, and picks a result by trying ten clauses in a fixed order, followed by a catch-all.
 * The clauses form five pairs, and both clauses of a pair run the same guard. The first clause of
 * a pair accepts a two-argument m66754 term; the second accepts a one-argument z166783 term.
 * Matchers return binding frames, or KStream.theEmptyStream on failure, and a frame is adjoined to
 * the environment before its clause body runs. Where matching or a guard yields several values,
 * work resumes through call, keyed by the integer label given to each GenericInternalFunction.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A ClosureAtom that overrides apply as its entry point and call as its continuation hook. The
    /// methods in between are per-clause matchers, guards and bodies, and each matcher signals
    /// failure by returning KStream.theEmptyStream.
    /// </summary>
    public class com_ms_dxmedia_Statics_derivative : ClosureAtom
    {
        /// <summary>
        /// Passes the captured environment to ClosureAtom. apply matches against that env, so every
        /// name the clauses look up must be reachable from it or from a frame later adjoined to it.
        /// </summary>
        public com_ms_dxmedia_Statics_derivative(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Binds the whole argument list to the pattern variable z166705 through MUtils.mmpat, then
        /// dispatches on the bound value. The exp argument is not consulted here.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
            // matchEnv holds the z166705 binding. The dispatcher reads the argument from it, and
            // every clause body resolves its callees through it or through a frame adjoined on top
            // of it.
            return z172143(matchEnv, globals);
        }

        /// <summary>
        /// Tries the clause matchers against the matched value in order and commits to the first
        /// whose result is not the empty stream. Later clauses are not tried, even if the chosen
        /// body then yields nothing. Only the head of a match stream is used, so when a guard lets
        /// several frames through, just the first frame's bindings reach the body.
        /// </summary>
        public Flowable z172143(Environment env, Globals globals)
        {
            // getHead takes only the first value bound to z166705; any further values in that
            // stream are never matched.
            Sexp variable052 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Flowable matchresult = null;
            // Each clause starts from PairFrame.nil, so the bindings a clause body sees come only
            // from that clause's own pattern.
            Frame cframe = PairFrame.nil;
            // Clause 1 needs an m66754 term of exactly two arguments. The first argument must be
            // an m66778 term of exactly two arguments. The second argument must pass the guard
            // built on constant m71278.
            if ((matchresult = m72152(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes z166775, z166751 and z166743 visible to the body as
                // ordinary variables.
                env = env.adjoin((Frame)matchresult.getHead());
                return z172153(env, globals);
            }
            else if ((matchresult = m72160(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 2 needs a z166783 term of exactly one argument that passes the same
                // m71278 guard as clause 1. Its body calls whatever is bound to m66784 with an
                // empty argument list and returns that.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchresult = z172169(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 3 has the shape of clause 1, but its guard uses constant m71334 and its
                // body, m72170, ends with constant z172171.
                env = env.adjoin((Frame)matchresult.getHead());
                return m72170(env, globals);
            }
            else if ((matchresult = z172177(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 4 is the one-argument z166783 form guarded by m71334. It has the same
                // body as clause 2, so clauses 2, 4, 6, 8 and 10 differ only in their guard
                // constant.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchresult = m72186(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 5 has the two-argument m66754 shape, guarded by m71306. Its body is
                // z172187, which ends with constant m72188.
                env = env.adjoin((Frame)matchresult.getHead());
                return z172187(env, globals);
            }
            else if ((matchresult = m72194(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 6 is the z166783 form guarded by m71306, with the same m66784 call as
                // clause 2.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchresult = z172203(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 7 has the m66754 shape, guarded by m71362. Its body is m72204, which ends
                // with constant z172205.
                env = env.adjoin((Frame)matchresult.getHead());
                return m72204(env, globals);
            }
            else if ((matchresult = z172211(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 8 is the z166783 form guarded by m71362.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchresult = m72220(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 9 has the m66754 shape, guarded by m67160. Its body is z172221, which
                // ends with constant m72222.
                env = env.adjoin((Frame)matchresult.getHead());
                return z172221(env, globals);
            }
            else if ((matchresult = m72228(variable052, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 10 is the z166783 form guarded by m67160. It is the last clause that
                // inspects the value.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchresult = z172229(variable052, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // z172229 ignores the value and hands back the frame it was given, PairFrame.nil.
                // Whenever that frame is not the empty stream, the dispatcher returns Compound.nil
                // here; the Globals.FALSE branch below runs only otherwise.
                env = env.adjoin((Frame)matchresult.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all matcher. It binds nothing and ignores expr, env and globals, so its outcome
        /// depends only on the frame passed in.
        /// </summary>
        public Flowable z172229(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Clause 10 matcher. When wfeFunctorCheckExpression returns non-null for functor z166783,
        /// the result is treated as a Compound and its cdr, the argument list, goes to z172227. A
        /// null result fails at once.
        /// </summary>
        public Flowable m72228(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return z172227(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument. For (a), a is bound and the guard runs; for () or (a b),
        /// the clause fails before any binding is made.
        /// </summary>
        public Flowable z172227(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m72226(m72224(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Turns the guard's answer into a stream of frames. An empty answer fails. A single value
        /// passes the frame through unless it is Globals.FALSE. Several values are flatmapped
        /// through label 14, which yields the frame once per non-FALSE value, so the answer [X,
        /// FALSE, Y] yields the frame twice.
        /// </summary>
        public Flowable m72226(Flowable matchresult, Environment env, Globals globals)
        {
            // A failed binding step propagates without running the guard.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                // The guard reads z166743, so the new frame must be adjoined before it runs; the
                // dispatcher's own env lacks that binding.
                result = z172223(env.adjoin((Frame)matchresult), globals);
                // The singleton case is decided here directly; only a multi-valued answer is
                // routed through a continuation.
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    // Label 14 in call returns the captured frame for each guard value other than
                    // Globals.FALSE, and the empty stream for Globals.FALSE.
                    result = result.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Guard for clauses 9 and 10. It calls the function bound to m66744 with two arguments:
        /// the value bound to z166743, and the result of applying z166745 to a one-element list
        /// holding constant m67160. Each cross with Compound.consFunc conses an element onto the
        /// tail to its right, building these argument lists from the end.
        /// </summary>
        public Flowable z172223(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the single argument to z166743, the variable the guard reads. This step cannot
        /// fail, so clause 10 fails only on the functor, the argument count or the guard.
        /// </summary>
        public Flowable m72224(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Body of clause 9. It first applies m66816 to the value of z166817, and z171483 to
        /// z166775, forcing all solutions and discarding their values. Only then does it build the
        /// result: m66766 applied to two arguments. The first is a chain of three z166731 calls
        /// that starts from m66732 of z166821's result and pairs it in turn with m66822, z166823
        /// and constant m72222. The second is m66768 of z166795 of the z166743 value.
        /// </summary>
        public Flowable z172221(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72222.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Clause 9 matcher. It accepts an m66754-headed term and passes the term's argument list
        /// to z172219.
        /// </summary>
        public Flowable m72220(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return z172219(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument against the m66778 subpattern. Each frame produced goes,
        /// through label 13, to m72212 together with the remaining arguments, so the second
        /// argument is matched with the first argument's bindings already in the frame. An empty
        /// argument list fails immediately.
        /// </summary>
        public Flowable z172219(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = m72214(exp.car, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs once per frame from the first argument. It accepts exactly one remaining argument,
        /// so an m66754 term with one or three arguments fails here; for two arguments, the second
        /// is bound and then guarded.
        /// </summary>
        public Flowable m72212(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m72218(m72216(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 9. It uses the decision rule of m72226, running z172215 and
        /// resuming multi-valued answers through label 12.
        /// </summary>
        public Flowable m72218(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                // The adjoined frame holds z166775, z166751 and z166743 at this point, but z172215
                // reads only z166743.
                result = z172215(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Same call and same constant m67160 as z172223, so clauses 9 and 10 test their bound
        /// value the same way.
        /// </summary>
        public Flowable z172215(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Adds the z166743 binding on top of the frame from the first argument. The frame passed
        /// on therefore carries all three bindings the clause 9 body may read.
        /// </summary>
        public Flowable m72216(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The first argument must be an m66778-headed term; any other shape ends this path with
        /// the empty stream.
        /// </summary>
        public Flowable m72214(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return z172213(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments and binds them in order. The first becomes z166775, which
        /// the body passes to z171483; the second becomes z166751. For (p q), z166775 is p and
        /// z166751 is q; (p) or (p q r) fails.
        /// </summary>
        public Flowable z172213(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Clause 8 matcher. It accepts a z166783-headed term and checks its argument list in
        /// m72210.
        /// </summary>
        public Flowable z172211(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return m72210(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a single argument: it is bound to z166743 by z172207 and then checked by
        /// z172209.
        /// </summary>
        public Flowable m72210(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z172209(z172207(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 8, with the rule of m72226: empty or Globals.FALSE fails,
        /// another single value keeps the frame, and several values go through label 11.
        /// </summary>
        public Flowable z172209(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                result = m72206(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Guard shared by clauses 7 and 8. It calls m66744 on the z166743 value and z166745 of
        /// constant m71362.
        /// </summary>
        public Flowable m72206(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binding step of clause 8. It cannot fail on its own; rejection comes from the guard.
        /// </summary>
        public Flowable z172207(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Body of clause 7. It runs the same two forced calls as z172221, in the same order,
        /// before building the result. The result has the same shape, with constant z172205 in the
        /// outermost z166731 call.
        /// </summary>
        public Flowable m72204(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z172205.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Clause 7 matcher. It accepts an m66754-headed term and splits its arguments in m72202.
        /// </summary>
        public Flowable z172203(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return m72202(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with z172197. Label 10 then carries the remaining arguments,
        /// env and globals to z172195 for each resulting frame.
        /// </summary>
        public Flowable m72202(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = z172197(exp.car, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument after the first. That argument is bound to z166743 on the
        /// frame from the first argument and then guarded.
        /// </summary>
        public Flowable z172195(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z172201(z172199(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 7. A multi-valued guard answer resumes through label 9, which
        /// keeps the frame for each non-FALSE value.
        /// </summary>
        public Flowable z172201(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                result = m72198(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Same guard as m72206, using constant m71362, so clauses 7 and 8 accept the same z166743
        /// values.
        /// </summary>
        public Flowable m72198(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Stores the second m66754 argument under z166743 on top of the bindings from z172196.
        /// </summary>
        public Flowable z172199(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The first argument of clause 7 must be headed by m66778; otherwise this path yields the
        /// empty stream.
        /// </summary>
        public Flowable z172197(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return m72196(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the two arguments of the inner m66778 term to z166775 and z166751. Any other
        /// argument count fails, so (p q r) is rejected.
        /// </summary>
        public Flowable m72196(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Clause 6 matcher. It accepts a z166783-headed term and passes the argument list to
        /// z172193.
        /// </summary>
        public Flowable m72194(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return z172193(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// One argument only: () and (a b) fail before binding.
        /// </summary>
        public Flowable z172193(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m72192(m72190(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 6. It runs z172189 on the extended environment and resumes
        /// multi-valued answers through label 8.
        /// </summary>
        public Flowable m72192(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                result = z172189(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Guard for clauses 5 and 6. It calls m66744 on the z166743 value and z166745 applied to
        /// constant m71306.
        /// </summary>
        public Flowable z172189(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the lone z166783 argument to z166743 so the guard can read it.
        /// </summary>
        public Flowable m72190(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Body of clause 5. It runs the two forced calls first and returns the usual m66766
        /// result, with constant m72188 in the outermost z166731 call.
        /// </summary>
        public Flowable z172187(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72188.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Clause 5 matcher. An m66754-headed term goes on to z172185; anything else fails.
        /// </summary>
        public Flowable m72186(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return z172185(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first-argument frames from m72180 are continued by label 7, which runs m72178 on the
        /// remaining arguments.
        /// </summary>
        public Flowable z172185(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = m72180(exp.car, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one remaining argument, binds it via m72182 and guards it via m72184.
        /// </summary>
        public Flowable m72178(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m72184(m72182(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 5. Multi-valued answers resume through label 6.
        /// </summary>
        public Flowable m72184(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                result = z172181(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Same guard as z172189, using constant m71306.
        /// </summary>
        public Flowable z172181(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Adds z166743 for the second argument, keeping the z166775 and z166751 bindings already
        /// in the frame.
        /// </summary>
        public Flowable m72182(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The first argument of clause 5 must be headed by m66778; otherwise this path yields the
        /// empty stream.
        /// </summary>
        public Flowable m72180(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return z172179(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Two arguments exactly: the first is bound to z166775, the second to z166751.
        /// </summary>
        public Flowable z172179(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Clause 4 matcher. It accepts a z166783-headed term and passes its arguments to m72176.
        /// </summary>
        public Flowable z172177(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return m72176(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument, which is bound by z172173 and checked by z172175.
        /// </summary>
        public Flowable m72176(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z172175(z172173(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 4. Multi-valued answers resume through label 5.
        /// </summary>
        public Flowable z172175(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                result = m72172(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Guard for clauses 3 and 4. It calls m66744 on the z166743 value and z166745 of constant
        /// m71334.
        /// </summary>
        public Flowable m72172(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binding step of clause 4. It cannot fail on its own.
        /// </summary>
        public Flowable z172173(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Body of clause 3. It runs the forced m66816 and z171483 calls and then returns m66766,
        /// with constant z172171 in the outermost z166731 call.
        /// </summary>
        public Flowable m72170(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z172171.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Clause 3 matcher. It accepts an m66754-headed term and hands its arguments to m72168.
        /// </summary>
        public Flowable z172169(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return m72168(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument through z172163. Label 4 then continues each resulting frame
        /// in z172161 with the rest of the arguments.
        /// </summary>
        public Flowable m72168(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = z172163(exp.car, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one remaining argument, so the whole m66754 term must have two
        /// arguments.
        /// </summary>
        public Flowable z172161(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z172167(z172165(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 3. Multi-valued answers resume through label 3.
        /// </summary>
        public Flowable z172167(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                result = m72164(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Same guard as m72172, using constant m71334.
        /// </summary>
        public Flowable m72164(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Adds the z166743 binding for the second argument onto the first argument's frame.
        /// </summary>
        public Flowable z172165(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The first argument of clause 3 must be headed by m66778; otherwise this path yields the
        /// empty stream.
        /// </summary>
        public Flowable z172163(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return m72162(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the two arguments of the inner term to z166775 and z166751; other counts fail.
        /// </summary>
        public Flowable m72162(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Clause 2 matcher. It accepts a z166783-headed term and passes its arguments to z172159.
        /// </summary>
        public Flowable m72160(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return z172159(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// One argument only; it is bound by m72156 and checked by m72158.
        /// </summary>
        public Flowable z172159(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m72158(m72156(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 2. Multi-valued answers resume through label 2.
        /// </summary>
        public Flowable m72158(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                result = z172155(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Guard for clauses 1 and 2. It calls m66744 on the z166743 value and z166745 applied to
        /// constant m71278.
        /// </summary>
        public Flowable z172155(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binding step of clause 2. It cannot fail on its own.
        /// </summary>
        public Flowable m72156(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Body of clause 1. The two forced calls come first, and the returned m66766 result
        /// carries constant m72154 in the outermost z166731 call.
        /// </summary>
        public Flowable z172153(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72154.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Clause 1 matcher, and the first tried by the dispatcher. It accepts an m66754-headed
        /// term and passes its arguments to z172151.
        /// </summary>
        public Flowable m72152(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return z172151(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument through m72146. Label 1 continues each resulting frame in
        /// m72144 with the remaining arguments, env and globals.
        /// </summary>
        public Flowable z172151(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = m72146(exp.car, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one remaining argument, binds it to z166743, and guards it.
        /// </summary>
        public Flowable m72144(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m72150(m72148(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for clause 1. Multi-valued answers resume through label 0.
        /// </summary>
        public Flowable m72150(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            {
                Flowable result = null;
                result = z172147(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
                }

                return result;
            }
        }

        /// <summary>
        /// Same guard as z172155, using constant m71278.
        /// </summary>
        public Flowable z172147(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Adds z166743 for the second argument on top of the first argument's bindings.
        /// </summary>
        public Flowable m72148(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The first argument of clause 1 must be headed by m66778; otherwise this path yields the
        /// empty stream.
        /// </summary>
        public Flowable m72146(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return z172145(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the inner term to have exactly two arguments, bound in order to z166775 and
        /// z166751.
        /// </summary>
        public Flowable z172145(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation hook for the GenericInternalFunction objects created above. Labels 1, 4, 7,
        /// 10 and 13 resume matching the second argument: state holds the remaining arguments, env
        /// and globals, and arg is a frame. The other labels filter guard values: state holds the
        /// frame being tested, and arg is one guard value.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                // Label 0 filters the guard values of clause 1; labels 2, 3, 5, 6, 8, 9, 11, 12
                // and 14 do the same for the other clauses.
                case 0:
                    // A value other than Globals.FALSE keeps the captured frame, so several such
                    // values yield that frame several times over.
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Label 1 continues clause 1: arg is one frame from the first-argument match and
                // becomes the starting frame for the second argument.
                case 1:
                    result = m72144((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 3:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Label 4 continues clause 3 in the same way through z172161.
                case 4:
                    result = z172161((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 6:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Label 7 continues clause 5 through m72178.
                case 7:
                    result = m72178((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 9:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Label 10 continues clause 7 through z172195.
                case 10:
                    result = z172195((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 12:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Label 13 continues clause 9 through m72212.
                case 13:
                    result = m72212((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
            }

            return result;
        }
    }
}
