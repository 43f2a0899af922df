/*
 * Rewrites a two-argument call form along the same path as the pszFile class. apply binds the
 * arguments to z118155 and rewrite matches the head of that binding. A call whose functor passes
 * the m18176 check with exactly two arguments has them bound to m18172 and z118173. rewriteCall
 * differs in what it runs first (z121445 rather than m21376) and in its trailing constant m21456.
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
    public class com_ms_win32_OFSTRUCT_cBytes : ClosureAtom
    {
        public com_ms_win32_OFSTRUCT_cBytes(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment environment = null;
            environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return rewrite(environment, globals);
        }
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable rewriteCall(Environment env, Globals globals)
        {
            // m18160 runs on a one-element list of the z121445 value, and all of its solutions are
            // forced before the result is built. The returned stream is not kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121445).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m18162 applied to a two-element list: m18178's result on the first bound
            // argument (m18172), then the constant xxxxx.m21456.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21456).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable rewrite(Environment env, Globals globals)
        {
            Sexp subexpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable solution;
            Frame cframe = PairFrame.nil;
            // matchCall is tried first. Its frame holds the two arguments and must be adjoined to
            // env before rewriteCall, which looks them up by name.
            if ((solution = matchCall(subexpr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution.getHead());
                return rewriteCall(env, globals);
            }
            else if ((solution = matchAny(subexpr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // When the call form does not match, matchAny returns the empty frame it was
                // given, so the result is Compound.nil. Only if that frame is the empty stream is
                // Globals.FALSE returned.
                env = env.adjoin((Frame)solution.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;

        }
        public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the functor check failed. Otherwise the
            // checked expression's cdr, its argument list, goes to bindArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return bindArguments((exp as Compound).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // With arguments (x y), x is bound to m18172 and y to z118173, each cast with as so
            // that a non-Flowable becomes null. Any other argument count yields the empty stream,
            // which sends rewrite on to matchAny.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car as Flowable));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car as Flowable));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
