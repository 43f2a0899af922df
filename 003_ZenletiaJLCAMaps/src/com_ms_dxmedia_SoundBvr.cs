/*
 * Implements a callable closure atom for the Kablok runtime. It matches its arguments against a
 * pattern, inspects a list bound in the resulting environment, and calls a looked-up function with
 * one of two argument lists depending on whether that list matched. apply binds the arguments with
 * MUtils.mmpat, LetBodyFlow1 reads the xxxx.z166705 binding, and LetBodyFlow5 reads xxxx.z166719
 * and runs a small list matcher. The matcher accepts a list whose first element is xxxx.z166721 or
 * xxxx.m66722, either bare or wrapped in a typed expression, and binds the remaining elements as a
 * segment under xxxx.m66728. Stream continuations are objects that call back into call with a
 * label and a state array, so those labels and array layouts must stay in step with the code that
 * creates them.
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
    /// Closure whose body is split across the methods below; each step receives the current
    /// environment and Globals explicitly instead of keeping them in fields.
    /// </summary>
    public class com_ms_dxmedia_SoundBvr : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The captured environment is handed to the base ClosureAtom, and apply later reads it
        /// through the inherited env when matching arguments.
        /// </summary>
        public com_ms_dxmedia_SoundBvr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        /// <summary>
        /// Entry point when the closure is invoked; the exp parameter is not used here, only the
        /// argument list and globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
            // Matches the argument compound against the pattern xxxx.z166705 in the captured
            // environment, yielding the environment that the rest of the body evaluates in.
            newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
            // Control passes straight to the first let body; apply itself produces no other
            // result.
            return LetBodyFlow1(newEnv, globals);
        }
        /// <summary>
        /// First let step: fetches the value bound for xxxx.z166705 and decides whether to continue
        /// to LetBodyFlow5, return Compound.nil, or return Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LetBodyFlow1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // lookupVariable returns a stream-like value, and getHead takes its first element as
            // the expression to test.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nl1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nl1IStruct = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nl1CFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any2_1_1 returns the frame it is given unchanged, so this test compares
            // PairFrame.nil itself with the empty stream instead of examining nl1.
            if (((nl1IStruct = Any2_1_1(nl1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // The head of the returned flowable is cast to a Frame and layered onto the
                // environment before the next step reads variables from it.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nl1IStruct.getHead()));
                return LetBodyFlow5(env, globals);
            }
            else
            {
                // Fallback path: LetBodyCFrameFlow4_1 also returns the given frame unchanged, so
                // the result follows the same comparison as the first test.
                if (((nl1IStruct = LetBodyCFrameFlow4_1(nl1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nl1IStruct.getHead()));
                    // On this path the adjoined environment is not used further; the body's value
                    // is the empty list.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    // Reached only when both frame producers return the empty stream; this yields
                    // the runtime's false value.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Frame producer for the fallback branch of LetBodyFlow1; it accepts any expression and
        /// returns the incoming frame as a one-frame result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LetBodyCFrameFlow4_1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Second let step: tests the value bound for xxxx.z166719 with the list matcher and calls
        /// the function bound for xxxx.z166731. The final argument is xxxxx.m70974 when the match
        /// succeeds and xxxxx.m70976 on the fallback path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LetBodyFlow5(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Like nl1 above, only the first element of the looked-up stream is examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iseg = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iSegIStruct = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iSegCFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MonadPlus1_1 yields a stream of frames, one per successful match, and only the first
            // frame (its head) is used.
            if (((iSegIStruct = MonadPlus1_1(iseg, iSegCFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(iSegIStruct.getHead()));
                // Layers the matched frame so xxxx.m66728 is visible, then calls the xxxx.z166731
                // function. Its argument is built with cross and Compound.consFunc from two parts:
                // the result of applying the xxxx.m66732 function to xxxxx.z166733 crossed onto
                // Compound.nil, and xxxxx.m70974 crossed onto Compound.nil.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70974).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Fallback when the list does not match: LetBodyCFrameFlow4_2 returns the nil
                // frame unchanged, so no segment binding is added here.
                if (((iSegIStruct = LetBodyCFrameFlow4_2(iseg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(iSegIStruct.getHead()));
                    // Same call shape as the success branch, differing only in its final element,
                    // xxxxx.m70976.
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70976).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else
                {
                    // Returned only if the fallback frame producer also yields the empty stream.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Fallback frame producer for LetBodyFlow5; it ignores expr and returns the frame it was
        /// given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LetBodyCFrameFlow4_2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Start of the list matcher: anything that wfeCheckExpression does not turn into a
        /// non-null value fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MonadPlus1_1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp compRepWfe1;
            // A non-null result is later cast to Compound, so this check must return a list form
            // or null.
            compRepWfe1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if (compRepWfe1 != null)
            {
                // Hands the checked list to the element matcher starting from the caller's frame.
                return MonadPlus1_6((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(compRepWfe1), cframe, env, globals);
            }
            // Empty stream means no match, which LetBodyFlow5 treats as failure.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first element of a non-empty list, then for each frame that succeeds binds
        /// the rest of the list as a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MonadPlus1_6(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // flatmap feeds every frame produced for exp.car into call label 1, whose state
                // array must stay ordered as cdr, env, globals to match the casts there.
                return MonadPlus1_4_1(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                // An empty list cannot match, because the pattern needs at least a first element.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation body for label 1: exp is the tail of the list left after the first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MonadPlus1_7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MonadPlus1_7_2_1(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds xxxx.m66728 to a SegmentAtom spanning exp up to Compound.nil, which covers every
        /// remaining element; iseg is passed but not used. For the input (z166721 a b), the segment
        /// covers (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MonadPlus1_7_2_1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // addBinding returns the updated frame, so the result must be reassigned before it is
            // returned as the single match.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Tries both accepted head values and merges the outcomes: the xxxx.z166721 test runs now,
        /// and the xxxx.m66722 test is wrapped as a GenericPromise dispatched through call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MonadPlus1_4_1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeCapture = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
            // Yields either the incoming frame or the empty stream, so at most one result comes
            // from this branch.
            flow = MonadPlus1_5_1_1(exp, cframe, env, globals);
            // interleave combines this branch's results with the promised branch, so a head that
            // satisfies either test produces a frame. The state array order of exp, frame, env and
            // globals must match the casts in call case 0.
            return flow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, cframeCapture, env, globals }));
        }
        /// <summary>
        /// Second head test: succeeds with the unchanged frame when exp equals xxxx.m66722, or when
        /// it is a typed expression whose underlying expression equals it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MonadPlus1_5_1_2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((!(exp.equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)))))
            {
                // typedExpressionp is checked first so getExpression is only called on typed
                // expressions.
                if (((!(exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        /// <summary>
        /// First head test, the same shape as MonadPlus1_5_1_2 but comparing against xxxx.z166721
        /// with equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MonadPlus1_5_1_1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((!(exp.equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)))))
            {
                if (((!(exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        /// <summary>
        /// Frame producer for the first branch of LetBodyFlow1; it returns the supplied frame
        /// without looking at expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Any2_1_1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Dispatcher for the GenericPromise and GenericInternalFunction objects created above:
        /// label selects the continuation, state carries the captured values, and arg is the value
        /// passed in by the stream. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionFlowable = null;
            switch (label)
            {
            case 0: 
                // Label 0 comes from the promise in MonadPlus1_4_1, and arg is not used.
                functionFlowable = MonadPlus1_5_1_2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); 
                break;
            case 1: 
                // Label 1 comes from the flatmap in MonadPlus1_6; arg is the frame produced for
                // the list head and becomes the frame that receives the segment binding.
                functionFlowable = MonadPlus1_7((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); 
                break;
            }
            return functionFlowable;
        }
    }
}
