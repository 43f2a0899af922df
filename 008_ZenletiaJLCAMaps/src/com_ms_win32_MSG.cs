/*
 * Implements a callable closure that binds its arguments to the pattern z118155, tries a rule on
 * the head of the bound value, and returns the rule's result. If the first matcher succeeds, the
 * body runs m18160 on z118955 for its effects, then returns m18162 applied to z118163's result and
 * the constant m18956. Otherwise a fallback matcher yields Compound.nil, and Globals.FALSE is
 * returned only when both matchers give the empty stream.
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
    public class com_ms_win32_MSG : ClosureAtom
    {
        public com_ms_win32_MSG(Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // MUtils.mmpat binds the incoming args to z118155 on top of the captured environment,
            // so later lookups see both the call's arguments and the captured names.
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return m18952(env, globals);
        }
        
        public Flowable m18952(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable e1 = null;
            Frame cframe = PairFrame.nil;
            // Each matcher starts from an empty frame; on success, the head of its result stream
            // is the frame adjoined to the environment before the rule runs.
            if ((e1 = z118953(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)e1.getHead());
                return m18954(env, globals);
            }
            else
                if ((e1 = z118957(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)e1.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts any expression by returning the frame it receives, so the fallback rule adds no
        /// bindings.
        /// </summary>
        public Flowable z118957(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable m18954(Environment env, Globals globals)
        {
            // forceAllSolutions evaluates every result of this call so its effects happen before
            // the return value is built; the results themselves are dropped.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The innermost call applies m18164 to an empty argument list, and that result becomes
            // the argument to z118163.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18956).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Returns the incoming frame untouched, so the first rule binds no names from the
        /// expression.
        /// </summary>
        public Flowable z118953(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
