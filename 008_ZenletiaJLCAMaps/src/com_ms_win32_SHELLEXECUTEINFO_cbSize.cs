/*
 * Evaluates a closure call that accepts an expression with functor m30 and exactly two arguments,
 * then builds its result from the first argument. apply binds the call arguments to the m8
 * pattern. z14903 then matches the head of that binding with z14905 and falls back to z14907. A
 * match runs m4906, the fallback returns an empty compound, and anything else gives Globals.FALSE.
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
    public class com_ms_win32_SHELLEXECUTEINFO_cbSize : ClosureAtom
    {
        
        public com_ms_win32_SHELLEXECUTEINFO_cbSize(Environment env) : base(env) {}
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // newEnv extends the captured environment with the arguments matched against m8, and
            // z14903 reads the expression back from it.
            Environment newEnv=null;
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
            return z14903(newEnv,globals);
        }
        public Flowable z14903(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable frameStream;
            Frame frame = PairFrame.nil;
            // z14905 is tried before z14907, so the fallback is reached only when the functor
            // check or the arity check in z14905 fails.
            if ((frameStream = z14905(expr,frame,env,globals))!=KStream.theEmptyStream)
            {
                // The first frame from the match is added to env, which makes the m26 binding
                // visible to m4906.
                env = env.adjoin((Frame)frameStream.getHead());
                return m4906(env,globals);
            }
            else if ((frameStream = z14907(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frameStream.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher: it returns the given frame with no bindings added.
        /// </summary>
        public Flowable z14907(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m4906(Environment env, Globals globals)
        {
            // Runs z113 on a one-element list of m4644's value and forces every solution; only the
            // side effects matter here.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc,Compound.nil), null,globals).forceAllSolutions();
            // Returns m16 applied to (m32 applied to the value bound to m26, then m1960), so the
            // result depends on the first argument that m4904 captured.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil), null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1960.cross(Compound.consFunc,Compound.nil)),null,globals);
                    }
        public Flowable z14905(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp lacks the m30 functor. Otherwise the
            // cdr, which is the argument list, goes to m4904.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null) return m4904(((Compound)exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m4904(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Arity check: for example (m30 a b) binds a to m26 and b to z127, while one or three
            // arguments give the empty stream.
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
