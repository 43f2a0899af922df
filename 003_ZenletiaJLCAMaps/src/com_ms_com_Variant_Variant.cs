/*
 * Dispatches one call by pattern rules: apply matches the arguments against pattern m18968, and
 * m20096 offers the head of that binding to thirteen matchers in a fixed order. Each matcher runs
 * wfeFunctorCheckExpression with m19016, checks the argument count, binds arguments into a Frame
 * and runs check expressions that decide whether the frame survives. A matcher returns
 * KStream.theEmptyStream on failure; otherwise the head of its flow is adjoined to the environment
 * and that rule's body runs. Matches that span several arguments resume through call, where each
 * GenericInternalFunction label picks a check filter or the matcher for the remaining arguments.
 */
using Zenletia.JLCA.Maps;
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Holds no fields of its own. apply reads this.env, the environment given to the constructor,
    /// so instances built over different environments can resolve the same xxxx names to different
    /// values during matching and in the rule bodies.
    /// </summary>
    public class com_ms_com_Variant_Variant : ClosureAtom
    {
        /// <summary>
        /// Only forwards env to the ClosureAtom base; apply later reads it back as this.env as the
        /// starting point for the pattern match.
        /// </summary>
        public com_ms_com_Variant_Variant(Environment env):base(env)
        {
        }
        /// <summary>
        /// Entry point. Matches args against the pattern m18968, starting from the closure's environment, and
        /// then runs the rule chain on the environment this produces.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // m20096 reads the matched value back under the same m18968 key, so the pattern used
            // here and the lookup there must use the same name.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, this.env);
            return m20096(env, globals);
        }
        /// <summary>
        /// Commits to the first matcher, in the order written, whose result is not
        /// KStream.theEmptyStream; later rules are never tried, even if the chosen body yields
        /// nothing. Only getHead of a successful flow is used, so when a check lets several frames
        /// through, only the first reaches the body. If every matcher fails, the method returns
        /// Globals.FALSE rather than an empty stream.
        /// </summary>
        public Flowable m20096(Environment env, Globals globals)
        {

            // Only the head of the m18968 value is matched. The local cframe is never reassigned
            // in this method, so every matcher starts from the same PairFrame.nil frame and not
            // from bindings left by a rule that failed earlier.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            // Rule 1 takes exactly three arguments after the m19016 test. The first is bound to
            // z119003. The second is bound to m20098 and kept only if m19008 applied to it and
            // z120099(m20100) is not FALSE. The third is bound to z120105 and kept only if m19008
            // applied to it and m20106() is not FALSE. The body returns the value of m18972 from
            // the extended environment.
            if ((flow = m20112(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18972);
            }
            else if ((flow = z120123(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18972);
            }
            else if ((flow = m20134(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return z120135(env, globals);
            }
            else if ((flow = z120147(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return m20148(env, globals);
            }
            else if ((flow = m20160(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return z120161(env, globals);
            }
            else if ((flow = m20172(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return z120173(env, globals);
            }
            else if ((flow = z120175(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, Compound.@nil), null, globals);
            }
            else if ((flow = z120181(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, Compound.@nil), null, globals);
            }
            else if ((flow = z120187(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, Compound.@nil), null, globals);
            }
            else if ((flow = z120193(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, Compound.@nil), null, globals);
            }
            else if ((flow = z120199(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, Compound.@nil), null, globals);
            }
            else if ((flow = z120201(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19644).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119367).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119645).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119369).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals).cross(Compound.consFunc, Compound.@nil), null, globals);
            }
            else if ((flow = m20202(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                //it is a successful match so add the collected bindings into the environment
                env = env.adjoin((Frame)flow.getHead());
                // execute its method body
                return Compound.nil;
            }
            // no rule found matches the actual arguments
            return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression. It binds nothing and returns the frame it was given unchanged,
        /// so the result fails only if the caller passed KStream.theEmptyStream itself as the
        /// frame.
        /// </summary>
        public Flowable m20202(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Entry for rule 12, and the same pattern opens rules 1 to 11. wfeFunctorCheckExpression
        /// is given m19016 and returns null to reject. Otherwise its result is treated as a
        /// Compound, and only its cdr, the part after the head, is matched further.
        /// </summary>
        public Flowable z120201(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return m20200(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly one argument. nil (no arguments) fails the first test, and a list whose
        /// cdr is not nil (two or more arguments) fails the second. For the list (x), the result is
        /// the input frame plus z119003 = x.
        /// </summary>
        public Flowable m20200(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry for rule 11: the same m19016 test as z120201, then m20198 matches the argument
        /// list.
        /// </summary>
        public Flowable z120199(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return m20198(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Two-argument matcher for rule 11. The first argument is bound to z119003 and removed,
        /// and what remains must be exactly one element. For (a b), z119003 = a, then b is bound by
        /// z120195 and checked in z120197. Both (a) and (a b c) return KStream.theEmptyStream
        /// before any check runs.
        /// </summary>
        public Flowable m20198(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z120197(z120195(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Turns the check m20194 into a filter on matchresult. An empty match returns at once
        /// without evaluating anything. Otherwise m20194 runs in env extended by the match frame,
        /// so it can see z119003 and z119007. An empty check result fails. A single result fails
        /// only when it is the Globals.FALSE object, so nil or any other value counts as success.
        /// Several results are flatmapped through call label 21, which yields matchresult once for
        /// each result that is not FALSE.
        /// </summary>
        public Flowable z120197(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20194(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    // Worked case for the stream branch below: if the check yields the three
                    // results x, FALSE and y, label 21 returns matchresult for x and for y and the
                    // empty stream for FALSE, so the flow carries two copies of the same frame.
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 21, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Check for rule 11. It applies m19008 to a two-element list, built with cross and
        /// Compound.consFunc, that holds z119007 and the value of m20106() computed now with no
        /// arguments. The raw result goes back to z120197 to be interpreted.
        /// </summary>
        public Flowable m20194(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20106).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds the last argument to z119007 on top of the frame that already holds z119003. The
        /// returned frame is the one the filter adjoins to the environment and, on success, passes
        /// back unchanged.
        /// </summary>
        public Flowable z120195(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Entry for rule 10: the same m19016 test as z120201, then m20192.
        /// </summary>
        public Flowable z120193(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return m20192(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The same two-argument shape as m20198, but it continues into z120191, so the check is
        /// m20188. For (a b), z119003 = a and z119007 = b; any other length fails here.
        /// </summary>
        public Flowable m20192(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z120191(z120189(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 10, the same logic as z120197. It evaluates m20188 and uses call label
        /// 20 when the check yields several results.
        /// </summary>
        public Flowable z120191(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20188(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 20, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Applies m19008 to the list holding z119007 and the current value of m20154().
        /// </summary>
        public Flowable m20188(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20154).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 10's second argument to z119007 so that m20188 can read it.
        /// </summary>
        public Flowable z120189(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Entry for rule 9: the same m19016 test, then m20186.
        /// </summary>
        public Flowable z120187(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return m20186(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Two-argument matcher for rule 9: z119003 gets the first argument, and the single
        /// remaining one goes to z120183 and the filter z120185.
        /// </summary>
        public Flowable m20186(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z120185(z120183(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 9, the same logic as z120197. It evaluates m20182 and uses call label 19
        /// for several results.
        /// </summary>
        public Flowable z120185(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20182(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 19, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Applies m19008 to the list holding z119007 and m19020() computed with no arguments.
        /// </summary>
        public Flowable m20182(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19020).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 9's second argument to z119007.
        /// </summary>
        public Flowable z120183(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Entry for rule 8: the same m19016 test, then m20180.
        /// </summary>
        public Flowable z120181(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return m20180(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Two-argument matcher for rule 8: z119003 gets the first argument, and the single
        /// remaining one goes to z120177 and the filter z120179.
        /// </summary>
        public Flowable m20180(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z120179(z120177(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 8, the same logic as z120197. It evaluates m20176 and uses call label 18
        /// for several results.
        /// </summary>
        public Flowable z120179(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20176(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 18, matchresult));
                return val;
            }
        }
        /// <summary>
        /// z120099 is applied to a one-element list holding the constant z12455, which is read from
        /// the xxxxx holder and not from the environment. m19008 then compares z119007 with that
        /// result.
        /// </summary>
        public Flowable m20176(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120099).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.z12455.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 8's second argument to z119007.
        /// </summary>
        public Flowable z120177(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Entry for rule 7: the same m19016 test, then m20174.
        /// </summary>
        public Flowable z120175(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return m20174(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Tests the length with Length() instead of the nil and cdr steps, and accepts exactly two
        /// arguments. Both are bound in order, first to z119003 and second to z119007, and no check
        /// runs, so the outcome depends only on the count. For (a b), the frame gains z119003 = a
        /// and z119007 = b.
        /// </summary>
        public Flowable m20174(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for rule 6. It applies m20136 to the list holding m20098, then z119419 with no
        /// arguments, running each stream with forceAllSolutions and discarding its values. Only
        /// then does it apply z119071 to the list holding z120105 and return that result without
        /// forcing it. Keep the two forced calls before the return if anything in z119071 depends
        /// on their effects.
        /// </summary>
        public Flowable z120173(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20136).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, Compound.@nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119419).apply(Compound.nil, null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, Compound.@nil), null, globals);
        }
        /// <summary>
        /// Entry for rule 6: the same m19016 test, then z120171.
        /// </summary>
        public Flowable m20172(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return z120171(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Three-argument matcher for rule 6. After z119003 is bound, the second argument goes
        /// through m20164 and the filter m20166. flatmap then passes each surviving frame to call
        /// label 17, with exp.cdr, env and globals stored as state. For (a b c), that remaining
        /// list is (c). For (a b), it is nil and m20162 fails, and (a) already fails here.
        /// </summary>
        public Flowable z120171(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
                return m20166(m20164(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of rule 6, reached from call label 17. cframe already holds z119003 and
        /// m20098. Exactly one argument must remain; it is bound to z120105 and checked through
        /// m20170, so a surviving frame carries all three bindings.
        /// </summary>
        public Flowable m20162(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m20170(m20168(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 6's third argument, the same logic as z120197. It evaluates z120167 and
        /// uses label 16 for several results.
        /// </summary>
        public Flowable m20170(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = z120167(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 16, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks z120105 with m19008 against z120099 applied to the constant z14487.
        /// </summary>
        public Flowable z120167(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120099).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.z14487.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 6's third argument to z120105.
        /// </summary>
        public Flowable m20168(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Filter for rule 6's second argument. It evaluates z120163 in an environment that holds
        /// z119003 and m20098, and uses label 15 for several results.
        /// </summary>
        public Flowable m20166(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = z120163(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 15, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks m20098 with m19008 against m19020().
        /// </summary>
        public Flowable z120163(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19020).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 6's second argument to m20098.
        /// </summary>
        public Flowable m20164(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for rule 5, with the same steps in the same order as z120173: two forced calls,
        /// then the returned z119071 application.
        /// </summary>
        public Flowable z120161(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20136).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, Compound.@nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119419).apply(Compound.nil, null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, Compound.@nil), null, globals);
        }
        /// <summary>
        /// Entry for rule 5: the same m19016 test, then z120159.
        /// </summary>
        public Flowable m20160(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return z120159(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Three-argument matcher for rule 5. The second argument is checked by z120153 (m20098
        /// against m19020()). Surviving frames continue with the remaining list through call label
        /// 14 into z120149.
        /// </summary>
        public Flowable z120159(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
                return z120153(z120151(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of rule 5: exactly one argument must remain. It is bound to z120105 by m20156
        /// and checked through m20158.
        /// </summary>
        public Flowable z120149(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m20158(m20156(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 5's third argument, the same logic as z120197. It evaluates z120155 and
        /// uses label 13.
        /// </summary>
        public Flowable m20158(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = z120155(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 13, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks z120105 with m19008 against m20154().
        /// </summary>
        public Flowable z120155(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20154).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 5's third argument to z120105.
        /// </summary>
        public Flowable m20156(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Filter for rule 5's second argument, the same logic as z120197. It evaluates m20150 and
        /// uses label 12.
        /// </summary>
        public Flowable z120153(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20150(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 12, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks m20098 with m19008 against m19020().
        /// </summary>
        public Flowable m20150(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19020).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 5's second argument to m20098.
        /// </summary>
        public Flowable z120151(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for rule 4, with the same steps in the same order as z120173.
        /// </summary>
        public Flowable m20148(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20136).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, Compound.@nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119419).apply(Compound.nil, null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, Compound.@nil), null, globals);
        }
        /// <summary>
        /// Entry for rule 4: the same m19016 test, then m20146.
        /// </summary>
        public Flowable z120147(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return m20146(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Three-argument matcher for rule 4. The second argument is checked by z120141 (m20098
        /// against m19020()). Surviving frames continue through call label 11 into z120137.
        /// </summary>
        public Flowable m20146(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
                return z120141(z120139(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of rule 4: exactly one remaining argument, bound to z120105 by z120143 and
        /// checked through z120145.
        /// </summary>
        public Flowable z120137(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z120145(z120143(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 4's third argument, the same logic as z120197. It evaluates m20142 and
        /// uses label 10.
        /// </summary>
        public Flowable z120145(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20142(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 10, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks z120105 with m19008 against m20106().
        /// </summary>
        public Flowable m20142(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20106).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 4's third argument to z120105.
        /// </summary>
        public Flowable z120143(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Filter for rule 4's second argument, the same logic as z120197. It evaluates m20138 and
        /// uses label 9.
        /// </summary>
        public Flowable z120141(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20138(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 9, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks m20098 with m19008 against m19020().
        /// </summary>
        public Flowable m20138(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19020).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 4's second argument to m20098.
        /// </summary>
        public Flowable z120139(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for rule 3, with the same steps in the same order as z120173.
        /// </summary>
        public Flowable z120135(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20136).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, Compound.@nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119419).apply(Compound.nil, null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, Compound.@nil), null, globals);
        }
        /// <summary>
        /// Entry for rule 3: the same m19016 test, then z120133.
        /// </summary>
        public Flowable m20134(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return z120133(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Three-argument matcher for rule 3. The second argument is checked by m20128 (m20098
        /// against m19020()). Surviving frames continue through call label 8 into m20124.
        /// </summary>
        public Flowable z120133(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
                return m20128(m20126(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of rule 3: exactly one remaining argument, bound to z120105 by m20130 and
        /// checked through m20132.
        /// </summary>
        public Flowable m20124(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m20132(m20130(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 3's third argument, the same logic as z120197. It evaluates z120129 and
        /// uses label 7.
        /// </summary>
        public Flowable m20132(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = z120129(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 7, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks z120105 with m19008 against m19020().
        /// </summary>
        public Flowable z120129(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19020).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 3's third argument to z120105.
        /// </summary>
        public Flowable m20130(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Filter for rule 3's second argument, the same logic as z120197. It evaluates z120125 and
        /// uses label 6.
        /// </summary>
        public Flowable m20128(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = z120125(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 6, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks m20098 with m19008 against m19020().
        /// </summary>
        public Flowable z120125(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19020).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 3's second argument to m20098.
        /// </summary>
        public Flowable m20126(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Entry for rule 2: the same m19016 test, then m20122.
        /// </summary>
        public Flowable z120123(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return m20122(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Three-argument matcher for rule 2. The second argument is checked by z120117 (m20098
        /// against z120099(z14487)). Surviving frames continue through call label 5 into z120113.
        /// </summary>
        public Flowable m20122(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
                return z120117(z120115(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of rule 2: exactly one remaining argument, bound to z120105 by z120119 and
        /// checked through z120121.
        /// </summary>
        public Flowable z120113(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z120121(z120119(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 2's third argument, the same logic as z120197. It evaluates m20118 and
        /// uses label 4.
        /// </summary>
        public Flowable z120121(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20118(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 4, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks z120105 with m19008 against m20106().
        /// </summary>
        public Flowable m20118(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20106).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 2's third argument to z120105.
        /// </summary>
        public Flowable z120119(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Filter for rule 2's second argument, the same logic as z120197. It evaluates m20114 and
        /// uses label 3.
        /// </summary>
        public Flowable z120117(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = m20114(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 3, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks m20098 with m19008 against z120099 applied to the constant z14487.
        /// </summary>
        public Flowable m20114(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120099).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.z14487.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 2's second argument to m20098.
        /// </summary>
        public Flowable z120115(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Entry for rule 1: the same m19016 test, then z120111.
        /// </summary>
        public Flowable m20112(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return z120111(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Three-argument matcher for rule 1. For the list (a b c), it binds z119003 = a and then
        /// m20098 = b. m20104 checks b, and each surviving frame is passed through flatmap to call
        /// label 2 together with the rest list (c), env and globals. z120097 then binds z120105 = c
        /// and checks it. (a b) and (a b c d) fail in z120097, and (a) fails here.
        /// </summary>
        public Flowable z120111(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
                return m20104(m20102(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of rule 1: exactly one remaining argument, bound to z120105 by m20108 and
        /// checked through m20110. cframe is the frame that came through call label 2.
        /// </summary>
        public Flowable z120097(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m20110(m20108(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 1's third argument, the same logic as z120197. It evaluates z120107 and
        /// uses label 1.
        /// </summary>
        public Flowable m20110(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = z120107(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 1, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks z120105 with m19008 against m20106().
        /// </summary>
        public Flowable z120107(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20106).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 1's third argument to z120105.
        /// </summary>
        public Flowable m20108(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120105, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Filter for rule 1's second argument, the same logic as z120197. It evaluates z120101 and
        /// uses label 0.
        /// </summary>
        public Flowable m20104(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                // the match was not successful, so try to find another solution
                return KStream.theEmptyStream;
            else
            {
                Flowable val = null;
                val = z120101(env.adjoin((Frame)matchresult), globals);
                if (val == KStream.theEmptyStream)
                    // this continuation returns no solutions
                    val = KStream.theEmptyStream;
                else if (val.isSingletonStream())
                {
                    if (val != Globals.FALSE)
                        // this continuation returns only one solution which is a successful solution
                        val = matchresult;
                    else
                        // this continuation returns only one solution which is a fail
                        val = KStream.theEmptyStream;
                }
                else
                    val = val.flatmap(new GenericInternalFunction(this, 0, matchresult));
                return val;
            }
        }
        /// <summary>
        /// Checks m20098 with m19008 against z120099 applied to the constant m20100 from the xxxxx
        /// holder.
        /// </summary>
        public Flowable z120101(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19008).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120099).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.m20100.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.@nil)), null, globals);
        }
        /// <summary>
        /// Binds rule 1's second argument to m20098.
        /// </summary>
        public Flowable m20102(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20098, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Resumes the work held by each GenericInternalFunction created in this class. label picks
        /// the step, state holds the extra values given to that constructor in order, and arg is
        /// the element of the stream being flatmapped. Every label used above has a case; any other
        /// label leaves val null, and null is returned.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable val = null;
            switch (label)
            {
                // Labels 0, 1, 3, 4, 6, 7, 9, 10, 12, 13, 15, 16 and 18 to 21 are check filters.
                // state[0] is the match frame saved when the filter was built, arg is one check
                // result, and only the Globals.FALSE object drops it.
                case 0:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 1:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Labels 2, 5, 8, 11, 14 and 17 resume a three-argument rule. state holds the
                // unmatched argument list, the environment and globals, and arg is a frame that
                // passed the second-argument check. This case continues rule 1.
                case 2:
                    val = z120097((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 4:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 5:
                    // Continues rule 2 with the third argument.
                    val = z120113((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 7:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 8:
                    // Continues rule 3 with the third argument.
                    val = m20124((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 10:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 11:
                    // Continues rule 4 with the third argument.
                    val = z120137((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 13:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 14:
                    // Continues rule 5 with the third argument.
                    val = z120149((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 16:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 17:
                    // Continues rule 6 with the third argument.
                    val = m20162((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Labels 18 to 21 are the filters of the two-argument rules 8 to 11, in that
                // order.
                case 18:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 19:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 20:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 21:
                    if (arg != Globals.FALSE)
                        val = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
            }
            return val;
        }
    }
}
