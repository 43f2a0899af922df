/*
 * Handles a closure call shaped like the cbSize one, differing only in the constant paired into
 * the result. apply binds the arguments to m8, and m4912 matches the bound expression with m4914,
 * which accepts functor m30 with two arguments, or falls back to z14917. A match produces the list
 * built by z14915, the fallback produces an empty compound, and a failed match produces
 * Globals.FALSE.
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
    public class com_ms_win32_SHELLEXECUTEINFO_dwHotKey : ClosureAtom
    {
        
        public com_ms_win32_SHELLEXECUTEINFO_dwHotKey(Environment env) : base(env) {}
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Binding args to the m8 pattern must happen first, because m4912 takes its expression
            // from that binding.
            Environment newEnv=null;
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
            return m4912(newEnv,globals);
        }
        public Flowable m4912(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable frameStream;
            Frame frame = PairFrame.nil;
            // Match order matters: z14917 is consulted only after m4914 returns the empty stream.
            if ((frameStream = m4914(expr,frame,env,globals))!=KStream.theEmptyStream)
            {
                // Adjoining the matched frame exposes m26 to z14915.
                env = env.adjoin((Frame)frameStream.getHead());
                return z14915(env,globals);
            }
            else if ((frameStream = z14917(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frameStream.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher: it passes the frame through untouched.
        /// </summary>
        public Flowable z14917(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z14915(Environment env, Globals globals)
        {
            // Evaluates z113 on a one-element list of m4644's value and forces every solution; the
            // outcome is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc,Compound.nil), null,globals).forceAllSolutions();
            // Builds the result as m16 applied to (m32 applied to m26's bound value, then the
            // constant m4916).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil), null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4916.cross(Compound.consFunc,Compound.nil)),null,globals);
                    }
        public Flowable m4914(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the functor is not m30, which makes the
            // match fail. Otherwise the argument list after the functor is handed to z14913.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null) return z14913(((Compound)exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z14913(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an argument list of length two matches: (m30 x y) binds x to m26 and y to z127,
            // and any other length returns the empty stream.
            if (exp.Length()==2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
