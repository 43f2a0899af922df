/*
 * Turns one matched expression into a replacement by trying a call pattern, then an alternate
 * pattern, then a catch-all, and using the first that succeeds. apply binds its arguments under
 * the m18968 pattern, and Evaluate reads the head of that binding. A successful matcher yields a
 * frame whose bindings are adjoined to the environment before the branch builds its result.
 * Matchers signal failure by returning KStream.theEmptyStream, which Evaluate compares against
 * directly.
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
    public class com_ms_com_Variant_putVariantArray : ClosureAtom
    {
        public com_ms_com_Variant_putVariantArray(Environment env) : base(env) {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
            // Evaluate looks up m18968 in the environment returned here, so the pattern binding
            // must succeed first.
            matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, env);
            return Evaluate(matchedEnv, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
            Flowable q;
            Frame frame_a = PairFrame.nil;
            // Each matcher starts from the empty frame PairFrame.nil, so bindings from a failed
            // attempt never carry into the next one.
            if ((q = this.MatchCall(expr, frame_a, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)q.getHead());
                // The result is m19444 applied to a two-element list: z119071 applied to m19002,
                // followed by z119071 applied to z119007. Each value is passed as a one-element
                // argument list built with consFunc and nil.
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
                // Catch-all result: any expression that matches neither functor becomes
                // Compound.nil.
                return Compound.nil;
            }
            else
            return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                // A non-null result from the functor check is treated as a compound whose cdr
                // holds the arguments of z119033.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
                    return this.BindAlternateArgument(((Compound)exp).cdr, cframe, env, globals);
                else
                    return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindAlternateArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts a single argument only and binds it to z119007. Zero arguments or more than
            // one fail.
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
                // The frames from MatchTarget feed into flatmap, and label 0 routes each one to
                // BindRemainingArgument along with the arguments after the first.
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
            // The target needs exactly two parts. The first is bound to m19002 and the second to
            // z119003, so (m19006 x y) gives m19002=x and z119003=y.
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
        /// Dispatches flatmap continuations by label. state[0], state[1] and state[2] must be the
        /// remaining arguments, the environment and the globals, in that order.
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
