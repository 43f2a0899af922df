/*
 * Implements a pattern-matching closure: apply matches the incoming arguments against a stored
 * pattern, and EvaluateMatch takes the head of the matched value and tries two functor patterns in
 * order, then a default. Each Match method returns KStream.theEmptyStream on failure, or a frame
 * of bindings on success. The first pattern needs a nested two-argument functor followed by
 * exactly one more argument, and chains the two checks through flatmap and the label-0
 * continuation in call. A successful frame is adjoined to the environment before the matching
 * branch builds and applies a nested call expression from looked-up closures.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public class com_ms_directX_IDirectDraw_InternalSetObject : ClosureAtom
    {
        /// <summary>
        /// The environment passed here becomes this.env, which apply uses as the scope for the
        /// initial argument match.
        /// </summary>
        public com_ms_directX_IDirectDraw_InternalSetObject(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// The exp parameter is not read. The arguments are matched against the pattern bound at
        /// m55636, and the resulting environment is handed straight to EvaluateMatch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, this.env);
            return this.EvaluateMatch(env, globals);
        }
        
        public Flowable EvaluateMatch(Environment env, Globals globals)
        {
            // Only the head of the value bound at m55636 is matched, so any later elements of that
            // value play no part in choosing a branch.
            Sexp mexpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
            Flowable temp;
            // Every pattern starts from the empty frame, so bindings never carry over from a
            // failed pattern into the next one.
            Frame cframe = PairFrame.nil;
            // Patterns are tried strictly in order: first, second, then default, and the first one
            // that does not return the empty stream wins.
            if (((temp = this.MatchFirstPattern(mexpr, cframe, env, globals)) != KStream.theEmptyStream))
            {
                // The matched frame must be adjoined before the lookups below, because the branch
                // reads the bound z155649 and m55654 values through env.
                env = env.adjoin(((Frame)(temp.getHead())));
                // Argument lists are built by chaining cross with Compound.consFunc and ending in
                // Compound.nil. Here z155659 receives two elements: m55660 applied to (z155661
                // applied to the z155649 binding, then z126015), and m55662 applied to (z155661
                // applied to the m55654 binding).
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).
                            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).
                            cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z126015)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))),
                        ((Flowable)(null)), globals).
                    cross(((InternalFunction)(Compound.consFunc)),
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).
                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).
                                cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))),
                            ((Flowable)(null)), globals).
                        cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))),
                    ((Flowable)(null)), globals);
            }
            else
            {
                // Reached only when the first pattern fails; the second pattern binds just m55654.
                if (((temp = this.MatchSecondPattern(mexpr, cframe, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin(((Frame)(temp.getHead())));
                    // m55666 receives a five-element list: Globals.TRUE, the result of z155667,
                    // z126015, the result of z155669, and m55640 applied to m7352. The z155669
                    // call wraps m55670 over three values: z155671 with no arguments, m55672
                    // applied to MUtils.theexecuting on the list (z155673) with the m55654
                    // binding, and m55640 applied to m4976.
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(
                        ((Sexp)(Globals.TRUE)).cross(((InternalFunction)(Compound.consFunc)),
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).
                                    cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))),
                                ((Flowable)(null)), globals).
                            cross(((InternalFunction)(Compound.consFunc)),
                                ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z126015)).cross(((InternalFunction)(Compound.consFunc)),
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155671).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).
                                                cross(((InternalFunction)(Compound.consFunc)),
                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(
                                                        MUtils.theexecuting(new Compound(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673)), ((Compound)(Compound.nil))), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654)).
                                                            cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))),
                                                        ((Flowable)(null)), globals).
                                                    cross(((InternalFunction)(Compound.consFunc)),
                                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m4976)).
                                                            cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).
                                                            cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))))),
                                            ((Flowable)(null)), globals).
                                            cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))),
                                        ((Flowable)(null)), globals).
                                    cross(((InternalFunction)(Compound.consFunc)),
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m7352)).
                                            cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).
                                            cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))))))),
                        ((Flowable)(null)), globals);
                }
                else
                {
                    // MatchDefault hands back the frame it is given, so this branch succeeds
                    // whenever PairFrame.nil is not the empty stream itself.
                    if (((temp = this.MatchDefault(mexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                    {
                        env = env.adjoin(((Frame)(temp.getHead())));
                        // In the default case no call is built and the empty list is returned.
                        return Compound.nil;
                    }
                    else
                    {
                        // Globals.FALSE is returned only if even the default match yields the
                        // empty stream.
                        return Globals.FALSE;
                    }
                }
            }
        }
        
        /// <summary>
        /// This performs no check and returns cframe unchanged, which makes it the catch-all case.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp is not headed by the z155665
            // functor; otherwise its result is treated as a Compound whose cdr holds the
            // arguments.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665)))) != null))
            {
                return this.BindSecondPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This needs exactly one argument. For example, a cdr of (a) binds m55654 to a, while
            // () or (a b) returns the empty stream.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first pattern requires the z155657 functor; its argument list is then checked
            // element by element.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657)))) != null))
            {
                return this.MatchFirstPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // Each frame produced by matching the first argument is passed to call with label
                // 0. The state array order (remaining arguments, env, globals) must stay in step
                // with the indexes that call reads.
                return MatchNestedPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                // An empty argument list cannot satisfy the first pattern, because at least the
                // nested element is required.
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This runs as the continuation with the frame that already holds the nested bindings. It
        /// adds m55654 only if exactly one argument remains, so the whole first pattern has exactly
        /// two arguments.
        /// </summary>
        public Flowable BindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchNestedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument of the first pattern must itself be headed by the z155653
            // functor.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653)))) != null))
            {
                return this.BindNestedPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindNestedPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This needs exactly two arguments. For example, (x y) binds z155649 to x and m55650
            // to y; one or three arguments fail.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This dispatches continuations created by flatmap. Only label 0 is handled; any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    // Here arg is the frame produced by MatchNestedPattern, and the state entries
                    // are cast back in the order in which MatchFirstPatternArguments stored them.
                    result = this.BindRemainingArgument((Compound)(state[0]), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
    }
}
