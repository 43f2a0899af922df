/*
 * Matches the head of a call's argument list against the nested shape m18188(m18176(A, B)) and, on
 * success, runs a fixed series of calls looked up in the environment. apply binds the arguments to
 * z118155. m21660 passes the head through a chain of matchers: m21664, then z121663, then m21662,
 * then z121661. Each matcher strips one layer and returns either a Frame of bindings or
 * KStream.theEmptyStream. A matched frame is adjoined to the environment so that z121665 can read
 * the bound values by lookup.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;

    using Zenletia.Kablok.Runtime.evaluator.environments;

    using Zenletia.Kablok.Runtime.evaluator.streams;

    using Zenletia.Kablok.Runtime.matcher;

    using Zenletia.Kablok.Runtime.parser.sexpressions;

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    using Zenletia.Kablok.Runtime.utils;

    public class com_ms_win32_Ole32_CoGetCurrentProcess : ClosureAtom
    {
        public com_ms_win32_Ole32_CoGetCurrentProcess(Environment env)
            : base(env)
        { }
        /// <summary>
        /// Binds the incoming argument list to z118155 in an environment derived from the closure's
        /// own env; the exp parameter is not read.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,
                                       Globals globals)
        {
            Environment env = null;
            env = 
              MUtils.
                mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,
                      ((Compound)args), this.env);
            return m21660(env,globals);
        }
        /// <summary>
        /// Only the head of the bound list is matched, so arguments after the first are never
        /// examined.
        /// </summary>
        public Flowable m21660(Environment env, Globals globals)
        {
            Sexp xpr =
              env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable llog = null;
            Frame frm = PairFrame.nil;
            // The matcher's result is compared by reference against the shared empty stream;
            // anything else counts as a match.
            if (!((llog = m21664(xpr,frm,env,globals)) == KStream.theEmptyStream))
            {
                // Adjoining the frame makes m18172 and z118173 visible to z121665's lookups;
                // without it they would resolve against the unextended environment.
                env = env.adjoin((Frame)llog.getHead());
                return (z121665(env,globals));
            }
            else
            {
                // The fallback gets the empty frame PairFrame.nil and returns it unchanged, so the
                // branch depends on that frame rather than xpr: a result other than the empty
                // stream yields Compound.nil, otherwise Globals.FALSE.
                if (!((llog = (z121667(xpr,PairFrame.nil,env,globals))) ==
                      KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)llog.getHead());
                    return ((Flowable)Compound.nil);
                }
                else
                    return Globals.FALSE;
            }
        }
        /// <summary>
        /// Accepts any expression: ignores expr, env and globals and returns the frame it was
        /// given.
        /// </summary>
        public Flowable z121667(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// The first two calls run only for their effects, because forceAllSolutions drives each
        /// result stream to completion and the values are dropped. Only the third call's value is
        /// returned.
        /// </summary>
        public Flowable z121665(Environment env, Globals globals)
        {
            // Applies m18160 to a one-element argument list holding m21524's value. In this
            // method, cross with Compound.consFunc and Compound.nil is how argument lists are
            // built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).
              apply(((Flowable)((Flowable)env.
                                             lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).
                           cross(((InternalFunction)Compound.consFunc),
                                 ((Flowable)Compound.nil)))),
                    null,globals).
              forceAllSolutions();
            // Applies m21538 to the first matched argument, m18172.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).
              apply(((Flowable)((Flowable)env.
                                             lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).
                           cross(((InternalFunction)Compound.consFunc),
                                 ((Flowable)Compound.nil)))),
                    null,globals).
              forceAllSolutions();
            // Works from the inside out. m18164 is applied to no arguments and its result is
            // passed alone to z118163. That result and the constant xxxxx.m21666 are the two
            // arguments of m18162. That result and m18192 applied to no arguments are the two
            // arguments of z118191, whose value is returned.
            return (env.
                      lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).
                      apply(((Flowable)((Flowable)env.
                                                     lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).
                                   apply(((Flowable)((Flowable)env.
                                                                 lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).
                                                 apply(((Flowable)((Flowable)env.
                                                                               lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).
                                                               apply(((Flowable)((Compound)Compound.nil)),
                                                                     null,globals).
                                                               cross(((InternalFunction)Compound.consFunc),
                                                                     ((Flowable)Compound.nil)))),
                                                       null,globals).
                                                 cross(((InternalFunction)Compound.consFunc),
                                                       ((Flowable)((Flowable)((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21666))).
                                                                   cross(((InternalFunction)Compound.consFunc),
                                                                         ((Flowable)Compound.nil)))))),
                                         null,globals).
                              cross(((InternalFunction)Compound.consFunc),
                                    env.
                                      lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).
                                      apply(((Flowable)((Compound)Compound.nil)),
                                            null,globals).
                                      cross(((InternalFunction)Compound.consFunc),
                                            ((Flowable)Compound.nil))))),
                    null,globals));
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives null when exp is not headed by m18188, which yields the
        /// empty stream. Otherwise the cdr (the functor's arguments) moves on.
        /// </summary>
        public Flowable m21664(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (!((exp =
                   WfeHelper.
                     wfeFunctorCheckExpression(exp,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)))) ==
                  null))
                return (z121663((((Compound)exp)).cdr,cframe,env,globals));
            else
                return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Requires exactly one argument. For the list ((m18176 A B)) the list is non-nil with a
        /// nil cdr, so its car goes on. An empty list or a two-element list gives the empty stream.
        /// </summary>
        public Flowable z121663(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == ((Compound)Compound.nil)) && (exp.cdr == ((Compound)Compound.nil)))
                return (m21662(exp.car,cframe,env,globals));
            else
                return (KStream.theEmptyStream);
        }
        public Flowable m21662(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp =
                   WfeHelper.
                     wfeFunctorCheckExpression(exp,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) ==
                  null))
                return (z121661((((Compound)exp)).cdr,cframe,env,globals));
            else
                return (KStream.theEmptyStream);
        }
        /// <summary>
        /// For (m18176 A B), the list (A B) has Length 2, so A is bound to m18172 and B to z118173,
        /// and the extended frame is the match. Any other length fails.
        /// </summary>
        public Flowable z121661(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length()) == 2)
            {
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
                exp = exp.cdr;
                cframe =
                  cframe.
                    addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
                exp = exp.cdr;
                return (cframe);
            }
            else
                return (KStream.theEmptyStream);
        }
    }
}
