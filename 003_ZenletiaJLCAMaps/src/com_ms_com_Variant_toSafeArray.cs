/*
 * Rewrites the head of the m18968 binding by testing it against three shapes in a fixed order.
 * apply matches the incoming arguments with MUtils.mmpat. Rewrite then tries the m19016 form (one
 * argument that is an m19006 form with two arguments), then a bare z119033 form, then a catch-all
 * that returns Compound.nil. The nested matchers each pass a narrowed expression and the same
 * frame down and reject with KStream.theEmptyStream; BindTargetAndArgument is the only one that
 * adds bindings. For the first form, three functions looked up in the environment, m18994, z119071
 * and z119069, are composed around a two-element argument list.
 */
#pragma warning disable 109


namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;

    public class com_ms_com_Variant_toSafeArray : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// The environment passed in is read back as this.env, the scope apply uses when matching
        /// the call's arguments.
        /// </summary>
        public com_ms_com_Variant_toSafeArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // mmpat matches args against the pattern in m18968 within this.env. The resulting
            // environment must bind m18968, because Rewrite looks it up without a check.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, this.env);
            return Rewrite(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the m18968 binding is matched; nothing else of the bound value
            // reaches the matchers.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // Every attempt starts from the empty PairFrame.nil, so a successful match returns a
            // frame holding only that attempt's bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The tests run from most to least specific, and the first that does not return
            // KStream.theEmptyStream (compared by reference) decides the result. MatchAny ignores
            // its expression, so moving it earlier would keep the specific forms from ever being
            // reached.
            if ((res = MatchCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The match frame is adjoined so that the m19002 binding made by
                // BindTargetAndArgument is visible to the lookups in the expression below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                // Builds z119069 applied to a two-element list. m18994 is called with a list
                // holding only xxxxx.m17346, and z119071 is called with a list holding only the
                // bound m19002 value. Each cross with Compound.consFunc conses its receiver onto
                // the given tail. The inner cross calls end at Compound.nil, and the middle one
                // places the m18994 result in front of the list holding the z119071 result. For an
                // invocation with arguments (a b), z119071 receives (a), and z119069 receives the
                // two results in that order.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119069).apply(
                                env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18994).apply(
                                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.m17346).cross(
                                        (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                                    globals).cross(
                                        (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
                                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(
                                            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross(
                                                (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                                            globals).cross(
                                                (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                                globals);
            }
            else
            {
                // Reached only when the m19016 form is rejected. A z119033 form with no arguments
                // is rewritten by calling m19034 with the empty argument list Compound.nil.
                if ((res = MatchEmptyForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // MatchNoArguments returns the frame it was given without adding bindings, so
                    // the frame adjoined here is PairFrame.nil.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(
                                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                                    globals);
                }
                else
                {
                    // Catch-all branch: MatchAny hands back PairFrame.nil untouched, so this
                    // yields Compound.nil. The Globals.FALSE path is taken only if that frame
                    // compares equal to KStream.theEmptyStream.
                    if ((res = MatchAny(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    }
                    else
                        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Matches every expression by returning the frame it was given; none of its other
        /// parameters is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null to reject, which becomes theEmptyStream.
            // Otherwise its result is cast to Compound and its cdr, the argument list, goes to
            // MatchNoArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
                return MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a form with no arguments passes: its cdr is Compound.nil, so cframe comes back.
            // A z119033 form with any argument is rejected.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The top-level form must have functor m19016; its argument list goes to
            // MatchSingleArgument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly one argument: non-nil list, nil cdr. For (x) the element x is
            // matched further, while () or (x y) are rejected. The && short-circuit keeps exp.cdr
            // from being read on Compound.nil.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchInvocation(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInvocation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The lone argument must be an m19006 form; its own arguments are handed to
            // BindTargetAndArgument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null)
                return BindTargetAndArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTargetAndArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length must be exactly 2. For (a b), m19002 is bound to a and z119003 to b, each
            // through a fresh Binding. Lists of any other length return theEmptyStream with the
            // frame unchanged.
            if (exp.Length() == 2)
            {
                // cframe is replaced by the result of addBinding, so the next binding builds on
                // the frame that already holds m19002.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002, 
                                                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                // Step past the first element so exp.car is the second when z119003 is bound.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, 
                                                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
