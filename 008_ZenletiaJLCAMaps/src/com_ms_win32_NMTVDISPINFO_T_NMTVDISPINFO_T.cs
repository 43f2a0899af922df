/*
 * Implements a rule closure that matches one call expression and, on a match, runs a fixed chain
 * of environment-bound functions to build its result. apply stores the arguments under z118155
 * through MUtils.mmpat, and Dispatch reads them back and tries MatchRulePattern before
 * MatchFallback. A rule match's frame is adjoined to the environment before TranslateRule runs,
 * and if neither matcher succeeds the call yields FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using static Zenletia.Kablok.Runtime.evaluator.Globals;
using class_identificacion = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using class_value = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{

    public class com_ms_win32_NMTVDISPINFO_T_NMTVDISPINFO_T : ClosureAtom
    {

        public com_ms_win32_NMTVDISPINFO_T_NMTVDISPINFO_T(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Each call passes the argument compound and the environment captured at construction to
        /// MUtils.mmpat under z118155; Dispatch and every later lookup use the environment it
        /// returns, not this.env.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(class_identificacion.z118155, args, this.env);
            return Dispatch(env, globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(class_identificacion.z118155).getHead();
            Flowable stream;
            Frame cframe = PairFrame.nil;

            // KStream.theEmptyStream is the only value treated as no match; any other result has
            // its head taken as the bindings frame.
            if ((stream = MatchRulePattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)stream.getHead()));
                return TranslateRule(env, globals);
            }
            else
                if ((stream = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)stream.getHead()));
                // A fallback match skips TranslateRule entirely and returns Compound.nil.
                return Compound.nil;
            }
            else
                return FALSE;

        }
#line 11 "src\\main\\resources\\com.ms.win32.NMTVDISPINFO_T.KS"
        /// <summary>
        /// Returns the frame it receives unchanged, without looking at expr.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;
        }
#line 15 "src\\main\\resources\\com.ms.win32.NMTVDISPINFO_T.KS"
        public Flowable TranslateRule(Environment env, Globals globals)
        {

            // Each of these three calls gives m18160 a one-element list built by crossing a
            // looked-up value with Compound.consFunc onto Compound.nil, and forceAllSolutions
            // completes each call, in order, before the return value is built.
            env.lookupVariable(class_identificacion.m18160).apply(env.lookupVariable(class_identificacion.z120911).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(class_identificacion.m18160).apply(env.lookupVariable(class_identificacion.m19306).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(class_identificacion.m18160).apply(env.lookupVariable(class_identificacion.m20764).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Reading inside out, with (x y) for argument lists: A = m18164(), B = z118163((A)), C
            // = m18162((B m20912)), E = m18192(), D = z118191((C E)), and the result is
            // m18190((D)); each function is fetched from env at call time.
            return env.lookupVariable(class_identificacion.m18190)
                      .apply(env.lookupVariable(class_identificacion.z118191)
                                .apply(env.lookupVariable(class_identificacion.m18162)
                                          .apply(env.lookupVariable(class_identificacion.z118163)
                                                    .apply(env.lookupVariable(class_identificacion.m18164)
                                                              .apply(Compound.nil, null, globals)
                                                              .cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals)
                                                    .cross((InternalFunction)Compound.consFunc, ((Sexp)class_value.m20912).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals)
                                          .cross((InternalFunction)Compound.consFunc, env.lookupVariable(class_identificacion.m18192)
                                                                                        .apply(Compound.nil, null, globals)
                                                                                        .cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals)
                                .cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }
        public Flowable MatchRulePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null return means the expression lacks functor m18188 and gives the empty stream;
            // a non-null one is cast to Compound, and only its cdr, the argument list, is matched
            // further.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)class_identificacion.m18188);
            if (exp != null)
                return MatchRuleArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }
#line 36 "src\\main\\resources\\com.ms.win32.NMTVDISPINFO_T.KS"
        public Flowable MatchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument: for (x) it binds z118173 to x and returns the extended
            // frame, while () fails the nil test and (x y) fails because its cdr is not nil.
            if ((exp != Compound.nil) && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(class_identificacion.z118173, ((Flowable)exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;

        }

    }


}
