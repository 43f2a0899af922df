/*
 * Maps a one-argument m18188 form to a value built from closures held in the environment. apply
 * binds the incoming arguments under z118155. Evaluate reads back the head of that binding and
 * tries MatchConstructor, which records the single argument in a frame. On a match the frame is
 * adjoined to the environment and TranslateConstructor builds the result. Otherwise MatchAny
 * yields Compound.nil, and Globals.FALSE is returned only if that fallback also gives the empty
 * stream.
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
    public class com_ms_win32_MOUSEHOOKSTRUCT_MOUSEHOOKSTRUCT : ClosureAtom
    {
        public com_ms_win32_MOUSEHOOKSTRUCT_MOUSEHOOKSTRUCT(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(bound, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable r = null;
            Frame frame = PairFrame.nil;
            // A match step signals failure only by returning KStream.theEmptyStream, compared by
            // reference. Any other result has getHead cast to Frame, so match steps must return a
            // frame whose head is a Frame.
            if ((r = MatchConstructor(expr, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)r.getHead());
                return TranslateConstructor(env, globals);
            }
            else if ((r = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)r.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable TranslateConstructor(Environment env, Globals globals)
        {
            // Calls m18160 on a one-item list holding the value of m18804 and forces all its
            // solutions. The result is discarded, so the call exists only for its effects and must
            // run before the return builds the output.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18804).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Built inside out: m18164 with no arguments feeds z118163, and that result is paired
            // with the constant z118805 for m18162. Unlike the others, z118805 is taken from xxxxx
            // directly rather than looked up. That result plus the no-argument result of m18192
            // goes to z118191, and the whole goes alone to m18190. Each .cross(Compound.consFunc,
            // tail) puts a value ahead of tail.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118805.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        public Flowable MatchConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) return BindConstructorArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable BindConstructorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument. For (m18188 x) the list (x) is non-nil with a nil
            // tail, so z118173 binds to x. Both (m18188) and (m18188 a b) yield the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
