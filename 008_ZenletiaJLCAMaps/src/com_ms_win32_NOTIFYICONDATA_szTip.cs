/*
 * Handles one call shape for a closure. apply binds the incoming arguments to the pattern variable
 * xxxx.z118155, and Evaluate checks whether the head of that value has the functor xxxx.m18176 and
 * exactly two operands. On a match, the operands go into a new frame as xxxx.m18172 and
 * xxxx.z118173, and that frame is adjoined to the environment. ApplySetter then calls closures
 * looked up from that environment. Any other shape goes to MatchOtherwise and yields Compound.nil.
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
    public class com_ms_win32_NOTIFYICONDATA_szTip : ClosureAtom
    {
        public com_ms_win32_NOTIFYICONDATA_szTip(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            // MUtils.mmpat builds on the closure's captured env, so Evaluate can see both the
            // captured variables and the new argument binding.
            bound = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(bound, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            // A matcher signals failure by returning KStream.theEmptyStream, so each branch
            // compares against it. The setter shape is tried first.
            if ((result = MatchSetter(argument, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the matched frame brings xxxx.m18172 into scope for ApplySetter.
                env = env.adjoin((Frame) result.getHead());
                return ApplySetter(env, globals);
            }
            else if ((result = MatchOtherwise(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return Compound.nil;
            }
            // Reached only when both matchers return the empty stream.
            return Globals.FALSE;
        }
        public Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any expression by handing back the frame it was given, which Evaluate passes
            // as PairFrame.nil.
            return cframe;
        }
        public Flowable ApplySetter(Environment env, Globals globals)
        {
            // The m18160 call runs first and only for its effects: forceAllSolutions drives it to
            // completion, and its result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The return value is m18162 applied to a two-item list: the result of m18178 on the
            // first matched operand (m18172), then the constant xxxxx.m21258.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21258).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchSetter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the functor is not xxxx.m18176. Otherwise the cdr of the
            // returned expression holds the operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
            {
                return BindSetterArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindSetterArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For operands (a b), a binds to m18172 and b to z118173. One or three operands return
            // the empty stream instead.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
                // Moving exp to its cdr lets car read the second operand.
                exp = (Compound) exp.cdr;
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }



} //end of namespace Zenletia.JLCA.Maps
