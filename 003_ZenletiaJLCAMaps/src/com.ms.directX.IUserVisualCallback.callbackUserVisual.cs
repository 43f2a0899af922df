/*
 * Rewrites one s-expression through a rule closure. apply binds its arguments to the m60892
 * variable, and evaluateRule takes the head of that value and tries three shapes in order. The
 * call shape is functor z160911 with a two-item m60908 form followed by five items. The
 * declaration shape is functor m60920 with exactly five items. Each of these binds its items into
 * a frame, which is adjoined to the environment before its branch builds a new expression from
 * functions looked up there. The call shape is matched in two steps: the target form first, then
 * each resulting frame is flatmapped through call with label 0 into bindCallArguments; after both
 * shapes, matchAny gives Compound.nil on success and Globals.FALSE otherwise.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// A ClosureAtom whose base keeps the environment passed to the constructor; apply matches
    /// incoming arguments against that stored env, and every later lookup goes through environments
    /// derived from it.
    /// </summary>
    public class com_ms_directX_IUserVisualCallback_callbackUserVisual : ClosureAtom {
        public com_ms_directX_IUserVisualCallback_callbackUserVisual(Environment env) : base(env) { }
        /// <summary>
        /// Matches args against the m60892 pattern in the captured env. evaluateRule then looks
        /// names up in the resulting nenv, not the captured env, so m60892 must be bound by that
        /// match. exp is not read.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment nenv = null;
            nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
            return evaluateRule(nenv, globals);
        }
        /// <summary>
        /// The order of tests matters: the call shape is tried before the declaration shape, and
        /// matchAny comes last. Each successful matcher yields a frame as r1's head, and adjoining
        /// it makes the bound names resolvable through env.lookupVariable in the branch body.
        /// Globals.FALSE is returned only when no matcher succeeds.
        /// </summary>
        public Flowable evaluateRule(Environment env, Globals globals) {
            // Only the head of the bound value is inspected; any further elements of that value
            // play no part in choosing a branch.
            Sexp head1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable r1 = null;
            // Every pattern starts from the empty frame PairFrame.nil, and bindings accumulate
            // onto it through addBinding.
            Frame cframe = PairFrame.nil;
            if ((r1 = matchCallPattern(head1, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)r1.getHead());
                // Builds the result from functions looked up in env, using
                // x.cross(Compound.consFunc, tail) as a cons so that chains ending in Compound.nil
                // form argument lists. The outer m60914 gets two items. The first is z160915
                // applied to [m60916 of the target's m60904 value, the constant z163987]. The
                // second is z160917 applied to five items: m60912 pairs of an m60896-wrapped
                // constant and a converted bound value (z127423 with m60934, m13128 with m60936
                // passed through m61024 and z161545 with m5032, m27168 with z160937, m27438 with
                // m61122), plus z160935 unpaired in second place.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
                            .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z163987).cross(Compound.consFunc, Compound.nil)),
                        (Flowable)null, globals)
                    .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z127423).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m27168).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m27438).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals)
                        .cross(Compound.consFunc, Compound.nil))))),
                        (Flowable)null, globals)
                    .cross(Compound.consFunc, Compound.nil)),
                    (Flowable)null, globals);
            } else if ((r1 = matchDeclarationPattern(head1, cframe, env, globals)) != KStream.theEmptyStream) {
                // This frame comes from matchDeclarationPattern, so it binds only the five
                // declaration items and not the target's m60904 and z160905.
                env = env.adjoin((Frame)r1.getHead());
                // Calls z160921 with five items: Globals.TRUE, m60922 of z160923's no-argument
                // result, the constant z163987, m60924 of a five-entry list, and m60896 of m7352.
                // Each entry is z160943 applied to [m60944(), or z160947() for the third entry;
                // z160945 of MUtils.theexecuting on a one-item m60946 form and a bound value;
                // m60896 of a constant]. The bound values m60934, z160935, m60936, z160937 and
                // m61122 pair with z127423, m4976, m13128, m27168 and m27438. Four of these
                // pairings match the call branch, and z160935's m4976 has no counterpart there.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
                    .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z163987).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z127423).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m4976).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m27168).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m27438).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals)
                            .cross(Compound.consFunc, Compound.nil))))),
                            (Flowable)null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))),
                    (Flowable)null, globals);
            } else if ((r1 = matchAny(head1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // Reached only after both specific shapes fail. The frame is whatever matchAny
                // returned, and the result is the empty list Compound.nil rather than
                // Globals.FALSE.
                env = env.adjoin((Frame)r1.getHead());
                return Compound.nil;
            } else
                return Globals.FALSE;
        }
        /// <summary>
        /// Binds nothing and never inspects expr. It returns the frame it was given, so success
        /// depends only on that frame not being KStream.theEmptyStream.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression accepts exp with functor m60920. The
        /// returned Compound's cdr, the items after the functor, goes to bindDeclarationArguments.
        /// A rejected expression yields KStream.theEmptyStream, which evaluateRule reads as no
        /// match.
        /// </summary>
        public Flowable matchDeclarationPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
                return bindDeclarationArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly five items. For example, (m60920 a b c d e) binds m60934=a, z160935=b,
        /// m60936=c, z160937=d and m61122=e. Four or six items return theEmptyStream rather than a
        /// partial frame. Walking car and cdr in this order ties each position to its name, so
        /// reordering the lines changes which value each name gets.
        /// </summary>
        public Flowable bindDeclarationArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 5) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The call shape is functor z160911 with a target form first and five more items. For
        /// example, (z160911 (m60908 t u) a b c d e) binds m60904=t and z160905=u, then a through e
        /// to the same five names as the declaration shape.
        /// </summary>
        public Flowable matchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
                return matchCallArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list fails at once. Otherwise the first item must be the target form.
        /// Each frame from that match is passed to call with label 0, which binds the remaining
        /// items, and flatmap joins the results into one stream.
        /// </summary>
        public Flowable matchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // The target frame extends cframe, so the later bindings add to it rather than
                // starting fresh.
                Flowable r1 = matchTargetPattern(exp.car, cframe, env, globals);
                // Anonymous function call.
                com_ms_directX_IUserVisualCallback_callbackUserVisual ___obj = this;
                // Label 0 selects the bindCallArguments branch in call; changing it requires
                // changing call to match.
                int ___i = 0;
                // The order is fixed by call: state[0] is the rest of the list after the target,
                // state[1] the environment and state[2] the globals.
                object[] ___state = new object[] { exp.cdr, env, globals };
                return r1.flatmap(new GenericInternalFunction(___obj, ___i, ___state));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses the same five-item rule and binding order as bindDeclarationArguments. Here it is
        /// applied to the items after the target form and to a frame that already holds m60904 and
        /// z160905.
        /// </summary>
        public Flowable bindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 5) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only a form headed by m60908; anything else ends the call match with
        /// theEmptyStream.
        /// </summary>
        public Flowable matchTargetPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
                return bindTargetArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly two items: (m60908 t u) binds m60904=t and z160905=u, and any other length
        /// fails.
        /// </summary>
        public Flowable bindTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Dispatch point for GenericInternalFunction callbacks, where arg is a frame produced by
        /// matchTargetPattern and is cast to Frame. Only label 0 is handled; any other label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable returnValue = null;
            if (label == 0) {
                returnValue = bindCallArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            }
            return returnValue;
        }
    }
}
