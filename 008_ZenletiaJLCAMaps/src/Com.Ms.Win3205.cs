/*
 * Defines a closure that matches its argument list against the pattern MapSymbols.xxxx.z118155 and
 * then picks a clause for the matched expression. apply creates the match environment and hands it
 * to z122945. That method first tries z122947, which runs the m18176 functor check and then, in
 * m22946, requires exactly two arguments and binds them to m18172 and z118173. On a match, m22948
 * performs two side calls and returns the built value. Otherwise m22950 answers with the frame it
 * receives, and Globals.FALSE is returned only when both clauses produce the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_oleacc_EVENT_SYSTEM_SOUND : ClosureAtom
    {
        public com_ms_win32_oleacc_EVENT_SYSTEM_SOUND(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp,
                                       Globals globals)
        {
            Environment matchEnv = null;
            // The pattern match uses the closure's own env field. The environment it returns is
            // passed on and used for all lookups after this point.
            matchEnv = MUtils.mmpat(MapSymbols.xxxx.z118155, args, env);
            return z122945(matchEnv, globals);
        }

        public Flowable z122945(Environment env, Globals globals)
        {
            // Clause selection looks only at the head of what z118155 is bound to.
            Sexp expr =
                env.lookupVariable(MapSymbols.xxxx.z118155).
                getHead();
            Flowable g_72 = null;
            Frame clistframe = PairFrame.nil;
            if ((g_72 = z122947(expr, clistframe, env, globals)) !=
                KStream.theEmptyStream)
            {
                // The frame from z122947 is adjoined so that m22948 can read the m18172 binding.
                env = env.adjoin((Frame) g_72.getHead());
                return m22948(env, globals);
            }
            if ((g_72 = m22950(expr, PairFrame.nil, env, globals)) !=
                KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) g_72.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable m22950(Sexp expr, Frame cframe, Environment env,
                               Globals globals)
        {
            // This clause always returns its frame argument unchanged, which is PairFrame.nil
            // here.
            return cframe;
        }

        public Flowable m22948(Environment env, Globals globals)
        {
            // These two results are forced with forceAllSolutions and then dropped, so both calls
            // finish, in order, before the return expression is evaluated.
            env.lookupVariable(MapSymbols.xxxx.m18160).
                apply(env.lookupVariable(MapSymbols.xxxx.m22328).
                      cross(Compound.consFunc, Compound.nil), null,
                      globals).forceAllSolutions();
            env.lookupVariable(MapSymbols.xxxx.m21538).
                apply(env.lookupVariable(MapSymbols.xxxx.m18172).
                      cross(Compound.consFunc, Compound.nil),
                      null, globals).forceAllSolutions();
            // The return calls m18162 on a list built by cross. That list holds z118163 applied to
            // the result of m18164 called with Compound.nil, followed by the constant
            // MapSymbols.xxxxx.z122949.
            return env.lookupVariable(MapSymbols.xxxx.m18162).
                apply(env.lookupVariable(MapSymbols.xxxx.z118163).
                      apply(env.lookupVariable(MapSymbols.xxxx.
                                               m18164).
                            apply(Compound.nil, null,
                                  globals).cross(Compound.
                                                 consFunc, Compound.
                                                 nil),
                            null,
                            globals).cross(Compound.consFunc,
                                           MapSymbols.xxxxx.z122949.
                                           cross(Compound.consFunc,
                                                 Compound.nil)), null,
                      globals);
        }

        public Flowable z122947(Sexp exp, Frame cframe, Environment env,
                                Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means the m18176 check failed.
            // Otherwise the value is treated as a Compound, and its cdr is the argument list.
            if (
                (exp =
                 WfeHelper.wfeFunctorCheckExpression(exp,
                                                     MapSymbols.
                                                     xxxx.m18176)) != null)
            {
                return m22946(((Compound) exp).cdr, cframe, env,
                              globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable m22946(Compound exp, Frame cframe, Environment env,
                               Globals globals)
        {
            // Example: arguments (x y) give Length 2 and bind m18172 to x and z118173 to y. Any
            // other count returns the empty stream, so z122945 tries m22950 instead.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m18172, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z118173, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
