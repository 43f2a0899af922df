/*
 * Maps a matched call expression to a new one by way of closures looked up in the environment.
 * apply binds its arguments to m12756, and evaluate reads the head of that binding. matchAccess
 * checks for functor z112777 and hands the arguments to bindAccessArgs, which requires two of them
 * and binds them in a new frame. evaluate adjoins that frame to the environment and then calls
 * translateAccess, which reads z112773 from it. If the access pattern does not match, the
 * matchOtherwise result or Globals.FALSE is returned.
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
    public class com_ms_win32_MIDIHDR_dwOffset : ClosureAtom
    {
        //constructor
        public com_ms_win32_MIDIHDR_dwOffset(Environment env) : base(env)
        {
        }

        /// <summary>
        /// The environment returned by MUtils.mmpat, with args bound to m12756, is the one evaluate
        /// searches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment denv;

            denv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return evaluate(denv, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp expr;
            Flowable cframe;
            Frame frame;
            
            // Any elements after the head of the m12756 binding are not examined.
            expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            frame = PairFrame.nil;
            if ((cframe = matchAccess(expr, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(cframe.getHead()));
                return translateAccess(env, globals);
            }
            if ((cframe = matchOtherwise(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(cframe.getHead()));
                return Compound.nil;
            }
            // Returned only if neither match produced a non-empty stream.
            return Globals.FALSE;
        }
        
        public Flowable matchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;


        public Flowable translateAccess(Environment env, Globals globals)
        {
            // The call to z112761 on z117207 is forced to produce every solution before the return
            // value is built, and its value is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117207).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The returned value comes from z112763, applied to a list whose head is z112779's
            // result on the first matched argument, crossed with the constant z115843.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115843.cross(Compound.consFunc,Compound.nil)), null, globals);
        }
        public Flowable matchAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return bindAccessArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable bindAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For exactly two arguments (a b), z112773 is bound to a and m12774 to b; any other
            // count returns the empty stream and leaves the frame unbound.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
