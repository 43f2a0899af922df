/*
 * Builds a runtime closure that matches its arguments against the pattern MapSymbols.xxxx.z118155
 * and then tries two clauses on the matched expression. apply binds the match and passes it to
 * z122935. The first clause, z122937 with m22936, accepts only an expression that passes the
 * functor check for m18176 and has exactly two arguments, binding them to m18172 and z118173. When
 * that clause succeeds, m22938 makes two calls for effect and builds the result. Otherwise the
 * fallback clause m22940 returns the frame it was given, and Globals.FALSE comes back only when
 * both clauses yield the empty stream.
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
    public class com_ms_win32_oleacc_EVENT_SYSTEM_SCROLLINGSTART : ClosureAtom
    {
        public com_ms_win32_oleacc_EVENT_SYSTEM_SCROLLINGSTART(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp,
                                       Globals globals)
        {
            Environment matchEnv = null;
            // mmpat runs in the closure's captured env, the base field, and every later lookup
            // reads the returned matchEnv.
            matchEnv = MUtils.mmpat(MapSymbols.xxxx.z118155, args, env);
            return z122935(matchEnv, globals);
        }

        public Flowable z122935(Environment env, Globals globals)
        {
            // Only the head of the value bound to z118155 is checked against the clauses.
            Sexp expr =
                env.lookupVariable(MapSymbols.xxxx.z118155).
                getHead();
            Flowable g_55 = null;
            Frame clistframe = PairFrame.nil;
            if ((g_55 = z122937(expr, clistframe, env, globals)) !=
                KStream.theEmptyStream)
            {
                // Adjoining the successful clause's frame is what lets m22938 look up m18172.
                env = env.adjoin((Frame) g_55.getHead());
                return m22938(env, globals);
            }
            if ((g_55 = m22940(expr, PairFrame.nil, env, globals)) !=
                KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) g_55.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable m22940(Sexp expr, Frame cframe, Environment env,
                               Globals globals)
        {
            // No test is made here: the given frame, PairFrame.nil, is returned as is.
            return cframe;
        }

        public Flowable m22938(Environment env, Globals globals)
        {
            // Both call results are drained with forceAllSolutions and discarded, so these calls
            // run in this order before the return value is built.
            env.lookupVariable(MapSymbols.xxxx.m18160).
                apply(env.lookupVariable(MapSymbols.xxxx.m22328).
                      cross(Compound.consFunc, Compound.nil), null,
                      globals).forceAllSolutions();
            env.lookupVariable(MapSymbols.xxxx.m21538).
                apply(env.lookupVariable(MapSymbols.xxxx.m18172).
                      cross(Compound.consFunc, Compound.nil),
                      null, globals).forceAllSolutions();
            // The return is m18162 applied to a list built with cross: first z118163 applied to
            // the result of calling m18164 with Compound.nil, then the constant
            // MapSymbols.xxxxx.z122939.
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
                                           MapSymbols.xxxxx.z122939.
                                           cross(Compound.consFunc,
                                                 Compound.nil)), null,
                      globals);
        }

        public Flowable z122937(Sexp exp, Frame cframe, Environment env,
                                Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp fails the m18176 functor check; a
            // non-null result is cast to Compound, and its cdr holds the arguments.
            if (
                (exp =
                 WfeHelper.wfeFunctorCheckExpression(exp,
                                                     MapSymbols.
                                                     xxxx.m18176)) != null)
            {
                return m22936(((Compound) exp).cdr, cframe, env,
                              globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable m22936(Compound exp, Frame cframe, Environment env,
                               Globals globals)
        {
            // Example: with arguments (a b), Length is 2, so m18172 binds to a and z118173 to b.
            // With (a) or (a b c), the empty stream sends z122935 on to the fallback clause.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m18172, exp.car
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z118173, exp.car
                    ));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
