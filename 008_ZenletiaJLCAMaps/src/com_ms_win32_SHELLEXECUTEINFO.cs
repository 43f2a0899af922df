/*
 * Evaluates a closure call by binding its arguments to a pattern and then matching the first bound
 * expression to choose a branch. apply binds the arguments and passes the new environment to
 * m4894. m4894 tries z14895 and then m4898, taking the first result that is not the empty stream.
 * The first branch runs m4896, the second returns an empty compound, and if neither matches the
 * call yields Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_SHELLEXECUTEINFO : ClosureAtom
    {
        
        public com_ms_win32_SHELLEXECUTEINFO(Environment env) : base(env) {}
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // MUtils.mmpat matches args against the m8 pattern over the closure's captured
            // environment; every later lookup of m8 reads this binding.
            Environment newEnv=null;
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
            return m4894(newEnv,globals);
        }
        public Flowable m4894(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable frameStream;
            Frame frame = PairFrame.nil;
            // z14895 is tried first, so m4898 decides the outcome only when z14895 gives the empty
            // stream.
            if ((frameStream = z14895(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frameStream.getHead());
                return m4896(env,globals);
            }
            else if ((frameStream = m4898(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frameStream.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher: it returns the frame it is given and adds no bindings.
        /// </summary>
        public Flowable m4898(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m4896(Environment env, Globals globals)
        {
            // Applies z113 to a one-element list holding m4644's value and forces all its
            // solutions; the returned value is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc,Compound.nil), null,globals).forceAllSolutions();
            // The result is m16 applied to a two-item list: z117's result on (m18 applied to nil),
            // followed by the constant z14897.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil), null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14897.cross(Compound.consFunc,Compound.nil)),null,globals);
                    }
        /// <summary>
        /// Primary matcher: it returns the incoming frame unchanged and does not inspect expr.
        /// </summary>
        public Flowable z14895(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
