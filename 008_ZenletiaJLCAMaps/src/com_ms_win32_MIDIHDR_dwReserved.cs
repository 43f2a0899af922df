/*
 * Turns one call expression into another through closures stored in the environment. apply binds
 * the arguments to m12756, and evaluate takes the head of that value. The head is checked by
 * matchAccess against functor z112777 and by bindAccessArgs for exactly two arguments. The
 * resulting frame is adjoined to the environment, and translateAccess then reads the first
 * argument through z112773. If the access pattern fails, evaluate falls back to the matchOtherwise
 * result or Globals.FALSE.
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
    public class com_ms_win32_MIDIHDR_dwReserved : ClosureAtom
    {
        //constructor
        public com_ms_win32_MIDIHDR_dwReserved(Environment env) : base(env)
        {
        }

        /// <summary>
        /// The args are matched against m12756 through MUtils.mmpat, and evaluate runs in the
        /// environment this produces.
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
            
            // evaluate inspects only the head of what m12756 holds.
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
            // Reached only when both match attempts returned the empty stream.
            return Globals.FALSE;
        }
        
        public Flowable matchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable translateAccess(Environment env, Globals globals)
        {
            // The closure in z112761 is applied to z117207's value, and all its solutions are
            // forced for their effect; the value is thrown away.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117207).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result comes from z112763, applied to z112779's output on the first matched
            // argument, crossed with the constant m17256.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17256.cross(Compound.consFunc,Compound.nil)), null, globals);
        }
        public Flowable matchAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return bindAccessArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable bindAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (a b), a is bound to z112773 and b to m12774; a list of one or three elements
            // returns the empty stream.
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
