/*
 * Matches a functor expression whose argument list holds a target and exactly one further
 * argument, then builds a replacement from the bound values. apply binds the arguments to z118155,
 * and Evaluate tests the head of that binding. The head must pass the m18188 check, and its first
 * argument must pass the m18176 check and have two parts, bound to m18172 and z118173. The single
 * remaining argument is bound to z121549 through call with label 0. On success BuildReplacement
 * calls functions looked up in the adjoined environment; otherwise the MatchAny fallback decides
 * between Compound.nil and Globals.FALSE.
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
    public class com_ms_win32_Ole32_StgIsStorageFile : ClosureAtom
    {
        public com_ms_win32_Ole32_StgIsStorageFile(Environment env) 
        :
        base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)), args, env);
            return Evaluate(matchEnv, globals);
        }
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp m;
            // Only the head of the bound value is matched.
            m = env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155))).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if ( (res = MatchFunctor(m, cframe, env, globals)) != KStream.theEmptyStream )
            {
                // Only the first frame of the match stream is adjoined, so BuildReplacement sees
                // m18172 and z121549 from a single solution.
                env = env.adjoin((Frame)res.getHead());
                return BuildReplacement(env, globals);
            }
            else
            if ( (res = MatchAny(m, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
            {
                env = env.adjoin((Frame)res.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Every callee is fetched with lookupVariable and invoked through apply with null as the
        /// expression. Each argument list is assembled with cross and Compound.consFunc, ending in
        /// Compound.nil.
        /// </summary>
        public Flowable BuildReplacement(Environment env, Globals globals)
        {
            // The results of this call and the next are discarded after forceAllSolutions, so they
            // matter only for what forcing them does. Both run before the returned value is built.
            // m21524 is not bound by this class, so its value comes from the environment passed
            // in.
            env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524))).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m21538 receives the first part of the target, as bound by BindTarget.
            env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172))).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // z118191 gets two arguments. The first is m18162 applied to two values: the result of
            // z118163 on the result of m18164 called with Compound.nil, and the constant z122245.
            // The second is m18192 applied to the result of m18178 on the value bound to z121549.
            return env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164))).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122245))).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549))).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression((exp), ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)))) != null)
            {
                return MatchArgumentList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // For each frame MatchTarget yields, flatmap calls call with label 0, passing the
                // rest of the arguments, env and globals as state.
                return MatchTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument must follow the target: exp is non-empty with an empty cdr. A
            // target followed by two arguments leaves two elements here and gives the empty
            // stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549)), (Flowable)(exp.car)));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression((exp), ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null)
            {
                return BindTarget(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)), (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173)), (Flowable)(exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for flatmap, where arg is one frame from MatchTarget. Labels other than 0
        /// return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch(label)
            {
                case 0: res = BindArgument(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
                default:return res;
            }

            return res;
        }

    }
}
