/*
 * Three closure atoms share one scheme. Each binds its call arguments under xxxx.m13096 through
 * MUtils.mmpat, then runs an ordered chain of pattern cases on the head of that binding, with the
 * first case that does not yield the empty-stream sentinel deciding the result. The first two
 * classes try two structural shapes built from functor checks and fixed-length argument lists. A
 * match collects bindings in a Frame, adjoins it to the environment and returns the value of
 * xxxx.m13272; a catch-all case returns the empty compound. The second shape is finished through a
 * GenericInternalFunction whose label and saved state come back into call. The third class goes
 * straight to a catch-all case that applies the function bound to xxxx.m13100.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A closure that returns the environment's xxxx.m13272 when its first argument has either of
    /// two nested shapes, and returns the empty compound for anything else.
    /// </summary>
    public class com_ms_com_ComException_m_helpFile : ClosureAtom
    {
        
        public com_ms_com_ComException_m_helpFile(Environment env) : base(env)
        {
        }
        
        /// <exception cref="ScmEvalError"/>
        public override Flowable  apply(Compound args, Flowable exp, Globals globals)
        {
            Environment pat0_env1_results = null;
            // mmpat is given the key xxxx.m13096, the whole argument list and the captured env.
            // The environment it returns must hold m13096, because Evaluate reads that binding
            // back.
            pat0_env1_results = MUtils.mmpat(xxxx.m13096, args, env);
            return Evaluate(pat0_env1_results, globals);
        }
        
        public Flowable  Evaluate(Environment env, Globals globals)
        {
            // <result_set:0:12:CP1>
            // if1.Begin
            {
                // Only the head of the m13096 binding is matched. cframe2 starts as the empty
                // PairFrame, so each case builds its bindings from nothing rather than on top of
                // an earlier attempt.
                Sexp expr0 = env.lookupVariable(xxxx.m13096).getHead();
                Flowable fres1 = null;
                Frame cframe2 = PairFrame.nil;
                // <case:1:12:CP1>
                // CASE [1] 12 CP1
                if ((fres1 = MatchPattern1(expr0, cframe2, env, globals)) != KStream.theEmptyStream)
                {
                    // <action:1:19:CP1> 
                    {
                        // A successful match yields a result whose head is the binding frame.
                        // Adjoining it puts m13158 and m13108 in scope before m13272 is read.
                        // Cases run in order, so the first shape that fits wins.
                        env = env.adjoin((Frame)fres1.getHead());
                        return env.lookupVariable(xxxx.m13272);
                    }
                }
                // <case:2:12:CP1>
                // CASE [2] 12 CP1
                if ((fres1 = MatchPattern2(expr0, cframe2, env, globals)) != KStream.theEmptyStream)
                {
                    // <action:2:19:CP1> 
                    {
                        // Same action as case 1. The frame here also carries m13308, which holds
                        // the second argument of the outer z113311 shape.
                        env = env.adjoin((Frame)fres1.getHead());
                        return env.lookupVariable(xxxx.m13272);
                    }
                }
                // <case:3:12:CP1>
                // CASE [3] 12 CP1
                if ((fres1 = MatchAny(expr0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    // <action:3:19:CP1> 
                    {
                        // MatchAny returns the frame it was handed instead of the empty stream. So
                        // a head that cases 1 and 2 reject lands here and yields the empty
                        // compound.
                        env = env.adjoin((Frame)fres1.getHead());
                        return Compound.nil;
                    }
                }
                // Reached only if every case above returns the empty-stream sentinel.
                return Globals.FALSE;
            }
        }
        
        public Flowable  MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// This is the outer shape of case 2: the head must pass the functor check against
        /// xxxx.z113311. A null from the check means no match, and the empty stream is returned.
        /// </summary>
        public Flowable  MatchPattern2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // <case:1:1:ST4>
            // CASE [1] 1 ST4
            // seq.Begin
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113311)) != null)
            {
                return MatchPattern2Args(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  MatchPattern2Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // <result_set:0:7:CP13>
            // if1.Begin
            if (exp != Compound.nil)
            {
                // The first argument must fit the inner shape. flatmap passes each resulting frame
                // to call with label 0. The remaining arguments, env and globals are saved in the
                // state array in that order so BindPattern2Rest can finish the match. Example:
                // with outer arguments (inner x), inner's two arguments bind m13158 and m13108,
                // then x binds m13308.
                return MatchPattern2Head(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  BindPattern2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // <result_set:0:5:CP12>
            // if1.Begin
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Succeeds only when exactly one argument remains after the first, and binds it on
                // top of the frame from the head match. Zero, two or more leftover arguments give
                // the empty stream, and case 2 fails.
                cframe = cframe.addBinding(new Binding(xxxx.m13308, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The inner shape uses the same functor, xxxx.z113161, and the same binding names as
        /// MatchPattern1. So case 2 nests the case-1 shape as its first argument.
        /// </summary>
        public Flowable  MatchPattern2Head(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // <case:1:1:ST5>
            // CASE [1] 1 ST5
            // seq.Begin
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
            {
                return BindPattern2HeadArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  BindPattern2HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // <result_set:0:5:CP23>
            // if1.Begin
            if (exp.Length() == 2)
            {
                // Exactly two arguments are required. For arguments (a b), m13158 gets a and
                // m13108 gets b. A list of one or three arguments returns the empty stream
                // instead.
                cframe = cframe.addBinding(new Binding(xxxx.m13158, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m13108, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Case 1 matches a head that itself has functor xxxx.z113161 with two arguments. It is
        /// tried before case 2, so a head of this shape never reaches the z113311 check.
        /// </summary>
        public Flowable  MatchPattern1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // <case:1:1:ST6>
            // CASE [1] 1 ST6
            // seq.Begin
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
            {
                return BindPattern1Args(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same binding rule as BindPattern2HeadArgs, so cases 1 and 2 expose the inner values
        /// under identical names.
        /// </summary>
        public Flowable  BindPattern1Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // <result_set:0:5:CP22>
            // if1.Begin
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m13158, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m13108, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <exception cref="ScmEvalError"/>
        public override Flowable  call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // Dispatcher for the continuations created in MatchPattern2Args. Label 0 is the only
            // label handled, and any other label returns null. arg is the frame produced by the
            // head match, and state carries the leftover outer arguments, the environment and
            // globals.
            switch(label)
            {
                
                // do_fparm
                case 0: 
                // The inner switch has only a default branch, so label 0 always goes to
                // BindPattern2Rest.
                switch(0) 
                {
                    
                    default: 
                    result = BindPattern2Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                }
                break;
                
            }
            return result;
        }
    }
    /// <summary>
    /// A closure with the same cases, functor checks, binding names and xxxx.m13272 result as
    /// com_ms_com_ComException_m_helpFile; only the local variable names and step tags differ.
    /// </summary>
    public class com_ms_com_ComException_m_source : ClosureAtom
    {
        
        public com_ms_com_ComException_m_source(Environment env) : base(env)
        {
        }
        
        /// <exception cref="ScmEvalError"/>
        public override Flowable  apply(Compound args, Flowable exp, Globals globals)
        {
            Environment pat0_env5_results = null;
            // As in the first class, the argument list is bound under xxxx.m13096 before Evaluate
            // reads its head.
            pat0_env5_results = MUtils.mmpat(xxxx.m13096, args, env);
            return Evaluate(pat0_env5_results, globals);
        }
        
        public Flowable  Evaluate(Environment env, Globals globals)
        {
            // <result_set:0:12:CP1>
            // if5.Begin
            {
                Sexp expr4 = env.lookupVariable(xxxx.m13096).getHead();
                Flowable fres5 = null;
                Frame cframe6 = PairFrame.nil;
                // <case:1:12:CP1>
                // CASE [1] 12 CP1
                if ((fres5 = MatchPattern1(expr4, cframe6, env, globals)) != KStream.theEmptyStream)
                {
                    // <action:1:19:CP1> 
                    {
                        env = env.adjoin((Frame)fres5.getHead());
                        // Case 1 succeeded: the two inner arguments are now bound, and the stored
                        // m13272 value is returned as is.
                        return env.lookupVariable(xxxx.m13272);
                    }
                }
                // <case:2:12:CP1>
                // CASE [2] 12 CP1
                if ((fres5 = MatchPattern2(expr4, cframe6, env, globals)) != KStream.theEmptyStream)
                {
                    // <action:2:19:CP1> 
                    {
                        env = env.adjoin((Frame)fres5.getHead());
                        return env.lookupVariable(xxxx.m13272);
                    }
                }
                // <case:3:12:CP1>
                // CASE [3] 12 CP1
                if ((fres5 = MatchAny(expr4, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    // <action:3:19:CP1> 
                    {
                        env = env.adjoin((Frame)fres5.getHead());
                        // Catch-all for heads that neither shape accepts; the result is the empty
                        // compound, not Globals.FALSE.
                        return Compound.nil;
                    }
                }
                return Globals.FALSE;
            }
        }
        
        public Flowable  MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable  MatchPattern2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // <case:1:1:ST7>
            // CASE [1] 1 ST7
            // seq.Begin
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113311)) != null)
            {
                return MatchPattern2Args(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  MatchPattern2Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // <result_set:0:7:CP13>
            // if1.Begin
            if (exp != Compound.nil)
            {
                // The continuation keeps the remaining outer arguments in state[0].
                // BindPattern2Rest therefore sees the list after the first argument, and it must
                // hold exactly one item.
                return MatchPattern2Head(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  BindPattern2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // <result_set:0:5:CP12>
            // if1.Begin
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // m13308 is added after the inner bindings, so the final frame holds three names
                // when case 2 succeeds.
                cframe = cframe.addBinding(new Binding(xxxx.m13308, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  MatchPattern2Head(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // <case:1:1:ST8>
            // CASE [1] 1 ST8
            // seq.Begin
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
            {
                return BindPattern2HeadArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  BindPattern2HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // <result_set:0:5:CP23>
            // if1.Begin
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m13158, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m13108, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  MatchPattern1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // <case:1:1:ST9>
            // CASE [1] 1 ST9
            // seq.Begin
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
            {
                return BindPattern1Args(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable  BindPattern1Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // <result_set:0:5:CP22>
            // if1.Begin
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m13158, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m13108, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <exception cref="ScmEvalError"/>
        public override Flowable  call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch(label)
            {
                
                // do_fparm
                case 0: 
                // A single default branch, as in the first class; label 0 always completes case 2.
                switch(0) 
                {
                    
                    default: 
                    result = BindPattern2Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                }
                break;
                
            }
            return result;
        }
    }
    
    /// <summary>
    /// A closure that never inspects its argument's structure. It calls the function bound to
    /// xxxx.m13100 and returns whatever that call produces.
    /// </summary>
    public class com_ms_com_ComFailException : ClosureAtom
    {
        
        public com_ms_com_ComFailException(Environment env) : base(env)
        {
        }
        
        /// <exception cref="ScmEvalError"/>
        public override Flowable  apply(Compound args, Flowable exp, Globals globals)
        {
            Environment pat0_env10_results = null;
            pat0_env10_results = MUtils.mmpat(xxxx.m13096, args, env);
            return Evaluate(pat0_env10_results, globals);
        }
        
        public Flowable  Evaluate(Environment env, Globals globals)
        {
            // <result_set:0:22:CP1>
            // if10.Begin
            {
                // The head is still read from the m13096 binding, but neither case looks at it.
                // Both cases receive PairFrame.nil directly.
                Sexp expr9 = env.lookupVariable(xxxx.m13096).getHead();
                Flowable fres10 = null;
                Frame cframe11 = PairFrame.nil;
                // <case:2:12:CP1>
                // CASE [2] 12 CP1
                if ((fres10 = MatchAnyFirst(expr9, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    // <action:2:19:CP1> 
                    {
                        env = env.adjoin((Frame)fres10.getHead());
                        // The frame from MatchAnyFirst is the empty PairFrame, so adjoining it
                        // adds no new names. xxxx.m13100 must resolve to something that can be
                        // applied in this environment. It is called with the value built by
                        // crossing xxxxx.m13694 with Compound.consFunc and Compound.nil, a null
                        // expression and the caller's globals.
                        return env.lookupVariable(xxxx.m13100).apply(xxxxx.m13694.cross(Compound.consFunc, Compound.nil), null, globals);
                    }
                }
                // <case:3:12:CP1>
                // CASE [3] 12 CP1
                if ((fres10 = MatchAny(expr9, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    // <action:3:19:CP1> 
                    {
                        // Reached only if MatchAnyFirst returns the empty-stream sentinel. It
                        // returns its input unchanged, and that input is PairFrame.nil.
                        env = env.adjoin((Frame)fres10.getHead());
                        return Compound.nil;
                    }
                }
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Returns the incoming frame unchanged, so the match result is exactly what the caller
        /// passed in.
        /// </summary>
        public Flowable  MatchAnyFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable  MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
