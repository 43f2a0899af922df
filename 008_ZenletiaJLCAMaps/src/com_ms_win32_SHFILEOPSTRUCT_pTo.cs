/*
 * Maps a two-argument call form onto a call of m16 with a fixed trailing constant. apply binds the
 * arguments to xxxx.m8, and matchPattern requires the xxxx.m30 functor. bindArguments then stores
 * the first argument in xxxx.m26 and the second in xxxx.z127. After a match the frame joins the
 * environment and evaluateBody computes the result; otherwise Compound.nil or Globals.FALSE is
 * returned.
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
    public class com_ms_win32_SHFILEOPSTRUCT_pTo : ClosureAtom
    {
        public com_ms_win32_SHFILEOPSTRUCT_pTo(Environment env)
          : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env2 = null;


            env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return evaluateRule(env2, globals);
        }

        public Flowable evaluateRule(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable match = null;
            Frame cframe = PairFrame.nil;
            // getHead takes the single frame that matchPattern can produce; a miss comes back as
            // KStream.theEmptyStream, which sends control to the matchAny fallback.
            if ((match = (matchPattern(exp, cframe, env, globals))) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return evaluateBody(env, globals);
            }
            else
                if ((match = (matchAny(exp, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // Reached when the pattern fails but matchAny's result is not the empty stream;
                // the body is skipped and Compound.nil is the answer.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable evaluateBody(Environment env, Globals globals)
        {
            // Forced only for effects: xxxx.z113 is applied to the one-element list (z14647), and
            // its whole stream is consumed and discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m32 gets the list containing the first argument's value from m26, and m16 is then
            // called with (m32 result, xxxxx.m5198). Only that constant is not looked up in the
            // environment.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m5198).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return bindArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments match: (a b) binds m26 = a and z127 = b, while any other
            // length yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
