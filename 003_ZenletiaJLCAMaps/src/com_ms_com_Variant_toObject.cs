/*
 * Rewrites one matched expression by testing it against three shapes in a fixed order. apply binds
 * the incoming arguments through MUtils.mmpat. Rewrite then reads the head of the m18968 binding
 * and tries the m19016 form, then the z119033 form, then a catch-all. The m19016 test runs a chain
 * of matchers (MatchCall, MatchSingleArgument, MatchInvocation, BindTargetAndArgument). Each link
 * either passes a narrowed expression and the same frame onward or rejects with
 * KStream.theEmptyStream, and only the last link adds bindings. Rewrite adjoins the winning frame
 * to the environment before it looks up the functions it applies.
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
    
    public class com_ms_com_Variant_toObject : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        
        /// <summary>
        /// The environment passed here is read back as this.env, which apply uses as the scope for
        /// matching the call's arguments.
        /// </summary>
        public com_ms_com_Variant_toObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // mmpat matches args against the pattern held in m18968 within this.env. Rewrite looks
            // up m18968 in the resulting environment without a check, so it depends on this
            // binding being present.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, this.env);
            
            return Rewrite(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the m18968 binding is examined; the matchers below see nothing else
            // of the bound value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // All three attempts start from the empty PairFrame.nil, so a successful match yields
            // a frame holding only the bindings that attempt added.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The order of tests matters. The m19016 form is tried first, and MatchAny, which
            // ignores its expression, comes last so it only handles what the two specific forms
            // reject. A failed match is signalled by returning KStream.theEmptyStream, compared
            // here by reference.
            if ((res = MatchCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the match frame puts m19002 and z119003 in scope; without this step
                // the lookup of m19002 below would not see the value just matched.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                // The result is z119071 applied to a list built by consing the bound m19002 value
                // onto Compound.nil via cross with Compound.consFunc. For an invocation whose
                // arguments are (a b), z119071 receives (a).
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(
                                env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                                globals);
            }
            else
            {
                // Reached only when the m19016 form is rejected. A z119033 form with no arguments
                // is rewritten by calling m19034 with the empty argument list Compound.nil.
                if ((res = MatchEmptyForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // MatchNoArguments adds no bindings, so the frame adjoined here is the empty
                    // PairFrame.nil it was given.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(
                                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                                    globals);
                }
                else
                {
                    // Fallback for every other expression. MatchAny returns the frame it is passed
                    // without inspecting exp, so this branch yields Compound.nil. Globals.FALSE is
                    // returned only if that frame compares equal to KStream.theEmptyStream.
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
        /// Accepts any expression by returning cframe unchanged; expr, env and globals are not
        /// read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
            // holds the arguments, and that cdr goes to MatchNoArguments. A null result means the
            // z119033 functor check failed and maps to theEmptyStream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
                return MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only for an empty argument list. A z119033 form with no arguments has
            // Compound.nil as its cdr and gets cframe back; any argument makes it fail.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same functor check as in MatchEmptyForm but against m19016; the accepted form's cdr
            // is passed on as its argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                return MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument is required: the list must be non-nil and its cdr nil. A list
            // (x) passes x to MatchInvocation, while () and (x y) both yield theEmptyStream. The
            // nil test comes first, so exp.cdr is never read on Compound.nil.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchInvocation(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInvocation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The single argument must itself be a form with functor m19006; its own argument list
            // is what BindTargetAndArgument splits.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null)
                return BindTargetAndArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTargetAndArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a two-element list is accepted. For (a b) the frame gains m19002 → a and then
            // z119003 → b. A list of one or three elements returns theEmptyStream without binding
            // anything.
            if (exp.Length() == 2)
            {
                // The result of addBinding is reassigned to cframe, so the second binding is added
                // to the frame that already holds the first.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002, 
                                                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                // Step to the second element before binding z119003.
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
