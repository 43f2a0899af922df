/*
 * Implements a closure that matches incoming arguments against MapSymbols.xxxx.z118155 and then
 * runs one of two clauses on the result. apply performs the match and calls z122955 with the new
 * environment. The first clause, z122957 followed by m22956, succeeds only for an expression
 * passing the m18176 functor check with exactly two arguments, which it binds to m18172 and
 * z118173. On success, m22958 makes two calls for effect and then computes the answer. Failing
 * that, m22960 hands back its input frame, and Globals.FALSE results only if both clauses give the
 * empty stream.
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
    public class com_ms_win32_oleacc_EVENT_SYSTEM_SWITCHEND : ClosureAtom
    {
        public com_ms_win32_oleacc_EVENT_SYSTEM_SWITCHEND(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp,
                                       Globals globals)
        {
            Environment matchEnv = null;
            // Matching happens in the env captured at construction. matchEnv is the environment
            // every later lookup uses.
            matchEnv = MUtils.mmpat(MapSymbols.xxxx.z118155, args, env);
            return z122955(matchEnv, globals);
        }

        public Flowable z122955(Environment env, Globals globals)
        {
            // The clauses see only the head of the value bound to z118155.
            Sexp expr =
                env.lookupVariable(MapSymbols.xxxx.z118155).
                getHead();
            Flowable g_105 = null;
            Frame clistframe = PairFrame.nil;
            if ((g_105 = z122957(expr, clistframe, env, globals)) !=
                KStream.theEmptyStream)
            {
                // The clause frame is adjoined here because m22958 looks up m18172 from it.
                env = env.adjoin((Frame) g_105.getHead());
                return m22958(env, globals);
            }
            if ((g_105 = m22960(expr, PairFrame.nil, env, globals)) !=
                KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) g_105.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable m22960(Sexp expr, Frame cframe, Environment env,
                               Globals globals)
        {
            // The fallback does no matching and returns the frame it was passed, PairFrame.nil.
            return cframe;
        }

        public Flowable m22958(Environment env, Globals globals)
        {
            // Each result here is run through forceAllSolutions and discarded, so both calls
            // complete, in this order, ahead of the returned value.
            env.lookupVariable(MapSymbols.xxxx.m18160).
                apply(env.lookupVariable(MapSymbols.xxxx.m22328).
                      cross(Compound.consFunc, Compound.nil), null,
                      globals).forceAllSolutions();
            env.lookupVariable(MapSymbols.xxxx.m21538).
                apply(env.lookupVariable(MapSymbols.xxxx.m18172).
                      cross(Compound.consFunc, Compound.nil),
                      null, globals).forceAllSolutions();
            // The value returned is m18162 applied to a cross-built list: first z118163 applied to
            // the result of m18164 called with Compound.nil, then the constant
            // MapSymbols.xxxxx.z122959.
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
                                           MapSymbols.xxxxx.z122959.
                                           cross(Compound.consFunc,
                                                 Compound.nil)), null,
                      globals);
        }

        public Flowable z122957(Sexp exp, Frame cframe, Environment env,
                                Globals globals)
        {
            // When the m18176 functor check fails, the helper returns null. Otherwise its result
            // is cast to Compound, and the arguments are taken from its cdr.
            if (
                (exp =
                 WfeHelper.wfeFunctorCheckExpression(exp,
                                                     MapSymbols.
                                                     xxxx.m18176)) != null)
            {
                return m22956(((Compound) exp).cdr, cframe, env,
                              globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable m22956(Compound exp, Frame cframe, Environment env,
                               Globals globals)
        {
            // Example: for arguments (p q), Length is 2, so m18172 binds to p and z118173 to q.
            // For one or three arguments the empty stream is returned, and z122955 falls through
            // to m22960.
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
