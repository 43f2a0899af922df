/*
 * Rewrites one expression by testing it against three patterns in a fixed order and building a
 * result from the first that fits. apply binds the incoming arguments against the m18968 pattern,
 * and Evaluate takes the head of that binding as the expression to test. Each matcher returns
 * either a frame of bindings or KStream.theEmptyStream, and a returned frame is adjoined to the
 * environment so the branch can read its bindings by key. The call pattern is matched in two
 * stages: MatchTarget handles the first argument, then flatmap sends each resulting frame through
 * call with label 0 into BindRemainingArgument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_com_Variant_putStringRef : ClosureAtom
    {
        public com_ms_com_Variant_putStringRef(Environment env) : base(env) {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
            // MUtils.mmpat binds args against the m18968 pattern in the closure's own environment,
            // and Evaluate relies on m18968 being bound in the environment it returns.
            matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, env);
            return this.Evaluate(matchedEnv, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
            Flowable q;
            Frame frame_a = PairFrame.nil;
            // The order matters: MatchCall needs functor m19016 and MatchAlternate needs functor
            // z119033, while MatchAny accepts anything, so moving MatchAny earlier would hide
            // both.
            if ((q = this.MatchCall(expr, frame_a, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)q.getHead());
                // The frame binds m19002 and z119007. Each is wrapped as a one-element argument
                // list with consFunc and applied to z119071, the two results are consed into a
                // two-element list, and m19444 is applied to that list. For (m19016 (m19006 a b)
                // c), m19444 gets the results for a and c.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else
            if ((q = this.MatchAlternate(expr, frame_a, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)q.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply((Compound)Compound.nil, (Flowable)null, globals);
            }
            else
            if ((q = this.MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)q.getHead());
                // If an expression matches neither functor, this branch returns the empty list
                // Compound.nil.
                return Compound.nil;
            }
            else
            return Globals.FALSE;
        }

        /// <summary>
        /// Matches unconditionally, returning the frame it was given with no bindings added.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
                    return this.BindAlternateArgument(((Compound)exp).cdr, cframe, env, globals);
                else
                    return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindAlternateArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required. An empty list, or a list of two or more, gives the
            // empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable)((exp).car)));
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }

        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
                    return this.MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
                else
                    return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable stream_a = this.MatchTarget(exp.car, cframe, env, globals);
                // flatmap hands each frame from MatchTarget to call with label 0. The state array
                // order (remaining arguments, env, globals) must match the casts in call.
                return stream_a.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            return KStream.theEmptyStream;
        }

        public Flowable BindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable)((exp).car)));
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }

        public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null)
                    return this.BindTargetParts(((Compound)exp).cdr, cframe, env, globals);
                else
                    return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindTargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two parts are required, bound in order. For example, (m19006 a b) yields
            // m19002=a and z119003=b, while (m19006 a) or (m19006 a b c) fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002, (Flowable)((exp).car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)((exp).car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation for flatmap. Label 0 is the only case, and any other label yields null; arg
        /// is a frame produced by MatchTarget.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case 0:
                ret = this.BindRemainingArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return ret;
        }
    }
}
