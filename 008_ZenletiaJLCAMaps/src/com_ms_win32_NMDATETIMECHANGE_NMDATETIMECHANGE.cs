/*
 * Dispatches one expression through two ordered rules. apply binds the incoming arguments under
 * xxxx.z118155, and EvaluateRules takes the head of that binding and tries the constructor rule
 * first, then the default rule. The constructor rule matches through MatchConstructor and then
 * MatchConstructorArgs. Only after the resulting frame is adjoined to the environment does
 * ApplyConstructorRule run; it looks up every callable it uses in that environment.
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
    public class com_ms_win32_NMDATETIMECHANGE_NMDATETIMECHANGE : ClosureAtom
    {
        public com_ms_win32_NMDATETIMECHANGE_NMDATETIMECHANGE(Environment env)
            : base(env)
        {
            
        }
        
        /// <summary>
        /// Entry point called by the runtime. MUtils.mmpat binds the argument list to xxxx.z118155,
        /// producing the environment that EvaluateRules works on.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment __env = null;
            __env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, 
        args, env);
            return EvaluateRules(__env, globals);
        }
        
        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            // getHead takes the first element of what is bound to xxxx.z118155. That single
            // expression is what both rules match against.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable head_frame1 = null;
            Frame cframe1 = PairFrame.nil;
            // Rule order matters here. The constructor rule is tried first, and on a match the
            // head of the returned stream is the binding frame, which is adjoined to env so that
            // ApplyConstructorRule sees its bindings.
            if (((head_frame1 = MatchConstructor(expr, cframe1, env, 
        globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)head_frame1.getHead());
                return ApplyConstructorRule(env, globals);
            }
            else if (((head_frame1 = MatchDefault(expr, PairFrame.nil, env, 
        globals)) != KStream.theEmptyStream))
            {
                // In the fallback, MatchDefault hands back the empty frame it was given, so the
                // result is Compound.nil. Globals.FALSE is reached only when that frame compares
                // equal to the empty stream.
                env = env.adjoin((Frame)head_frame1.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts any expression without adding bindings, returning cframe unchanged.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// First makes three calls to the function bound to xxxx.m18160, each with a one-element
        /// argument list. forceAllSolutions makes each call finish, in this order, before the
        /// result is built, and their return values are discarded.
        /// </summary>
        public Flowable ApplyConstructorRule(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119393)
        .cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)
        .cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394)
        .cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Evaluates from the inside out: r1 = m18164() with no arguments, r2 = z118163(r1), r3
            // = m18162(r2, constant xxxxx.z119395), r4 = z118191(r3, m18192()), and the result is
            // m18190(r4). Each cross(Compound.consFunc, ...) chain forms one argument list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164)
        .apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119395).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals)
        .cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Succeeds only when WfeHelper.wfeFunctorCheckExpression accepts exp for xxxx.m18188. Its
        /// result is cast to Compound, and the cdr (the argument list) goes to
        /// MatchConstructorArgs; otherwise the empty stream signals no match.
        /// </summary>
        public Flowable MatchConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
                return MatchConstructorArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchConstructorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument. A list holding a single x binds x to xxxx.z118173 in
            // the returned frame, while an empty list or one with two or more items yields the
            // empty stream.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
