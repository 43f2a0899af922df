/*
 * Dispatches one call shape for a closure. apply binds the argument list to xxxx.z118155, and
 * Evaluate tests the head of that value for the functor xxxx.m18176 followed by exactly two
 * operands. On a match, those operands are bound as xxxx.m18172 and xxxx.z118173 in a frame, the
 * frame is adjoined, and ApplySetter invokes closures found in the resulting environment. Other
 * shapes fall through to MatchOtherwise, which gives Compound.nil.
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
    public class com_ms_win32_NOTIFYICONDATA_uCallbackMessage : ClosureAtom
    {
        public com_ms_win32_NOTIFYICONDATA_uCallbackMessage(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            // The argument binding is layered over the closure's captured env, so Evaluate sees
            // both.
            bound = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(bound, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Matching looks only at the head of the bound value.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            // Failure is reported as KStream.theEmptyStream, so each branch tests for it. The
            // setter shape takes priority.
            if ((result = MatchSetter(argument, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame brings the matched operands into scope before ApplySetter
                // looks up xxxx.m18172.
                env = env.adjoin((Frame) result.getHead());
                return ApplySetter(env, globals);
            }
            else if ((result = MatchOtherwise(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return Compound.nil;
            }
            // Returned only if both matchers yield the empty stream.
            return Globals.FALSE;
        }
        public Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Matches anything by returning its input frame, which Evaluate passes as
            // PairFrame.nil.
            return cframe;
        }
        public Flowable ApplySetter(Environment env, Globals globals)
        {
            // The m18160 closure is called on a list built from z121211. forceAllSolutions runs it
            // to completion, its result is dropped, and it executes before the value below is
            // computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is m18162 called on two items: m18178 applied to the first operand
            // (m18172), then the constant xxxxx.m21268.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21268).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchSetter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null return from the functor check means no match. On success, the cdr of the
            // returned expression is the operand list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
            {
                return BindSetterArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindSetterArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Given (a b), a becomes m18172 and b becomes z118173. Any other length gives the
            // empty stream, so Evaluate moves on to MatchOtherwise.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
                // Advancing to the cdr exposes the second operand as car.
                exp = (Compound) exp.cdr;
                cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }



} //end of namespace Zenletia.JLCA.Maps
