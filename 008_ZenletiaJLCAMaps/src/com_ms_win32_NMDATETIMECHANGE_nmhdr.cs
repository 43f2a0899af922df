/*
 * Dispatches one expression through two ordered rules, for a form that takes two arguments. apply
 * binds the arguments under xxxx.z118155, and EvaluateRules matches the head expression against
 * xxxx.m18176 through MatchField and MatchFieldArgs. On success it adjoins the frame and runs
 * ApplyFieldRule; any other expression falls to MatchDefault and yields Compound.nil.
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
    public class com_ms_win32_NMDATETIMECHANGE_nmhdr : ClosureAtom
    {
        public com_ms_win32_NMDATETIMECHANGE_nmhdr(Environment env)
            : base(env)
        {
            
        }
        
        /// <summary>
        /// mmpat binds the whole argument list to xxxx.z118155 in the environment that
        /// EvaluateRules receives.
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
            // Only the head of that binding is matched.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable head_frame1 = null;
            Frame cframe1 = PairFrame.nil;
            // The field rule is tried before the default. Its frame, the head of the returned
            // stream, must be adjoined before ApplyFieldRule runs, because that rule reads
            // xxxx.m18172 from env.
            if (((head_frame1 = MatchField(expr, cframe1, env, 
        globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)head_frame1.getHead());
                return ApplyFieldRule(env, globals);
            }
            else if (((head_frame1 = MatchDefault(expr, PairFrame.nil, env, 
        globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)head_frame1.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        /// <summary>
        /// Matches anything and adds no bindings, so the default branch returns Compound.nil.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable ApplyFieldRule(Environment env, Globals globals)
        {
            // The three xxxx.m18160 calls are forced to completion, in this order, before the
            // result is computed, and their results are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119393)
        .cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)
        .cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394)
        .cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Computes m18162(m18178(v), constant xxxxx.m4192), where v is the first argument
            // bound to xxxx.m18172 by MatchFieldArgs. For arguments a and b, the result is
            // m18162(m18178(a), m4192); the second argument is not used in this expression.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
        .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m4192).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Accepts exp only if WfeHelper.wfeFunctorCheckExpression passes it for xxxx.m18176, then
        /// matches the cdr argument list; otherwise it returns the empty stream.
        /// </summary>
        public Flowable MatchField(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return MatchFieldArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFieldArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. The first is bound to xxxx.m18172 and the second
            // to xxxx.z118173, with exp advanced after each; with one or three arguments the match
            // fails and EvaluateRules falls back to Compound.nil.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
