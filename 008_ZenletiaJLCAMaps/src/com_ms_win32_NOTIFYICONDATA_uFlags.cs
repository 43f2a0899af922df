/*
 * Handles a single call pattern for a closure. apply binds the arguments to xxxx.z118155, and
 * Evaluate checks whether the head of that value uses the functor xxxx.m18176 with precisely two
 * operands. When it does, the operands are recorded as xxxx.m18172 and xxxx.z118173 in a frame
 * that is adjoined to the environment, and ApplySetter calls closures retrieved from it. Any other
 * input is routed to MatchOtherwise and returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_NOTIFYICONDATA_uFlags : ClosureAtom
    {
        public com_ms_win32_NOTIFYICONDATA_uFlags(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            // MUtils.mmpat extends the closure's own env, so captured names stay visible to
            // Evaluate alongside the argument binding.
            bound = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(bound, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound value is tested.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            // Matchers return KStream.theEmptyStream on failure, which is why each branch compares
            // with it. The setter pattern is tried before the fallback.
            if ((result = MatchSetter(argument, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Without adjoining this frame, ApplySetter could not find xxxx.m18172.
                env = env.adjoin((Frame) result.getHead());
                return ApplySetter(env, globals);
            }
            else if ((result = MatchOtherwise(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return Compound.nil;
            }
            // Only reached when both matchers return the empty stream.
            return Globals.FALSE;
        }
        public Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Returns the frame it receives, PairFrame.nil from Evaluate, so every expression
            // matches here.
            return cframe;
        }
        public Flowable ApplySetter(Environment env, Globals globals)
        {
            // The m18160 closure is applied to a list made from z121211 solely for effect.
            // forceAllSolutions exhausts it and the outcome is ignored.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The value returned is m18162 applied to a list of m18178's result on operand m18172,
            // followed by the constant xxxxx.m21278.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21278).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchSetter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor check returns null for a non-matching functor. Otherwise its cdr carries
            // the operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
            {
                return BindSetterArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindSetterArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // With operands (a b), a is bound to m18172 and b to z118173. Lists of other lengths
            // produce the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
                // Stepping to the cdr makes the second operand the new car.
                exp = (Compound) exp.cdr;
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }



} //end of namespace Zenletia.JLCA.Maps
