/*
 * Defines three closure atoms (pUserName, Status, Submitted) that share one match-and-evaluate
 * pipeline and differ only in the constant passed in the last call of EvaluateBody. apply binds
 * the incoming arguments under m5224 through MUtils.mmpat, and MatchClauses matches the head of
 * that value with MatchFunctor. MatchFunctor accepts it only when
 * WfeHelper.wfeFunctorCheckExpression with m5258 returns non-null and exactly two arguments
 * follow. A successful match yields a frame binding z15255 and z15241, which is adjoined to the
 * environment before EvaluateBody runs. Otherwise the frame returned by MatchFallback decides
 * between Compound.nil and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure over the environment given at construction; each apply call builds its pattern
    /// environment from that captured env, not from the caller's.
    /// </summary>
    public class com_ms_win32_JOB_INFO_1_pUserName : ClosureAtom
    {
        public com_ms_win32_JOB_INFO_1_pUserName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// exp is not read here; only args and the captured env feed the match. The result is
        /// whatever MatchClauses returns: the body's value, Compound.nil or Globals.FALSE.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment patternEnv = null;
            // mmpat binds the argument list under m5224, and MatchClauses reads it back by that
            // same key, so both places must use the same constant.
            patternEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return MatchClauses(patternEnv, globals);
        }
        public Flowable MatchClauses(Environment env, Globals globals)
        {
            // Only the head of the value bound under m5224 is matched; nothing else in that value
            // is inspected when choosing a clause.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable matchResult = null;
            // Matching starts from the empty PairFrame.nil, so the frame that reaches EvaluateBody
            // holds only the bindings made by BindArguments.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Failure is signalled by returning the KStream.theEmptyStream instance itself, so the
            // test compares references; any other result is treated as a frame.
            if (!ReferenceEquals((matchResult = MatchFunctor(expression, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // The head of the match result is cast to Frame and adjoined, so the lookup of
                // z15255 in EvaluateBody sees the first matched argument.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
                return EvaluateBody(env, globals);
            }
            else if (!ReferenceEquals((matchResult = MatchFallback(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // MatchFallback hands back the PairFrame.nil it was given, so this branch is taken
                // whenever that instance is not the same reference as KStream.theEmptyStream, and
                // the call then yields Compound.nil without running the body.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Default clause: returns the frame it receives unchanged and ignores expr, env and
        /// globals, so its outcome depends only on the frame MatchClauses passes in.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Makes three calls in a fixed order: two calls of z15229 whose results are forced and
        /// discarded, then one call of z15231 whose result is returned.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // z15229 is applied to an argument list holding the value of m6436, built by crossing
            // it with Compound.consFunc onto Compound.nil; forceAllSolutions drives the result to
            // completion here because nothing keeps it.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Same call with the value of z16437; swapping these two lines changes the order in
            // which z15229 receives its two inputs.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Built from the inside out: m5260 is applied to a list of the z15255 value, and its
            // result is consed in front of a list holding constant m6544, so z15231 gets a
            // two-element list. With arguments (a b), z15231 receives (m5260(a) m6544).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6544).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// The value returned by wfeFunctorCheckExpression, not the original exp, is cast to
        /// Compound, and only its cdr is passed to BindArguments.
        /// </summary>
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)), null))
                return BindArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two elements are required, so a list of one or three yields the empty stream and
        /// MatchClauses tries the fallback. With (a b), z15255 is bound to a and z15241 to b.
        /// </summary>
        public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                // Each element is cast to Flowable as it is bound; addBinding's result replaces
                // cframe, so the second binding is added on top of the first.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, ((Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, ((Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same pipeline as the class above; only the constant passed to z15231 at the end of
    /// EvaluateBody differs, z13215 here.
    /// </summary>
    public class com_ms_win32_JOB_INFO_1_Status : ClosureAtom
    {
        public com_ms_win32_JOB_INFO_1_Status(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment patternEnv = null;
            // The argument list is stored under m5224 before MatchClauses runs, because
            // MatchClauses looks it up rather than taking args directly.
            patternEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return MatchClauses(patternEnv, globals);
        }
        public Flowable MatchClauses(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable matchResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchFunctor is tried first; the fallback below is reached only when this returns
            // the empty-stream instance.
            if (!ReferenceEquals((matchResult = MatchFunctor(expression, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
                return EvaluateBody(env, globals);
            }
            else if (!ReferenceEquals((matchResult = MatchFallback(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
                // This branch returns Compound.nil rather than the body's value, so callers can
                // tell a fallback match from an evaluated one.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Returns its cframe argument as is; MatchClauses passes PairFrame.nil here, not the
        /// cframe it built.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // Runs for its effect before the returned call; the value is discarded after forcing.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The second element of the list passed to z15231 is z13215, cast to Sexp and wrapped
            // in a one-element list before the cons.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13215).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the head did not pass the m5258 check;
            // the empty stream is then returned so MatchClauses moves on.
            if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)), null))
                return BindArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length is checked before any car or cdr access, so the two casts below always
            // operate on a list with two elements.
            if ((exp.Length() == 2))
            {
                // The first argument goes under z15255, the only bound name that EvaluateBody
                // reads.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, ((Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, ((Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Third copy of the pipeline; its EvaluateBody ends with constant z16563.
    /// </summary>
    public class com_ms_win32_JOB_INFO_1_Submitted : ClosureAtom
    {
        public com_ms_win32_JOB_INFO_1_Submitted(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment patternEnv = null;
            // mmpat receives the closure's own env field, so each call's bindings are built on
            // that captured environment.
            patternEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return MatchClauses(patternEnv, globals);
        }
        public Flowable MatchClauses(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable matchResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The match result is kept in matchResult so its head can be adjoined as a frame in
            // the branch below.
            if (!ReferenceEquals((matchResult = MatchFunctor(expression, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
                return EvaluateBody(env, globals);
            }
            else if (!ReferenceEquals((matchResult = MatchFallback(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
                // Compound.nil is returned regardless of what the fallback frame holds.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Ignores expr, so this clause matches any expression that failed MatchFunctor.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // The m6436 call comes first, then the z16437 call below, both before the value is
            // computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Returns z15231 applied to the m5260 result for z15255 consed onto a list holding
            // z16563.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16563).cross(Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Rebinding exp to the checked value means the cast below applies to what
            // wfeFunctorCheckExpression returned.
            if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)), null))
                return BindArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A mismatch in arity returns the empty stream rather than throwing, leaving the
            // decision to MatchClauses.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, ((Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                // exp has already been advanced by cdr, so car here is the second argument, bound
                // under z15241.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, ((Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
