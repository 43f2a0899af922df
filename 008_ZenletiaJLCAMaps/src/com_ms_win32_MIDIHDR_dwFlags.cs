/*
 * Rewrites one call expression through closures held in the environment. apply matches the
 * incoming arguments against m12756, and evaluate takes the head of that binding. matchAccess
 * accepts only a compound with functor z112777 and exactly two arguments, which it binds in a
 * fresh frame. That frame is adjoined to the environment before translateAccess runs, so
 * translateAccess can read the first argument through z112773. If the access pattern fails, the
 * matchOtherwise branch or Globals.FALSE gives the result.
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
    public class com_ms_win32_MIDIHDR_dwFlags : ClosureAtom
    {
        //constructor
        public com_ms_win32_MIDIHDR_dwFlags(Environment env) : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat binds args to m12756 and returns the environment that evaluate works in.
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
            
            // Only the head of the m12756 binding is examined.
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
            // Reached only when matchAccess and matchOtherwise both returned the empty stream.
            return Globals.FALSE;
        }

        public Flowable matchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable translateAccess(Environment env, Globals globals)
        {
            // The closure in z112761 runs on z117207's value, and all its solutions are forced
            // before the return value is built; its result is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117207).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // z112779 is applied to the first matched argument, and that result is crossed with
            // the constant m2446 to form the argument list for z112763.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m2446.cross(Compound.consFunc,Compound.nil)), null, globals);
        }
        public Flowable matchAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return bindAccessArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable bindAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are needed: for (a b), z112773 gets a and m12774 gets b; (a)
            // or (a b c) yields the empty stream.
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
