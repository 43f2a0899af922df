/*
 * Pattern-matches a closure's argument list and rewrites the head of the matched value into a new
 * call form. apply binds the arguments against pattern m33076 and passes the resulting environment
 * to m36096. m36096 tries three matchers in a fixed order: m36100 (functor z133097 wrapping one
 * two-argument m33092 term), m36102 (m33104 with no arguments) and z136103 (accepts any input).
 * Each matcher returns either a Frame of bindings or KStream.theEmptyStream on failure, and the
 * first success decides which expression is built from the closure's environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

    public class com_ms_directX_DirectDrawBitmap_height : ClosureAtom
    {
        public com_ms_directX_DirectDrawBitmap_height(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Matches args against pattern m33076 in the environment captured by the base constructor,
        /// then leaves all case selection to m36096.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
            return m36096(matchEnv, globals);
        }

        public Flowable m36096(Environment env, Globals globals)
        {
            // Only the head of the value bound to m33076 is matched; the rest of that list plays
            // no part in choosing a case.
            Sexp _head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // The order matters: the z136103 case accepts any input, so it must stay last or it
            // would shadow the two specific cases.
            if ((result = m36100(_head, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the match frame makes the bound m33088 and z133089 visible to the
                // lookups below.
                env = env.adjoin((Frame)result.getHead());
                // Builds m33098(z133099(m33100(m33088), z122725), z133101()); each cross with
                // Compound.consFunc adds one element to an argument list ending in Compound.nil,
                // and every apply gets null as its expression.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122725.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } 
            else if ((result = m36102(_head, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // Builds z133105(FALSE, m33106(z133107(), m33108()), z122725, z133109(),
                // z133245()), a five-element argument list; the matched m33104 form binds nothing,
                // so every value comes from the closure environment.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122725.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            } 
            else if ((result = z136103(_head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // This case yields an empty list rather than FALSE.
                return Compound.nil;
            }
            // Reached only if all three matchers return the empty stream.
            return Globals.FALSE;
        }

        public Flowable z136103(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any expression and returns the incoming frame unchanged, adding no bindings.
            return cframe;
        }

        public Flowable m36102(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression counts as a functor match; the
            // compound's cdr then holds the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
                return z136101(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z136101(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only with zero arguments, e.g. (m33104) but not (m33104 x).
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable m36100(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
                return z136099(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z136099(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument: the list is non-nil and its cdr is nil.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m36098(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m36098(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The single argument must itself be an m33092 term.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
                return z136097(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z136097(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments; for (m33092 a b) this binds m33088 to a and z133089
            // to b, and any other length fails.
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
    }
}
