/*
 * Implements a callable closure that matches its argument list and runs the first of six guarded
 * rules that accepts it, falling back to a default. apply binds the arguments through the z166705
 * pattern, then Dispatch reads that binding back and tries MatchRule1 through MatchRule6 in order.
 * Each match returns either KStream.theEmptyStream or a stream of Frames. Rules 1, 3 and 5 accept
 * an m66754 term whose arguments are an m66778 pair followed by one value. Rules 2, 4 and 6 accept
 * a z166783 term with one value, and all six then run a guard that calls m66744 on that value.
 * Lazy match steps resume through call by integer labels handed to flatmap, so each label must
 * agree with its case in call's switch.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A closure over the environment given to its constructor; every helper the rules call
    /// (m66744, z166731, m66766 and the rest) is looked up in an environment at call time rather
    /// than held in fields.
    /// </summary>
    public class com_ms_dxmedia_Statics_integral : ClosureAtom
    {
        /// <summary>
        /// Only forwards the environment to the base closure, where apply later reads it as env.
        /// </summary>
        public com_ms_dxmedia_Statics_integral(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Entry point when the closure is invoked; the exp parameter is not used, only args and
        /// globals feed matching and dispatch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // mmpat matches the whole argument list against the pattern named z166705, resolving
            // against the closure's own env, and returns the environment that Dispatch searches
            // for z166705.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
            // Dispatch gets matchEnv rather than the closure env, so the z166705 binding made by
            // the match is visible to it.
            return Dispatch(matchEnv, globals);
        }
        /// <summary>
        /// Tries the rules in a fixed order and commits to the first whose match stream is not
        /// KStream.theEmptyStream; once one succeeds no later rule is tried, so swapping branches
        /// changes which rule wins when two of them could accept the same value. Every test
        /// compares by reference against the shared empty-stream object.
        /// </summary>
        public Flowable Dispatch(Environment env, Globals globals)
        {
            // getHead takes only the first value of the z166705 binding, so if that binding holds
            // several values the rest are never dispatched.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            // Reassigned by each rule test, so whichever branch is taken reads the stream produced
            // by its own match.
            Flowable res = null;
            Frame cframe = null;
            // Every rule starts from the empty PairFrame.nil, so bindings made during a failed
            // rule attempt cannot leak into the next attempt.
            cframe = PairFrame.nil;
            // Rule 1 needs the m66754 shape and passes only if m66744(v, z166745(m67160)) is not
            // FALSE for the trailing value v.
            if ((res = MatchRule1(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined; extra frames from a
                // multi-valued guard are dropped. The adjoined frame supplies z166775, z166751 and
                // z166743 to the rule body.
                env = env.adjoin((Frame)res.getHead());
                // The rule body's result is returned unchanged as the closure's result.
                return ApplyRule1(env, globals);
            }
            else if ((res = MatchRule2(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rules 2, 4 and 6 share the z166783 shape and the same body, a zero-argument call
                // of m66784, so for a z166783 term only the three guards decide whether this body
                // runs; z166743 is bound here but the body never reads it.
                env = env.adjoin((Frame)res.getHead());
                // Called with an empty argument list and a null expression.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)Compound.nil, null, globals);
            }
            else if ((res = MatchRule3(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule 3 has rule 1's shape but guards with m71278; it is reached only when the
                // m67160 guard failed or the term did not fit rule 1 or rule 2.
                env = env.adjoin((Frame)res.getHead());
                // ApplyRule3 follows the same sequence as ApplyRule1 and ApplyRule5, differing
                // only in its third fold constant.
                return ApplyRule3(env, globals);
            }
            else if ((res = MatchRule4(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule 4: z166783 shape with the m71278 guard; same body as rule 2.
                env = env.adjoin((Frame)res.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)Compound.nil, null, globals);
            }
            else if ((res = MatchRule5(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule 5: m66754 shape with the m71334 guard, tried after the m67160 and m71278
                // guards have been checked for this shape.
                env = env.adjoin((Frame)res.getHead());
                // ApplyRule5 differs from the other two bodies only by appending m73560 at the
                // third fold step.
                return ApplyRule5(env, globals);
            }
            else if ((res = MatchRule6(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule 6: the last guarded z166783 case, using the m71334 guard.
                env = env.adjoin((Frame)res.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)Compound.nil, null, globals);
            }
            else if ((res = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchDefault hands back the PairFrame.nil it is given, so this branch is taken
                // as long as that object differs from KStream.theEmptyStream; Globals.FALSE is
                // returned only when this default test also yields the empty stream.
                env = env.adjoin((Frame)res.getHead());
                // A term no guarded rule accepts yields the empty Compound.nil; adjoining the
                // empty frame first adds no bindings.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback match: accepts any expression without inspecting it and returns the frame it
        /// was passed.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {      return cframe;        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp lacks the z166783 functor, which gives
        /// the empty stream; otherwise the argument list (the cdr) goes to MatchRule6Args.
        /// </summary>
        public Flowable  MatchRule6(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return MatchRule6Args(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Requires exactly one argument. For example z166783(v) binds z166743 to v and then runs
        /// the guard, while z166783() or z166783(v, w) return the empty stream without evaluating
        /// any guard.
        /// </summary>
        public Flowable  MatchRule6Args(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      Flowable res = null;      if ((exp != Compound.nil) && (exp.cdr == Compound.nil))        {        res = BindRule6Value(exp.car, cframe, env, globals);        return CheckRule6Guard(res, env, globals);        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Turns the guard's output into a match result. An empty match returns at once, before the
        /// guard is evaluated. The guard runs in env extended with the candidate frame so it can
        /// read z166743. An empty guard stream fails; a single result passes the frame through
        /// unless it is Globals.FALSE; a multi-valued result is flatmapped through call label 8,
        /// which yields the frame once per non-FALSE value, e.g. results (x, FALSE, y) give the
        /// frame twice.
        /// </summary>
        public Flowable  CheckRule6Guard(Flowable matchresult, Environment env, Globals globals)  
        {          if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {          Flowable temp_src = null;          temp_src = EvalRule6Guard(env.adjoin((Frame)matchresult), globals);          if (temp_src == KStream.theEmptyStream) temp_src = KStream.theEmptyStream; else        if (temp_src.isSingletonStream())            if (temp_src != Globals.FALSE) temp_src = matchresult; else temp_src = KStream.theEmptyStream;        else {          Flowable temp_src_1 = temp_src;          DelayedCallInterface intf = this;          int label = 8;          object[] state = new object[1];          state[0] = matchresult;          temp_src = (Flowable)temp_src_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));          }          return temp_src;          }        }
        /// <summary>
        /// Computes m66744(v, z166745(m71334)) with v the z166743 binding: the constant is wrapped
        /// in a one-element list for z166745, that result is wrapped again, v is consed in front,
        /// and m66744 receives the two-element list. This is the same expression as EvalRule5Guard.
        /// </summary>
        public Flowable  EvalRule6Guard(Environment env, Globals globals)  
        {      Flowable temp_src = null;      Flowable temp_src_1 = null;      Flowable temp_src_2 = null;      Flowable temp_src_3 = null;      temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744);      temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745);      temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil);      temp_src_2 = (Flowable)temp_src_2.apply(temp_src_3, null, globals);      temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);      temp_src_3 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743);      temp_src_2 = (Flowable)temp_src_3.cross(Compound.consFunc, temp_src_2);      temp_src = (Flowable)temp_src_1.apply(temp_src_2, null, globals);      return temp_src;        }
        /// <summary>
        /// Extends the frame with z166743 bound to the single argument and returns the extended
        /// frame, which CheckRule6Guard then tests.
        /// </summary>
        public Flowable  BindRule6Value(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));      return cframe;      }
        /// <summary>
        /// Rule 5 body: two calls run first for their effects, then it builds and returns m66766(A,
        /// B). A folds three constants onto m66732(z166821()) with z166731, and B is
        /// m66768(z166795(v)).
        /// </summary>
        public Flowable  ApplyRule5(Environment env, Globals globals)  
        {
            Flowable temp_src = null;
            Flowable temp_src_1 = null;
            Flowable temp_src_2 = null;
            Flowable temp_src_3 = null;
            Flowable temp_src_4 = null;
            // First effect: m66816 applied to a one-element list holding the current z166817
            // value, which comes from the environment rather than from the match.
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816);
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil);
            // forceAllSolutions runs the call to completion now and its values are discarded;
            // keeping it here makes it happen before the z171483 call and before the result is
            // built.
            temp_src_1.apply(temp_src_2, null, globals).forceAllSolutions();
            // Second effect: z171483 applied to z166775, the first element of the matched m66778
            // pair, again forced with its values dropped.
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483);
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil);
            temp_src_1.apply(temp_src_2, null, globals).forceAllSolutions();
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732);
            // z166821 is called with no arguments and m66732 is applied to its result; this is the
            // seed of the fold.
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)Compound.nil, null, globals);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            // Each fold step builds the list (acc, constant) and applies z166731, so after three
            // steps acc is z166731(z166731(z166731(seed, m66822), z166823), m73560).
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            // m73560 is the only constant that differs from ApplyRule1 and ApplyRule3.
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m73560).cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            // B starts from v, the value bound to z166743; z166751, the pair's second element, is
            // not read by this body.
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil);
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(temp_src_4, null, globals);
            temp_src_4 = (Flowable)temp_src_4.cross(Compound.consFunc, Compound.nil);
            // B becomes m66768(z166795(v)), each call taking a one-element list.
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(temp_src_4, null, globals);
            temp_src_4 = (Flowable)temp_src_4.cross(Compound.consFunc, Compound.nil);
            // Conses acc in front of the one-element list holding B, giving the two-argument list
            // for m66766.
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_4);
            // The result of m66766 is returned without forcing, so any further evaluation happens
            // in the caller.
            temp_src = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(temp_src_2, null, globals);
            return temp_src;
        }
        /// <summary>
        /// Needs the m66754 functor, the same shape check as rules 1 and 3.
        /// </summary>
        public Flowable  MatchRule5(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return MatchRule5Args(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Matches the first argument as an m66778 pair, then defers the rest: flatmap over the
        /// pair's frame stream invokes call with label 7, so MatchRule5Rest runs once per frame. An
        /// empty argument list fails. The order in state (remaining arguments, env, globals) must
        /// match how case 7 unpacks it.
        /// </summary>
        public Flowable  MatchRule5Args(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      if (exp != Compound.nil)        {        Flowable temp_src = MatchRule5Pair(exp.car, cframe, env, globals);        DelayedCallInterface intf = this;        int label = 7;        object[] state = new object[3];        state[0] = exp.cdr;        state[1] = env;        state[2] = globals;        return (Flowable)temp_src.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// The remaining arguments must be exactly one value. For example m66754(m66778(a, b), v)
        /// reaches here with (v) and binds z166743 to v, while m66754(m66778(a, b)) arrives with
        /// nil and fails.
        /// </summary>
        public Flowable  MatchRule5Rest(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      Flowable res = null;      if ((exp != Compound.nil) && (exp.cdr == Compound.nil))        {        res = BindRule5Value(exp.car, cframe, env, globals);        return CheckRule5Guard(res, env, globals);        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Same filtering as CheckRule6Guard, resuming multi-valued guard results through label 6.
        /// </summary>
        public Flowable  CheckRule5Guard(Flowable matchresult, Environment env, Globals globals)  
        {          if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {          Flowable temp_src = null;          temp_src = EvalRule5Guard(env.adjoin((Frame)matchresult), globals);          if (temp_src == KStream.theEmptyStream) temp_src = KStream.theEmptyStream; else        if (temp_src.isSingletonStream())            if (temp_src != Globals.FALSE) temp_src = matchresult; else temp_src = KStream.theEmptyStream;        else {          Flowable temp_src_1 = temp_src;          DelayedCallInterface intf = this;          int label = 6;          object[] state = new object[1];          state[0] = matchresult;          temp_src = (Flowable)temp_src_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));          }          return temp_src;          }        }
        /// <summary>
        /// Evaluates m66744(v, z166745(m71334)), identical to rule 6's guard expression.
        /// </summary>
        public Flowable  EvalRule5Guard(Environment env, Globals globals)  
        {      Flowable temp_src = null;      Flowable temp_src_1 = null;      Flowable temp_src_2 = null;      Flowable temp_src_3 = null;      temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744);      temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745);      temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil);      temp_src_2 = (Flowable)temp_src_2.apply(temp_src_3, null, globals);      temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);      temp_src_3 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743);      temp_src_2 = (Flowable)temp_src_3.cross(Compound.consFunc, temp_src_2);      temp_src = (Flowable)temp_src_1.apply(temp_src_2, null, globals);      return temp_src;        }
        /// <summary>
        /// Adds z166743 to the frame that already holds the pair's z166775 and z166751 bindings.
        /// </summary>
        public Flowable  BindRule5Value(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));      return cframe;      }
        /// <summary>
        /// Checks that the first argument is an m66778 term before its two parts are bound.
        /// </summary>
        public Flowable  MatchRule5Pair(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return BindRule5Pair(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Requires exactly two parts: m66778(a, b) gives {z166775 = a, z166751 = b}, while one or
        /// three parts give the empty stream. The resulting Frame itself is the Flowable that
        /// MatchRule5Args flatmaps.
        /// </summary>
        public Flowable  BindRule5Pair(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      if (exp.Length() == 2)        {        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));        exp = exp.cdr;        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));        return cframe;        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// z166783 shape, the same check as in rules 2 and 6.
        /// </summary>
        public Flowable  MatchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return MatchRule4Args(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Exactly one argument, bound to z166743 before the m71278 guard; any other count fails at
        /// once.
        /// </summary>
        public Flowable  MatchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      Flowable res = null;      if ((exp != Compound.nil) && (exp.cdr == Compound.nil))        {        res = BindRule4Value(exp.car, cframe, env, globals);        return CheckRule4Guard(res, env, globals);        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Guard filter with continuation label 5; an empty or all-FALSE guard result makes
        /// Dispatch fall through to rule 5.
        /// </summary>
        public Flowable  CheckRule4Guard(Flowable matchresult, Environment env, Globals globals)  
        {          if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {          Flowable temp_src = null;          temp_src = EvalRule4Guard(env.adjoin((Frame)matchresult), globals);          if (temp_src == KStream.theEmptyStream) temp_src = KStream.theEmptyStream; else        if (temp_src.isSingletonStream())            if (temp_src != Globals.FALSE) temp_src = matchresult; else temp_src = KStream.theEmptyStream;        else {          Flowable temp_src_1 = temp_src;          DelayedCallInterface intf = this;          int label = 5;          object[] state = new object[1];          state[0] = matchresult;          temp_src = (Flowable)temp_src_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));          }          return temp_src;          }        }
        /// <summary>
        /// Evaluates m66744(v, z166745(m71278)), the same expression as rule 3's guard.
        /// </summary>
        public Flowable  EvalRule4Guard(Environment env, Globals globals)  
        {      Flowable temp_src = null;      Flowable temp_src_1 = null;      Flowable temp_src_2 = null;      Flowable temp_src_3 = null;      temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744);      temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745);      temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc, Compound.nil);      temp_src_2 = (Flowable)temp_src_2.apply(temp_src_3, null, globals);      temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);      temp_src_3 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743);      temp_src_2 = (Flowable)temp_src_3.cross(Compound.consFunc, temp_src_2);      temp_src = (Flowable)temp_src_1.apply(temp_src_2, null, globals);      return temp_src;        }
        /// <summary>
        /// Binds the single argument as z166743 on the incoming frame.
        /// </summary>
        public Flowable  BindRule4Value(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));      return cframe;      }
        /// <summary>
        /// Rule 3 body, the same effect calls and fold as ApplyRule1, with z173543 as the third
        /// fold constant.
        /// </summary>
        public Flowable  ApplyRule3(Environment env, Globals globals)  
        {
            Flowable temp_src = null;
            Flowable temp_src_1 = null;
            Flowable temp_src_2 = null;
            Flowable temp_src_3 = null;
            Flowable temp_src_4 = null;
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816);
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil);
            // Forced for its effects before anything is built; the values are discarded.
            temp_src_1.apply(temp_src_2, null, globals).forceAllSolutions();
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483);
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil);
            // Receives z166775, the pair's first element bound by MatchRule3Pair.
            temp_src_1.apply(temp_src_2, null, globals).forceAllSolutions();
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732);
            // Seed of the fold: m66732 applied to the result of calling z166821 with no arguments.
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)Compound.nil, null, globals);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            // z173543 is the only step that differs between the three rule bodies.
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z173543).cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            // v here is the trailing value bound to z166743 by MatchRule3Rest.
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil);
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(temp_src_4, null, globals);
            temp_src_4 = (Flowable)temp_src_4.cross(Compound.consFunc, Compound.nil);
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(temp_src_4, null, globals);
            temp_src_4 = (Flowable)temp_src_4.cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_4);
            // Result m66766(acc, m66768(z166795(v))), returned as a possibly lazy stream.
            temp_src = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(temp_src_2, null, globals);
            return temp_src;
        }
        /// <summary>
        /// Requires the m66754 functor; its arguments go to MatchRule3Args.
        /// </summary>
        public Flowable  MatchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return MatchRule3Args(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Matches the m66778 pair first, then resumes through call label 4 with the remaining
        /// arguments, env and globals saved in state in that order.
        /// </summary>
        public Flowable  MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      if (exp != Compound.nil)        {        Flowable temp_src = MatchRule3Pair(exp.car, cframe, env, globals);        DelayedCallInterface intf = this;        int label = 4;        object[] state = new object[3];        state[0] = exp.cdr;        state[1] = env;        state[2] = globals;        return (Flowable)temp_src.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Exactly one value must follow the pair; it is bound to z166743 and checked by the m71278
        /// guard.
        /// </summary>
        public Flowable  MatchRule3Rest(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      Flowable res = null;      if ((exp != Compound.nil) && (exp.cdr == Compound.nil))        {        res = BindRule3Value(exp.car, cframe, env, globals);        return CheckRule3Guard(res, env, globals);        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Guard filter for rule 3; multi-valued guard results resume through label 3.
        /// </summary>
        public Flowable  CheckRule3Guard(Flowable matchresult, Environment env, Globals globals)  
        {          if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {          Flowable temp_src = null;          temp_src = EvalRule3Guard(env.adjoin((Frame)matchresult), globals);          if (temp_src == KStream.theEmptyStream) temp_src = KStream.theEmptyStream; else        if (temp_src.isSingletonStream())            if (temp_src != Globals.FALSE) temp_src = matchresult; else temp_src = KStream.theEmptyStream;        else {          Flowable temp_src_1 = temp_src;          DelayedCallInterface intf = this;          int label = 3;          object[] state = new object[1];          state[0] = matchresult;          temp_src = (Flowable)temp_src_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));          }          return temp_src;          }        }
        /// <summary>
        /// Evaluates m66744(v, z166745(m71278)).
        /// </summary>
        public Flowable  EvalRule3Guard(Environment env, Globals globals)  
        {      Flowable temp_src = null;      Flowable temp_src_1 = null;      Flowable temp_src_2 = null;      Flowable temp_src_3 = null;      temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744);      temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745);      temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc, Compound.nil);      temp_src_2 = (Flowable)temp_src_2.apply(temp_src_3, null, globals);      temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);      temp_src_3 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743);      temp_src_2 = (Flowable)temp_src_3.cross(Compound.consFunc, temp_src_2);      temp_src = (Flowable)temp_src_1.apply(temp_src_2, null, globals);      return temp_src;        }
        /// <summary>
        /// Adds z166743 alongside the pair bindings.
        /// </summary>
        public Flowable  BindRule3Value(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));      return cframe;      }
        /// <summary>
        /// Fails with the empty stream unless the first argument carries the m66778 functor.
        /// </summary>
        public Flowable  MatchRule3Pair(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return BindRule3Pair(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Binds z166775 and z166751 to the pair's two parts; any other length fails.
        /// </summary>
        public Flowable  BindRule3Pair(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      if (exp.Length() == 2)        {        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));        exp = exp.cdr;        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));        return cframe;        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// z166783 shape; its argument list goes to MatchRule2Args.
        /// </summary>
        public Flowable  MatchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return MatchRule2Args(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Exactly one argument; for z166783(v) the guard sees v as z166743.
        /// </summary>
        public Flowable  MatchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      Flowable res = null;      if ((exp != Compound.nil) && (exp.cdr == Compound.nil))        {        res = BindRule2Value(exp.car, cframe, env, globals);        return CheckRule2Guard(res, env, globals);        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Guard filter for rule 2; multi-valued guard results resume through label 2.
        /// </summary>
        public Flowable  CheckRule2Guard(Flowable matchresult, Environment env, Globals globals)  
        {          if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {          Flowable temp_src = null;          temp_src = EvalRule2Guard(env.adjoin((Frame)matchresult), globals);          if (temp_src == KStream.theEmptyStream) temp_src = KStream.theEmptyStream; else        if (temp_src.isSingletonStream())            if (temp_src != Globals.FALSE) temp_src = matchresult; else temp_src = KStream.theEmptyStream;        else {          Flowable temp_src_1 = temp_src;          DelayedCallInterface intf = this;          int label = 2;          object[] state = new object[1];          state[0] = matchresult;          temp_src = (Flowable)temp_src_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));          }          return temp_src;          }        }
        /// <summary>
        /// Evaluates m66744(v, z166745(m67160)), the same guard expression as rule 1.
        /// </summary>
        public Flowable  EvalRule2Guard(Environment env, Globals globals)  
        {      Flowable temp_src = null;      Flowable temp_src_1 = null;      Flowable temp_src_2 = null;      Flowable temp_src_3 = null;      temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744);      temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745);      temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil);      temp_src_2 = (Flowable)temp_src_2.apply(temp_src_3, null, globals);      temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);      temp_src_3 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743);      temp_src_2 = (Flowable)temp_src_3.cross(Compound.consFunc, temp_src_2);      temp_src = (Flowable)temp_src_1.apply(temp_src_2, null, globals);      return temp_src;        }
        /// <summary>
        /// Binds the single argument as z166743 on the incoming frame.
        /// </summary>
        public Flowable  BindRule2Value(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));      return cframe;      }
        /// <summary>
        /// Rule 1 body: effect calls on z166817 and z166775, then m66766 of the fold ending in
        /// m73526 and of m66768(z166795(v)).
        /// </summary>
        public Flowable  ApplyRule1(Environment env, Globals globals)  
        {
            Flowable temp_src = null;
            Flowable temp_src_1 = null;
            Flowable temp_src_2 = null;
            Flowable temp_src_3 = null;
            Flowable temp_src_4 = null;
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816);
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil);
            // Forced so the effect happens before the second effect call and before the result is
            // built; values are discarded.
            temp_src_1.apply(temp_src_2, null, globals).forceAllSolutions();
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483);
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil);
            // Second effect call on the matched z166775 value, also forced.
            temp_src_1.apply(temp_src_2, null, globals).forceAllSolutions();
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732);
            // Seed of the fold: m66732 applied to the result of calling z166821 with no arguments.
            temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)Compound.nil, null, globals);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil);
            // Fold step one: the list (seed, m66822) is passed to z166731.
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil);
            // Fold step two appends z166823 the same way.
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            // m73526 is the third fold constant and the only step unique to rule 1.
            temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m73526).cross(Compound.consFunc, Compound.nil);
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_3);
            temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731);
            temp_src_2 = (Flowable)temp_src_1.apply(temp_src_2, null, globals);
            // v is the trailing value that MatchRule1Rest bound to z166743.
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil);
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(temp_src_4, null, globals);
            temp_src_4 = (Flowable)temp_src_4.cross(Compound.consFunc, Compound.nil);
            temp_src_4 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(temp_src_4, null, globals);
            temp_src_4 = (Flowable)temp_src_4.cross(Compound.consFunc, Compound.nil);
            // Builds the two-element argument list (acc, B) for m66766.
            temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, temp_src_4);
            // The final call's result is the rule's result and goes straight back through
            // Dispatch.
            temp_src = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(temp_src_2, null, globals);
            return temp_src;
        }
        /// <summary>
        /// Requires the m66754 functor, the first of the three rules sharing this shape.
        /// </summary>
        public Flowable  MatchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return MatchRule1Args(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Matches the m66778 pair, then resumes through call label 1 with the remaining arguments,
        /// env and globals in state; an empty argument list fails.
        /// </summary>
        public Flowable  MatchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      if (exp != Compound.nil)        {        Flowable temp_src = MatchRule1Pair(exp.car, cframe, env, globals);        DelayedCallInterface intf = this;        int label = 1;        object[] state = new object[3];        state[0] = exp.cdr;        state[1] = env;        state[2] = globals;        return (Flowable)temp_src.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Exactly one value must follow the pair, e.g. (v) binds z166743 = v; nil or two values
        /// fail without running the guard.
        /// </summary>
        public Flowable  MatchRule1Rest(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      Flowable res = null;      if ((exp != Compound.nil) && (exp.cdr == Compound.nil))        {        res = BindRule1Value(exp.car, cframe, env, globals);        return CheckRule1Guard(res, env, globals);        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Guard filter for rule 1; multi-valued guard results resume through label 0, which keeps
        /// one copy of the frame per non-FALSE value.
        /// </summary>
        public Flowable  CheckRule1Guard(Flowable matchresult, Environment env, Globals globals)  
        {          if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else {          Flowable temp_src = null;          temp_src = EvalRule1Guard(env.adjoin((Frame)matchresult), globals);          if (temp_src == KStream.theEmptyStream) temp_src = KStream.theEmptyStream; else        if (temp_src.isSingletonStream())            if (temp_src != Globals.FALSE) temp_src = matchresult; else temp_src = KStream.theEmptyStream;        else {          Flowable temp_src_1 = temp_src;          DelayedCallInterface intf = this;          int label = 0;          object[] state = new object[1];          state[0] = matchresult;          temp_src = (Flowable)temp_src_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(intf, label, state));          }          return temp_src;          }        }
        /// <summary>
        /// Evaluates m66744(v, z166745(m67160)), the guard rule 2 also uses.
        /// </summary>
        public Flowable  EvalRule1Guard(Environment env, Globals globals)  
        {      Flowable temp_src = null;      Flowable temp_src_1 = null;      Flowable temp_src_2 = null;      Flowable temp_src_3 = null;      temp_src_1 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744);      temp_src_2 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745);      temp_src_3 = (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil);      temp_src_2 = (Flowable)temp_src_2.apply(temp_src_3, null, globals);      temp_src_2 = (Flowable)temp_src_2.cross(Compound.consFunc, Compound.nil);      temp_src_3 = (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743);      temp_src_2 = (Flowable)temp_src_3.cross(Compound.consFunc, temp_src_2);      temp_src = (Flowable)temp_src_1.apply(temp_src_2, null, globals);      return temp_src;        }
        /// <summary>
        /// Adds z166743 to the frame already holding z166775 and z166751.
        /// </summary>
        public Flowable  BindRule1Value(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));      return cframe;      }
        /// <summary>
        /// Fails with the empty stream unless the first argument carries the m66778 functor.
        /// </summary>
        public Flowable  MatchRule1Pair(Sexp exp, Frame cframe, Environment env, Globals globals)  
        {      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return BindRule1Pair(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;        }
        /// <summary>
        /// Requires exactly two parts; m66778(a, b) binds z166775 = a and z166751 = b, and the
        /// Frame is returned for MatchRule1Args to flatmap.
        /// </summary>
        public Flowable  BindRule1Pair(Compound exp, Frame cframe, Environment env, Globals globals)  
        {      if (exp.Length() == 2)        {        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));        exp = exp.cdr;        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));        return cframe;        }      else        return KStream.theEmptyStream;        }
        /// <summary>
        /// Continuation dispatcher for every flatmap above; label picks the step and state holds
        /// what the creating method saved. Labels 0, 2, 3, 5, 6 and 8 filter guard values for rules
        /// 1 to 6: a non-FALSE arg yields the saved frame and FALSE yields the empty stream. Labels
        /// 1, 4 and 7 resume rules 1, 3 and 5: arg is a frame from the pair match, passed to that
        /// rule's Rest method with the saved arguments, env and globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        { Flowable answer = null;              switch (label)              {                  case 0: if (arg != Globals.FALSE) answer = (Flowable)state[0]; else return KStream.theEmptyStream; break;                  case 1: answer = MatchRule1Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;                  case 2: if (arg != Globals.FALSE) answer = (Flowable)state[0]; else return KStream.theEmptyStream; break;                  case 3: if (arg != Globals.FALSE) answer = (Flowable)state[0]; else return KStream.theEmptyStream; break;                  case 4: answer = MatchRule3Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;                  case 5: if (arg != Globals.FALSE) answer = (Flowable)state[0]; else return KStream.theEmptyStream; break;                  case 6: if (arg != Globals.FALSE) answer = (Flowable)state[0]; else return KStream.theEmptyStream; break;                  case 7: answer = MatchRule5Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;                  case 8: if (arg != Globals.FALSE) answer = (Flowable)state[0]; else return KStream.theEmptyStream; break;              }
          // A label with no case leaves answer as null, which is returned as is.
          return answer;            }
    }
}
