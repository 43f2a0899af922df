/*
 * Rewrites one matched term by trying six clauses in a fixed order. apply binds its arguments
 * against the pattern variable Vars.m20458, and EvaluateBody hands the head of that binding to
 * MatchClause1 through MatchClause6. Each clause checks a functor, walks the argument list one
 * position at a time, adds bindings to a frame and runs guard tests through Vars.m20966.
 * Multi-step matches run as stream flatmaps whose continuations come back through call by integer
 * label, so each label and its method must stay paired. The first clause that yields a frame
 * builds the result from environment functions; otherwise MatchAny decides the fallback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Vars = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx;
using Consts = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// ClosureAtom subclass that is also passed as the DelayedCallInterface for every
    /// GenericInternalFunction it creates, so all continuations of every clause come back into its
    /// own call method.
    /// </summary>
    public class java_io_FilterWriter_write : ClosureAtom
    {
        /// <summary>
        /// List-building function used with cross; every argument list in this class is assembled
        /// as x.cross(Cons, tail), nested until the tail is End.
        /// </summary>
        private static InternalFunction Cons => (InternalFunction)Compound.consFunc;

        /// <summary>
        /// Terminator for the argument lists built with Cons; a one-argument list is written
        /// x.cross(Cons, End).
        /// </summary>
        private static Flowable End => (Flowable)Compound.nil;

        /// <summary>
        /// Empty argument list for functions called with no arguments, such as Vars.m20498 in
        /// clause 4's body or Vars.z120967 in the guards.
        /// </summary>
        private static Compound NoArgs => (Compound)Compound.nil;

        /// <summary>
        /// The environment goes to the base class; apply later reads it as env when matching the
        /// incoming arguments.
        /// </summary>
        public java_io_FilterWriter_write(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Entry point for a call of this closure: matches args against the pattern held in
        /// Vars.m20458, then evaluates the clauses in the resulting environment. globals is passed
        /// unchanged into every nested call.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // mmpat returns an environment extending env with the bindings from Vars.m20458;
            // EvaluateBody reads the bound value back out of it.
            Environment matched = MUtils.mmpat(Vars.m20458, args, env);

            // Whatever the first matching clause builds, or the fallback value, is returned as the
            // result of the call.
            return EvaluateBody(matched, globals);
        }

        /// <summary>
        /// Tries the clauses strictly in order 1 to 6 and commits to the first whose match stream
        /// is not empty. Order matters: clauses 1 and 3 accept the same shape, as do clauses 2 and
        /// 4, and they differ only in the guard on z120521. A term that satisfies clause 1
        /// therefore never reaches clause 3, even if it would satisfy clause 3 too, and the same
        /// holds for clauses 2 and 4.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // The term being dispatched on is the head of the value mmpat bound to Vars.m20458,
            // not args itself.
            Sexp pattern = env.lookupVariable(Vars.m20458).getHead();
            // Holds each clause's result stream; it is reassigned inside every else-if condition.
            Flowable match = null;
            // frame is never reassigned in this method, so every clause receives PairFrame.nil as
            // its starting frame and builds its own bindings from scratch.
            Frame frame = PairFrame.nil;

            // Clause 1: functor Vars.z120477 with four arguments, a Vars.m20474 pair of two terms
            // followed by three terms bound to z120521, m20522 and z120627, each of which must
            // pass its guard. Example: z120477(m20474(p, q), a, b, c) binds m20470=p, z120471=q,
            // z120521=a, m20522=b and z120627=c.
            if ((match = MatchClause1(pattern, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used, and any further solutions the
                // stream could produce are not consulted. Adjoining that frame makes the clause
                // variables visible to the lookups below.
                env = env.adjoin((Frame)(object)match.getHead());

                // The result is m20526 applied to two values. The first is m20490(m20488(m20470),
                // Consts.m13296). The second is m20528 over the three values m20488(z120521),
                // m20488(m20522) and m20488(z120627). Every function is fetched from env when the
                // call runs.
                return env.lookupVariable(Vars.m20526).apply(
                    env.lookupVariable(Vars.m20490).apply(
                        env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.m20470).cross(Cons, End), null, globals)
                            .cross(Cons, ((Sexp)Consts.m13296).cross(Cons, End)), null, globals)
                        .cross(Cons, env.lookupVariable(Vars.m20528).apply(
                            env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.z120521).cross(Cons, End), null, globals)
                                .cross(Cons, env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.m20522).cross(Cons, End), null, globals)
                                .cross(Cons, env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.z120627).cross(Cons, End), null, globals)
                                .cross(Cons, End))), null, globals)
                            .cross(Cons, End)), null, globals);
            }
            else if ((match = MatchClause2(pattern, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 2: functor Vars.z120497 with exactly three arguments bound to z120521,
                // m20522 and z120627. Its first guard differs from clause 4's, which otherwise
                // accepts the same shape. The matched frame is adjoined as in clause 1.
                env = env.adjoin((Frame)(object)match.getHead());

                // Calls z120789 on the list FALSE, m20790(z120791(), m20834(), m20792()),
                // Consts.m13296, a z120793 call, and m20462(Consts.z151). The z120793 call gets
                // three z120835 entries, one each for z120521, m20522 and z120627. Each entry
                // holds m20836(), then z120837 of the argument run through MUtils.theexecuting
                // with a fresh Vars.m20838 compound, then a third item. That item is m20494() for
                // the last two entries and z120839(m20462(Consts.m20840), Consts.m984) for the
                // first.
                return env.lookupVariable(Vars.z120789).apply(((Sexp)Globals.FALSE).cross(Cons,
                    env.lookupVariable(Vars.m20790).apply(
                        env.lookupVariable(Vars.z120791).apply(NoArgs, null, globals)
                            .cross(Cons, env.lookupVariable(Vars.m20834).apply(NoArgs, null, globals)
                            .cross(Cons, env.lookupVariable(Vars.m20792).apply(NoArgs, null, globals)
                            .cross(Cons, End))), null, globals)
                    .cross(Cons, ((Sexp)Consts.m13296).cross(Cons,
                        env.lookupVariable(Vars.z120793).apply(
                            env.lookupVariable(Vars.z120835).apply(env.lookupVariable(Vars.m20836).apply(NoArgs, null, globals)
                                .cross(Cons, env.lookupVariable(Vars.z120837).apply(MUtils.theexecuting(new Compound((Sexp)Vars.m20838, NoArgs), env.lookupVariable(Vars.z120521)).cross(Cons, End), null, globals)
                                .cross(Cons, env.lookupVariable(Vars.z120839).apply(env.lookupVariable(Vars.m20462).apply(((Sexp)Consts.m20840).cross(Cons, End), null, globals)
                                    .cross(Cons, ((Sexp)Consts.m984).cross(Cons, End)), null, globals)
                                .cross(Cons, End))), null, globals)
                            .cross(Cons, env.lookupVariable(Vars.z120835).apply(env.lookupVariable(Vars.m20836).apply(NoArgs, null, globals)
                                .cross(Cons, env.lookupVariable(Vars.z120837).apply(MUtils.theexecuting(new Compound((Sexp)Vars.m20838, NoArgs), env.lookupVariable(Vars.m20522)).cross(Cons, End), null, globals)
                                .cross(Cons, env.lookupVariable(Vars.m20494).apply(NoArgs, null, globals)
                                .cross(Cons, End))), null, globals)
                            .cross(Cons, env.lookupVariable(Vars.z120835).apply(env.lookupVariable(Vars.m20836).apply(NoArgs, null, globals)
                                .cross(Cons, env.lookupVariable(Vars.z120837).apply(MUtils.theexecuting(new Compound((Sexp)Vars.m20838, NoArgs), env.lookupVariable(Vars.z120627)).cross(Cons, End), null, globals)
                                .cross(Cons, env.lookupVariable(Vars.m20494).apply(NoArgs, null, globals)
                                .cross(Cons, End))), null, globals)
                            .cross(Cons, End))), null, globals)
                        .cross(Cons, env.lookupVariable(Vars.m20462).apply(((Sexp)Consts.z151).cross(Cons, End), null, globals)
                        .cross(Cons, End))))), null, globals);
            }
            else if ((match = MatchClause3(pattern, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 3: same shape as clause 1, a Vars.m20474 pair followed by three terms,
                // reached only when clause 1 failed. Its guard on z120521 uses m20996(Consts.m880)
                // where clause 1 uses m22188.
                env = env.adjoin((Frame)(object)match.getHead());

                // Same outer structure as clause 1's result, except that m20522 and z120627 each
                // pass through z120493, with m20462(Consts.z1983) as its first argument, before
                // joining m20488(z120521) under m20528.
                return env.lookupVariable(Vars.m20526).apply(
                    env.lookupVariable(Vars.m20490).apply(
                        env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.m20470).cross(Cons, End), null, globals)
                            .cross(Cons, ((Sexp)Consts.m13296).cross(Cons, End)), null, globals)
                        .cross(Cons, env.lookupVariable(Vars.m20528).apply(
                            env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.z120521).cross(Cons, End), null, globals)
                                .cross(Cons, env.lookupVariable(Vars.z120493).apply(
                                    env.lookupVariable(Vars.m20462).apply(((Sexp)Consts.z1983).cross(Cons, End), null, globals)
                                        .cross(Cons, env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.m20522).cross(Cons, End), null, globals)
                                        .cross(Cons, End)), null, globals)
                                .cross(Cons, env.lookupVariable(Vars.z120493).apply(
                                    env.lookupVariable(Vars.m20462).apply(((Sexp)Consts.z1983).cross(Cons, End), null, globals)
                                        .cross(Cons, env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.z120627).cross(Cons, End), null, globals)
                                        .cross(Cons, End)), null, globals)
                                .cross(Cons, End))), null, globals)
                            .cross(Cons, End)), null, globals);
            }
            else if ((match = MatchClause4(pattern, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 4: functor Vars.z120497 with three guarded arguments, tried only after
                // clauses 2 and 3 failed; its first guard is the m20996(Consts.m880) test.
                env = env.adjoin((Frame)(object)match.getHead());

                // The result ignores every bound variable: it is m20498 called with no arguments.
                return env.lookupVariable(Vars.m20498).apply(NoArgs, null, globals);
            }
            else if ((match = MatchClause5(pattern, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 5: functor Vars.z120477 with exactly two arguments, a Vars.m20474 pair
                // and one unguarded term bound to z120529. Example: z120477(m20474(p, q), r) fails
                // clauses 1 and 3 at their third position, which finds no argument left, and lands
                // here with z120529=r.
                env = env.adjoin((Frame)(object)match.getHead());

                // Clause 1's body reduced to one inner value: m20528 receives only
                // m20488(z120529), while the m20490 part is unchanged.
                return env.lookupVariable(Vars.m20526).apply(
                    env.lookupVariable(Vars.m20490).apply(
                        env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.m20470).cross(Cons, End), null, globals)
                            .cross(Cons, ((Sexp)Consts.m13296).cross(Cons, End)), null, globals)
                        .cross(Cons, env.lookupVariable(Vars.m20528).apply(
                            env.lookupVariable(Vars.m20488).apply(env.lookupVariable(Vars.z120529).cross(Cons, End), null, globals)
                                .cross(Cons, End), null, globals)
                            .cross(Cons, End)), null, globals);
            }
            else if ((match = MatchClause6(pattern, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Clause 6: functor Vars.z120497 with exactly one unguarded argument bound to
                // z120529. A one-argument term fails clauses 2 and 4 because their second position
                // finds the list empty.
                env = env.adjoin((Frame)(object)match.getHead());

                // Same structure as clause 2's body, but the z120793 call receives a single
                // z120835 entry, built from z120529 with m20494() as its third item.
                return env.lookupVariable(Vars.z120789).apply(((Sexp)Globals.FALSE).cross(Cons,
                    env.lookupVariable(Vars.m20790).apply(
                        env.lookupVariable(Vars.z120791).apply(NoArgs, null, globals)
                            .cross(Cons, env.lookupVariable(Vars.m20834).apply(NoArgs, null, globals)
                            .cross(Cons, env.lookupVariable(Vars.m20792).apply(NoArgs, null, globals)
                            .cross(Cons, End))), null, globals)
                    .cross(Cons, ((Sexp)Consts.m13296).cross(Cons,
                        env.lookupVariable(Vars.z120793).apply(
                            env.lookupVariable(Vars.z120835).apply(env.lookupVariable(Vars.m20836).apply(NoArgs, null, globals)
                                .cross(Cons, env.lookupVariable(Vars.z120837).apply(MUtils.theexecuting(new Compound((Sexp)Vars.m20838, NoArgs), env.lookupVariable(Vars.z120529)).cross(Cons, End), null, globals)
                                .cross(Cons, env.lookupVariable(Vars.m20494).apply(NoArgs, null, globals)
                                .cross(Cons, End))), null, globals)
                            .cross(Cons, End), null, globals)
                        .cross(Cons, env.lookupVariable(Vars.m20462).apply(((Sexp)Consts.z151).cross(Cons, End), null, globals)
                        .cross(Cons, End))))), null, globals);
            }
            else if ((match = MatchAny(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny returns the empty frame it is given, and when that is not the empty
                // stream the result here is Compound.nil; no bindings are adjoined.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all matcher: it binds nothing and returns the incoming frame unchanged for any
        /// expression.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        // Clause 6

        public Flowable MatchClause6(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp does not have functor Vars.z120497;
            // otherwise the returned Compound's cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.z120497)) != null) return MatchClause6Args(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchClause6Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument means a non-empty list whose tail is nil. Zero arguments, or
            // two or more, give the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The single argument is bound unchanged to z120529, with no guard.
                cframe = cframe.addBinding(new Binding(Vars.z120529, (Flowable)exp.car));

                // A success is the frame itself, returned in the same position where a failure
                // returns the empty stream.
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        // Clause 5

        public Flowable MatchClause5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor as clauses 1 and 3. No length check happens here, because each later
            // position checks for itself.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.z120477)) != null) return MatchClause5Args(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchClause5Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument must exist for the pair match, so an empty list fails at once.
            if (exp != Compound.nil)
            {
                // Matches the first argument as a Vars.m20474 pair, which gives either a frame or
                // the empty stream.
                Flowable matches = MatchClause5Pair(exp.car, cframe, env, globals);

                // For each frame the pair match produces, label 22 calls MatchClause5Arg2 with the
                // remaining arguments, that frame, env and globals. The state array order must
                // match the casts in call.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 22, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 22; it succeeds only when exactly one argument remains after the
        /// pair.
        /// </summary>
        public Flowable MatchClause5Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The last argument is bound to z120529 without a guard, as in clause 6.
                cframe = cframe.addBinding(new Binding(Vars.z120529, (Flowable)exp.car));

                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a Vars.m20474 term and hands its argument list to BindClause5Pair.
        /// </summary>
        public Flowable MatchClause5Pair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.m20474)) != null) return BindClause5Pair(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindClause5Pair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The pair must have exactly two elements; a pair of one or three elements fails.
            if (exp.Length() == 2)
            {
                // The first element goes to m20470, which the clause 5 body passes through m20488.
                cframe = cframe.addBinding(new Binding(Vars.m20470, (Flowable)exp.car));
                // Steps to the second element before binding it.
                exp = exp.cdr;
                // The second element is bound to z120471.
                cframe = cframe.addBinding(new Binding(Vars.z120471, (Flowable)exp.car));

                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        // Clause 4

        public Flowable MatchClause4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor as clauses 2 and 6; clause 4 then expects exactly three arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.z120497)) != null) return MatchClause4Arg1(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchClause4Arg1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails before any binding.
            if (exp != Compound.nil)
            {
                // Binds the first argument to z120521 and keeps the frame only if TestClause4Arg1
                // accepts it.
                Flowable matches = FilterClause4Arg1(BindClause4Arg1(exp.car, cframe, env, globals), env, globals);

                // Label 21 resumes with MatchClause4Arg2 on the rest of the list, once for each
                // frame that survived the filter.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 21, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 21, with the frame already carrying z120521.
        /// </summary>
        public Flowable MatchClause4Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds the second argument to m20522 and filters the frame through
                // TestClause4Arg2.
                Flowable matches = FilterClause4Arg2(BindClause4Arg2(exp.car, cframe, env, globals), env, globals);

                // Label 20 resumes with MatchClause4Arg3 on what remains.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 20, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Last position: exactly one argument must be left, so a fourth argument makes clause 4
        /// fail.
        /// </summary>
        public Flowable MatchClause4Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return FilterClause4Arg3(BindClause4Arg3(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard step; every Filter method has this shape. The candidate frame is adjoined to env
        /// and the test runs in it. An empty test result rejects the frame, and a single result
        /// keeps it unless that result is FALSE. A longer stream is flatmapped through label 19,
        /// which keeps the frame once for each element that is not FALSE.
        /// </summary>
        public Flowable FilterClause4Arg3(Flowable matchresult, Environment env, Globals globals)
        {
            // Empty input is passed on without running the test.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                // matchresult is a Frame at this point, hence the cast before adjoin; the test
                // therefore sees z120627 bound.
                test = TestClause4Arg3(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 19, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Guard for the last argument: Vars.m20966 applied to z120627 and the value of z120967().
        /// </summary>
        public Flowable TestClause4Arg3(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.z120627).cross(Cons, env.lookupVariable(Vars.z120967).apply(NoArgs, null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        /// <summary>
        /// Binds without any check, so any term is accepted at this position before filtering.
        /// </summary>
        public Flowable BindClause4Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Vars.z120627, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same guard step for the second argument; a test with several results continues through
        /// label 18.
        /// </summary>
        public Flowable FilterClause4Arg2(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                // The test runs with m20522 bound, on top of the z120521 binding from the first
                // position.
                test = TestClause4Arg2(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 18, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Guard: Vars.m20966 applied to m20522 and z120967(); clauses 1 to 4 all use this same
        /// guard on m20522.
        /// </summary>
        public Flowable TestClause4Arg2(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.m20522).cross(Cons, env.lookupVariable(Vars.z120967).apply(NoArgs, null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        /// <summary>
        /// Any term is bound to m20522 before the filter runs.
        /// </summary>
        public Flowable BindClause4Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Vars.m20522, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard step for the first argument; a test with several results continues through label
        /// 17.
        /// </summary>
        public Flowable FilterClause4Arg1(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                // Only z120521 is bound when this test runs.
                test = TestClause4Arg1(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 17, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Clause 4's first guard uses m20996(Consts.m880) as the second operand to m20966, the
        /// same test as clause 3's z120521 guard and different from clause 2's.
        /// </summary>
        public Flowable TestClause4Arg1(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.z120521).cross(Cons, env.lookupVariable(Vars.m20996).apply(((Sexp)Consts.m880).cross(Cons, End), null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause4Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument is bound to z120521 unchanged.
            cframe = cframe.addBinding(new Binding(Vars.z120521, (Flowable)exp));
            return cframe;
        }

        // Clause 3

        public Flowable MatchClause3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Clause 3 shares functor Vars.z120477 with clauses 1 and 5.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.z120477)) != null) return MatchClause3Args(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchClause3Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // No arguments means no pair, so the clause fails at once.
            if (exp != Compound.nil)
            {
                // The first argument must be a two-element Vars.m20474 pair.
                Flowable matches = MatchClause3Pair(exp.car, cframe, env, globals);

                // Label 16 resumes with MatchClause3Arg2 on the arguments after the pair.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 16, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 16, with m20470 and z120471 bound.
        /// </summary>
        public Flowable MatchClause3Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds z120521 and applies the m20996 guard that distinguishes clause 3 from
                // clause 1.
                Flowable matches = FilterClause3Arg2(BindClause3Arg2(exp.car, cframe, env, globals), env, globals);

                // Label 15 resumes with MatchClause3Arg3.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 15, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 15.
        /// </summary>
        public Flowable MatchClause3Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds m20522 and filters it through TestClause3Arg3.
                Flowable matches = FilterClause3Arg3(BindClause3Arg3(exp.car, cframe, env, globals), env, globals);

                // Label 14 resumes with MatchClause3Arg4.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 14, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must remain, so clause 3 accepts four arguments in total, counting
        /// the pair.
        /// </summary>
        public Flowable MatchClause3Arg4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return FilterClause3Arg4(BindClause3Arg4(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard step for the last argument; multi-result tests continue through label 13.
        /// </summary>
        public Flowable FilterClause3Arg4(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause3Arg4(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Vars.m20966 applied to z120627 and z120967(), as for the last position of clauses 1, 2
        /// and 4.
        /// </summary>
        public Flowable TestClause3Arg4(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.z120627).cross(Cons, env.lookupVariable(Vars.z120967).apply(NoArgs, null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause3Arg4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The last argument is bound to z120627 unchanged.
            cframe = cframe.addBinding(new Binding(Vars.z120627, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard step for m20522; multi-result tests continue through label 12.
        /// </summary>
        public Flowable FilterClause3Arg3(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause3Arg3(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 12, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Vars.m20966 applied to m20522 and z120967().
        /// </summary>
        public Flowable TestClause3Arg3(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.m20522).cross(Cons, env.lookupVariable(Vars.z120967).apply(NoArgs, null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause3Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds m20522 without checking its form.
            cframe = cframe.addBinding(new Binding(Vars.m20522, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard step for z120521; multi-result tests continue through label 11.
        /// </summary>
        public Flowable FilterClause3Arg2(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause3Arg2(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 11, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// m20966 applied to z120521 and m20996(Consts.m880); this is the only guard that separates
        /// clause 3 from clause 1.
        /// </summary>
        public Flowable TestClause3Arg2(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.z120521).cross(Cons, env.lookupVariable(Vars.m20996).apply(((Sexp)Consts.m880).cross(Cons, End), null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause3Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds z120521 to the argument after the pair.
            cframe = cframe.addBinding(new Binding(Vars.z120521, (Flowable)exp));
            return cframe;
        }

        public Flowable MatchClause3Pair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-pair first arguments fail clause 3 here, before any binding.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.m20474)) != null) return BindClause3Pair(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindClause3Pair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two elements are required in the pair.
            if (exp.Length() == 2)
            {
                // The first pair element is bound to m20470, which clause 3's body passes through
                // m20488.
                cframe = cframe.addBinding(new Binding(Vars.m20470, (Flowable)exp.car));
                exp = exp.cdr;
                // The second pair element is bound to z120471.
                cframe = cframe.addBinding(new Binding(Vars.z120471, (Flowable)exp.car));

                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        // Clause 2

        public Flowable MatchClause2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Clause 2 shares functor Vars.z120497 with clauses 4 and 6.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.z120497)) != null) return MatchClause2Arg1(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchClause2Arg1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails at once.
            if (exp != Compound.nil)
            {
                // Binds z120521 and applies the m22188-based guard shared with clause 1.
                Flowable matches = FilterClause2Arg1(BindClause2Arg1(exp.car, cframe, env, globals), env, globals);

                // Label 10 resumes with MatchClause2Arg2.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 10.
        /// </summary>
        public Flowable MatchClause2Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds m20522 and filters it through TestClause2Arg2.
                Flowable matches = FilterClause2Arg2(BindClause2Arg2(exp.car, cframe, env, globals), env, globals);

                // Label 9 resumes with MatchClause2Arg3.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchClause2Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // One argument must remain, which gives clause 2 exactly three arguments.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return FilterClause2Arg3(BindClause2Arg3(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard step for z120627; multi-result tests continue through label 8.
        /// </summary>
        public Flowable FilterClause2Arg3(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause2Arg3(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Vars.m20966 applied to z120627 and z120967().
        /// </summary>
        public Flowable TestClause2Arg3(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.z120627).cross(Cons, env.lookupVariable(Vars.z120967).apply(NoArgs, null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause2Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the third argument to z120627.
            cframe = cframe.addBinding(new Binding(Vars.z120627, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard step for m20522; multi-result tests continue through label 7.
        /// </summary>
        public Flowable FilterClause2Arg2(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause2Arg2(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Vars.m20966 applied to m20522 and z120967().
        /// </summary>
        public Flowable TestClause2Arg2(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.m20522).cross(Cons, env.lookupVariable(Vars.z120967).apply(NoArgs, null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause2Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the second argument to m20522.
            cframe = cframe.addBinding(new Binding(Vars.m20522, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard step for z120521; multi-result tests continue through label 6.
        /// </summary>
        public Flowable FilterClause2Arg1(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause2Arg1(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Guard for clause 2's first argument: m20966 applied to z120521 and m22188(m23746(),
        /// Consts.m984), the same test as clause 1's z120521 guard.
        /// </summary>
        public Flowable TestClause2Arg1(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.z120521).cross(Cons, env.lookupVariable(Vars.m22188).apply(
                                                                                     env.lookupVariable(Vars.m23746).apply(NoArgs, null, globals).cross(Cons, ((Sexp)Consts.m984).cross(Cons, End)), null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause2Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the first argument to z120521.
            cframe = cframe.addBinding(new Binding(Vars.z120521, (Flowable)exp));
            return cframe;
        }

        // Clause 1

        public Flowable MatchClause1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Clause 1 is tried first of all; a term without functor Vars.z120477 fails here at
            // once.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.z120477)) != null) return MatchClause1Args(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchClause1Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list leaves nothing to match as the pair.
            if (exp != Compound.nil)
            {
                // Matches the first argument as a two-element Vars.m20474 pair.
                Flowable matches = MatchClause1Pair(exp.car, cframe, env, globals);

                // Label 5 resumes with MatchClause1Arg2 on the arguments after the pair.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 5, with the pair bindings in the frame.
        /// </summary>
        public Flowable MatchClause1Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds z120521 and applies the m22188-based guard.
                Flowable matches = FilterClause1Arg2(BindClause1Arg2(exp.car, cframe, env, globals), env, globals);

                // Label 4 resumes with MatchClause1Arg3.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 4.
        /// </summary>
        public Flowable MatchClause1Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds m20522 and filters it through TestClause1Arg3.
                Flowable matches = FilterClause1Arg3(BindClause1Arg3(exp.car, cframe, env, globals), env, globals);

                // Label 3 resumes with MatchClause1Arg4.
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchClause1Arg4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The final position needs exactly one argument left; for example z120477(m20474(p,
            // q), a, b, c, d) leaves (c d) here and fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return FilterClause1Arg4(BindClause1Arg4(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard step for z120627; multi-result tests continue through label 2.
        /// </summary>
        public Flowable FilterClause1Arg4(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause1Arg4(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Vars.m20966 applied to z120627 and z120967().
        /// </summary>
        public Flowable TestClause1Arg4(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.z120627).cross(Cons, env.lookupVariable(Vars.z120967).apply(NoArgs, null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause1Arg4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the fourth argument to z120627.
            cframe = cframe.addBinding(new Binding(Vars.z120627, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard step for m20522; multi-result tests continue through label 1.
        /// </summary>
        public Flowable FilterClause1Arg3(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause1Arg3(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// Vars.m20966 applied to m20522 and z120967().
        /// </summary>
        public Flowable TestClause1Arg3(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.m20522).cross(Cons, env.lookupVariable(Vars.z120967).apply(NoArgs, null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause1Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the third argument to m20522.
            cframe = cframe.addBinding(new Binding(Vars.m20522, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard step for z120521; multi-result tests continue through label 0.
        /// </summary>
        public Flowable FilterClause1Arg2(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable test = null;

                test = TestClause1Arg2(env.adjoin((Frame)(object)matchresult), globals);

                if (test == KStream.theEmptyStream) test = KStream.theEmptyStream;
                else if (test.isSingletonStream()) if (test != Globals.FALSE) test = matchresult; else test = KStream.theEmptyStream;
                else test = test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { matchresult }));

                return test;
            }
        }

        /// <summary>
        /// m20966 applied to z120521 and m22188(m23746(), Consts.m984); clause 1 is chosen over
        /// clause 3 only when this guard accepts.
        /// </summary>
        public Flowable TestClause1Arg2(Environment env, Globals globals) => env.lookupVariable(Vars.m20966).apply(
                                                                                 env.lookupVariable(Vars.z120521).cross(Cons, env.lookupVariable(Vars.m22188).apply(
                                                                                     env.lookupVariable(Vars.m23746).apply(NoArgs, null, globals).cross(Cons, ((Sexp)Consts.m984).cross(Cons, End)), null, globals)
                                                                                 .cross(Cons, End)), null, globals);

        public Flowable BindClause1Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the second argument to z120521.
            cframe = cframe.addBinding(new Binding(Vars.z120521, (Flowable)exp));
            return cframe;
        }

        public Flowable MatchClause1Pair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a Vars.m20474 term is accepted as clause 1's first argument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.m20474)) != null) return BindClause1Pair(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindClause1Pair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The pair must hold exactly two elements.
            if (exp.Length() == 2)
            {
                // The first element is bound to m20470, which clause 1's body passes through
                // m20488.
                cframe = cframe.addBinding(new Binding(Vars.m20470, (Flowable)exp.car));
                exp = exp.cdr;
                // The second element is bound to z120471.
                cframe = cframe.addBinding(new Binding(Vars.z120471, (Flowable)exp.car));

                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation dispatcher for every GenericInternalFunction created above. label selects
        /// the step, state is the object array captured when that function was built, and arg is
        /// the element currently produced by the stream being flatmapped.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Stays null for a label absent from the switch.
            Flowable result = null;

            switch (label)
            {
                // Filter continuations (labels 0–2, 6–8, 11–13 and 17–19): state[0] is the
                // candidate frame and arg is one element of a multi-result guard test.
                case 0:
                case 1:
                case 2:
                case 6:
                case 7:
                case 8:
                case 11:
                case 12:
                case 13:
                case 17:
                case 18:
                case 19:
                    // Compares by reference with Globals.FALSE, so only that exact object rejects;
                    // any other element returns the stored frame unchanged.
                    if (!ReferenceEquals(arg, Globals.FALSE)) result = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                // Argument continuations: arg is a frame from the previous step, cast to Frame.
                // state[0] is the remaining argument list, state[1] the environment and state[2]
                // globals, matching the arrays built in the Match methods.
                case 3:
                    // Label 3, from MatchClause1Arg3, matches clause 1's fourth argument.
                    result = MatchClause1Arg4((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    // Label 4, from MatchClause1Arg2, matches clause 1's third argument.
                    result = MatchClause1Arg3((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    // Label 5, from MatchClause1Args after the pair, matches clause 1's second
                    // argument.
                    result = MatchClause1Arg2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    // Label 9, from MatchClause2Arg2, matches clause 2's third argument.
                    result = MatchClause2Arg3((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    // Label 10, from MatchClause2Arg1, matches clause 2's second argument.
                    result = MatchClause2Arg2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    // Label 14, from MatchClause3Arg3, matches clause 3's fourth argument.
                    result = MatchClause3Arg4((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    // Label 15, from MatchClause3Arg2, matches clause 3's third argument.
                    result = MatchClause3Arg3((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    // Label 16, from MatchClause3Args after the pair, matches clause 3's second
                    // argument.
                    result = MatchClause3Arg2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    // Label 20, from MatchClause4Arg2, matches clause 4's third argument.
                    result = MatchClause4Arg3((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 21:
                    // Label 21, from MatchClause4Arg1, matches clause 4's second argument.
                    result = MatchClause4Arg2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 22:
                    // Label 22, from MatchClause5Args after the pair, matches clause 5's only
                    // remaining argument.
                    result = MatchClause5Arg2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }

            // Hands back a frame, the empty stream from a failed step, or the stored frame from a
            // filter continuation; flatmap combines these per element.
            return result;
        }
    }
}
