/*
 * Two closure atoms for the Kablok runtime, each run by matching its call arguments against a
 * fixed functor and argument count and then evaluating a body built from functions looked up in
 * the environment. apply builds a call environment holding the incoming args under z118155.
 * Evaluate reads the head of that binding and hands it to MatchPattern, which checks the functor
 * and passes the remaining elements to BindArguments. A successful match yields a frame that is
 * adjoined to the environment before EvaluateBody runs, so the body sees the bound argument
 * variables. When matching fails, the MatchDefault branch or Globals.FALSE decides the result.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;

    /// <summary>
    /// Matches a call whose head passes the m18176 functor check and carries exactly two arguments;
    /// the result is computed from the first of them, bound as m18172.
    /// </summary>
    public class com_ms_win32_NMTOOLBAR_iItem : ClosureAtom
    {
        public com_ms_win32_NMTOOLBAR_iItem(Environment env) : base(env)
        {
        }

        /// <summary>
        /// The exp parameter is not consulted; only args and globals reach the matching and the
        /// body.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            // mmpat combines args with the closure's captured env under the variable z118155,
            // giving the environment that Evaluate reads from.
            callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(callEnv, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals) 
        {
            // getHead takes the first element of the bound value, and that expression is what
            // MatchPattern tests.
            Sexp lhs = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead ();
            Flowable solution = null;
            // Matching starts from the empty frame, so a successful frame holds only the bindings
            // BindArguments adds.
            Frame cframe = PairFrame.nil;
            // The empty stream is the failure signal throughout; any other result carries the
            // frame as its head, which is cast back to Frame and adjoined.
            if ((solution = MatchPattern(lhs, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) solution.getHead ());
                return EvaluateBody(env, globals);
            }
            else if ((solution = MatchDefault(lhs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Reached only after MatchPattern failed; MatchDefault hands back the frame it was
                // given, here PairFrame.nil, and this branch returns Compound.nil without running
                // the body.
                env = env.adjoin((Frame) solution.getHead ());
                return Compound.nil;
            }
            // Returned only when MatchDefault's result also compares equal to the empty stream.
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Ignores the expression and returns cframe unchanged, so the outcome depends only on the
        /// frame the caller supplies.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable EvaluateBody(Environment env, Globals globals)  
        {
            // Three calls of the function bound to m18160 run first, with z120627, m19306 and
            // m20628 in that order; forceAllSolutions drains each returned stream before the next
            // line starts, and the results are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120627).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20628).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            // The result is m18162 applied to two arguments: m18178 applied to the value of
            // m18172, the first matched argument, and the constant xxxxx.m14120; all lookups go
            // through the adjoined env, so the bindings from BindArguments are visible.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m14120).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }

    
        public Flowable MatchPattern(Sexp exp, Frame cframe,
                                                Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the expression lacks the m18176 functor;
            // otherwise the cdr of its result, the argument list, goes to BindArguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) 
                return BindArguments(((Compound) exp).cdr, cframe, env, globals);
            else 
                return KStream.theEmptyStream;
        }
        
        public Flowable BindArguments(Compound exp, Frame cframe,
                                                Environment env, Globals globals)
        {
            // Exactly two arguments are required: for (a b), m18172 is bound to a and z118173 to
            // b, while (a) or (a b c) yields the empty stream and the match fails.
            if (exp.Length() == 2)
            {
                {
                    
                    cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
                    // Advancing exp lets the next block read the second argument from car.
                    exp = exp.cdr;
                }
                
                {
                    
                    cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
                    exp = exp.cdr;
                }
                
                // The frame itself is returned as the successful result, which Evaluate then
                // unwraps with getHead.
                return cframe;
            }
            else 
                return KStream.theEmptyStream;
        }
    }
}

namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;

    /// <summary>
    /// Same match-then-evaluate flow as the class above, but the head must pass the m18188 functor
    /// check and carry a single argument.
    /// </summary>
    public class com_ms_win32_NMTOOLBAR_NMTOOLBAR : ClosureAtom
    {
        public com_ms_win32_NMTOOLBAR_NMTOOLBAR(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(callEnv, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals) 
        {
            Sexp lhs = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead ();
            Flowable solution = null;
            Frame cframe = PairFrame.nil;
            if ((solution = MatchPattern(lhs, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) solution.getHead ());
                return EvaluateBody(env, globals);
            }
            else if ((solution = MatchDefault(lhs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) solution.getHead ());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable EvaluateBody(Environment env, Globals globals)  
        {
            // The same three drained m18160 calls run first, in the same order, before the nested
            // result expression.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120627).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20628).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            // Evaluated from the innermost call outward: m18164 is called with no arguments, its
            // result goes to z118163, that result and the constant z120629 go to m18162, that
            // result and the no-argument call of m18192 go to z118191, and its result is the
            // single argument to m18190.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120629).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }

    
        public Flowable MatchPattern(Sexp exp, Frame cframe,
                                                Environment env, Globals globals)
        {
            // Same functor test as above, this time against m18188; null means mismatch and maps
            // to the empty stream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) 
                return BindArguments(((Compound) exp).cdr, cframe, env, globals);
            else 
                return KStream.theEmptyStream;
        }
        
        public Flowable BindArguments(Compound exp, Frame cframe,
                                                Environment env, Globals globals)
        {
            // Accepts exactly one argument without computing the length: (a) binds z118173 to a,
            // while () fails on the nil check and (a b) fails because its cdr is not nil.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {  
                cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
                return cframe;
            }
            else 
                return KStream.theEmptyStream;
        }
    }
}
