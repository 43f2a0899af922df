/*
 * Rewrites one call expression into a new expression by matching it against two fixed patterns in
 * turn and building a replacement from the bound parts. apply binds the incoming arguments under
 * symbol m33076. RewriteCall then takes the head of that binding and tries MatchFirstPattern, then
 * MatchSecondPattern, then MatchAnyExpression. Each matcher returns either a frame of bindings or
 * KStream.theEmptyStream. A successful frame is adjoined to the environment so the builder can
 * look up the bound parts by symbol. The first pattern is matched in two stages: the inner
 * expression first, then the remaining argument through a flatmap continuation that re-enters this
 * class through call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Holds no matching state of its own; every matcher works only on the frame passed into it and
    /// returns a new one.
    /// </summary>
    public class com_ms_directX_DirectDrawSurface_getAttachedSurface:ClosureAtom
    {
        public com_ms_directX_DirectDrawSurface_getAttachedSurface(Environment env)
            : base(env)
        { }

        /// <summary>
        /// MUtils.mmpat matches args against the pattern symbol m33076 in the closure's
        /// environment, and RewriteCall reads that binding back from the resulting environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newenv = null;
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
            return RewriteCall(newenv, globals);
        }

        public Flowable RewriteCall(Environment env, Globals globals)
        { Sexp expr;
            // Only the head of the bound value is matched and rewritten; any further elements of
            // that list are not looked at.
            expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
            Flowable fr = null;
            // Matching starts from an empty frame, and each matcher adds its bindings to it.
            Frame frame = PairFrame.nil;
            // The order of tests matters: the first pattern is tried before the second and the
            // catch-all comes last, so an expression that fits several is handled by the earliest.
            if ((fr = MatchFirstPattern(expr, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the stream is used; adjoining it makes the bound m33088
                // and z133227 resolvable in the builder below.
                env = env.adjoin((Frame)fr.getHead());
                // Builds the replacement by applying functions looked up in the environment; each
                // cross(Compound.consFunc, …) chain assembles an argument list ending in
                // Compound.nil. The bound m33088 and z133227 values each go through m33100 and
                // then z133099 or z133101, are combined under m33098, and are placed after the
                // m33080 result for atom m30054 in the list passed to z133147.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m30054).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36958).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
            {
                if ((fr = MatchSecondPattern(expr, frame, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)fr.getHead());
                    // z133105 receives a list starting with Globals.FALSE, followed by the m33106
                    // result, the atom m36958, a z133109 result built around MUtils.theexecuting
                    // on a compound of z133113 and the bound z133227, and the m33080 result for
                    // z127211.
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36958).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z127211).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
                }
                else
                {
                    // Catch-all branch: any head reaching it produces an empty-list result instead
                    // of a rewrite.
                    if ((fr = MatchAnyExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                    {
                        env = env.adjoin((Frame)fr.getHead());
                        return Compound.nil;
                    }
                }
            }
            // Returned only when every matcher produced the empty stream.
            return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any expression by returning the incoming frame unchanged, adding no bindings.
        /// </summary>
        public Flowable MatchAnyExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Second pattern: an expression headed by functor m33104 with exactly one argument; for
        /// example, (m33104 x) binds z133227 to x.
        /// </summary>
        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        { var tmp0 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104);
            // wfeFunctorCheckExpression gives null when exp is not headed by the functor;
            // otherwise the cdr of its result is the argument list.
            if (tmp0 != null)
                return BindSecondPatternArgument(((Compound)tmp0).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream; }

        
        public Flowable BindSecondPatternArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required: an empty list, or a list of two or more, yields
            // the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// First pattern: functor z133097 with exactly two arguments, where the first is itself
        /// headed by m33092 with two arguments. For example, (z133097 (m33092 a b) c) binds m33088
        /// to a, z133089 to b and z133227 to c.
        /// </summary>
        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        { var tmp0 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097);
            if (tmp0 != null)
                return MatchFirstPatternArguments(((Compound)tmp0).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream; }

        public Flowable MatchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // With no arguments at all, the pattern fails at once.
            if (exp != Compound.nil)
            {
                Flowable fr = MatchInnerExpression(exp.car, cframe, env, globals);
                // flatmap passes each frame from the inner match to the continuation labelled 0.
                // The state array carries the remaining arguments, the environment and globals, in
                // the order that call unpacks them.
                return fr.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second stage of the first pattern: exactly one argument must remain after the inner
        /// expression, and it is bound to z133227, the same symbol the second pattern binds.
        /// </summary>
        public Flowable BindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the first argument of the first pattern is headed by functor m33092.
        /// </summary>
        public Flowable MatchInnerExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        { var tmp0 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092);
            if (tmp0 != null)
                return BindInnerExpressionParts(((Compound)tmp0).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream; }

        public Flowable BindInnerExpressionParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
                // Requires exactly two parts: the first is bound to m33088 and the second to
                // z133089, so (a) or (a b c) fails.
                if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dispatches flatmap continuations; the casts rely on the state layout built in
        /// MatchFirstPatternArguments. Any label other than 0 returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = BindRemainingArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

    }
}
