/*
 * Rewrites one expression by testing it against a fixed series of structural shapes and building a
 * replacement from the first shape that fits. apply binds the incoming arguments with
 * MUtils.mmpat. z166407 then reads the expression back and tries seven matchers in order; each
 * returns a stream of binding frames, or KStream.theEmptyStream when it fails. A matcher walks the
 * argument list one element at a time: it binds the element, checks it with a guard that calls the
 * bound z164689 value, and hands the rest of the list on through flatmap with a numbered
 * GenericInternalFunction. call maps each number back to the next step, so the labels written in
 * the matchers and the cases in call must stay paired.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    
    /// <summary>
    /// The class declares no fields of its own. Each helper is an instance method, so a
    /// GenericInternalFunction built with this module can later reach call and resume the match at
    /// the right step.
    /// </summary>
    public class com_ms_dll_DllLib_write4 : ClosureAtom {
        /// <summary>
        /// Only forwards the environment to ClosureAtom. The env that apply hands to mmpat is not
        /// declared in this class, so it comes from the base class.
        /// </summary>
        public com_ms_dll_DllLib_write4(Environment env) : base(env) {
        }
        /// <summary>
        /// Entry point. The args list is bound against the pattern variable m64544, and the
        /// environment that results is the only one the matchers and output builders see. The exp
        /// parameter is not read here. The result is whatever z166407 returns: a built replacement,
        /// Compound.nil from the last branch, or Globals.FALSE.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            // z166407 reads m64544 back out of matchEnv, so the variable given to mmpat here and
            // the one looked up there must be the same name.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
            // matchEnv is passed in place of the closure's own env, so every lookup below starts
            // from the environment mmpat produced.
            return z166407(matchEnv, globals);
        }
        /// <summary>
        /// Tries seven shapes in a fixed order and returns on the first that yields a frame; later
        /// shapes are never tried after a success. Two pairs share a head and an element count and
        /// differ only in one guard: the four-element z164561 shapes (first and third), and the
        /// three-element z164583 shapes (second and fourth). The earlier shape of each pair wins
        /// when both guards would pass, so reordering the branches changes the output for such
        /// input. Shapes with different element counts cannot accept the same list.
        /// </summary>
        public Flowable z166407(Environment env, Globals globals) {
            // Only the head of m64544's value is matched. Anything after that head in the value is
            // never examined by the matchers below.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
            // matchresult is reused by every branch and holds the frame stream of the most recent
            // attempt.
            Flowable matchresult = null;
            // Each matcher starts from this empty frame. cframe is never reassigned here, so
            // bindings made during a failed attempt cannot carry into the next attempt; the last
            // branch passes PairFrame.nil directly, which is the same value.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            // The first shape is head z164561, then an m64576 term with exactly two parts, then
            // exactly three more elements, each passing a z164689 guard. For (z164561 (m64576 p q)
            // a b c) the frame holds z164573 = p, m64556 = q, z164557 = a, m64558 = b and z164703
            // = c. Only getHead of the result is used, so when a guard lets a frame through more
            // than once, the extra copies are dropped.
            if ((matchresult = m66426(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the frame makes the matched names visible to the lookups below. The
                // builder functions, such as z164563, z164579 and m64566, are bound by no matcher,
                // so they must already resolve in the environment that apply built.
                env = env.adjoin((Frame) matchresult.getHead());
                // Builds z164563 applied to two arguments. The first is z164579 of (m64566 of
                // z164573, the literal z166427); the second is z164565 of (m64566 of z164557,
                // m64566 of m64558, m64566 of z164703), in that order. Each
                // x.cross(Compound.consFunc, rest) conses x onto rest, so a chain ending in
                // Compound.nil is a proper argument list: a.cross(consFunc, b.cross(consFunc,
                // nil)) is the list (a b).
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166427).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((matchresult = z166443(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // The second shape is head z164583 with exactly three elements. The first element
                // must pass z164689 against m65018 applied to the literal z14487, and the other
                // two must pass z164689 against z164697's result. For (z164583 a b c) the frame
                // holds z164557 = a, m64558 = b and z164703 = c. With four elements, the last step
                // sees two items left and fails.
                env = env.adjoin((Frame) matchresult.getHead());
                // This shape drops all its bindings and calls z164631 with an empty argument list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
            } else if ((matchresult = m66462(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // The third shape has the same head and element count as the first. The only
                // difference in the match is the second element's guard, which compares against
                // z164697's result instead of m65018 of z14487. Because the first shape is tried
                // earlier, input that passes both guards never reaches this branch.
                env = env.adjoin((Frame) matchresult.getHead());
                // The output differs from the first shape only in z164565's first operand. Here it
                // is m64656 applied to (m64548 of the literal z18107, m64566 of z164557), rather
                // than m64566 of z164557 alone.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166427).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((matchresult = m66478(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // The fourth shape is the second shape with one change: the first element's guard
                // uses z164697's result. It runs only after the second shape's match has failed.
                env = env.adjoin((Frame) matchresult.getHead());
                // The result is the same as the second shape's: z164631 called with no arguments.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
            } else if ((matchresult = z166483(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // The fifth shape is head z164561, an m64576 term with two parts, and then exactly
                // two more elements taken without any guard. It needs three elements instead of
                // four, so it never accepts input that the first or third shape could take.
                env = env.adjoin((Frame) matchresult.getHead());
                // The output matches the third shape's without its last operand: this branch binds
                // only z164573, m64556, z164557 and m64558, so no z164703 is read.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166427).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((matchresult = z166485(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // The sixth shape is head z164583 with exactly two elements, bound straight to
                // z164557 and m64558 with no guard. Because it needs two elements, it cannot
                // overlap the three-element z164583 shapes above.
                env = env.adjoin((Frame) matchresult.getHead());
                // Builds m64584 applied to five operands: Globals.TRUE; z164585 of (m64586's
                // result, m64660's result); the literal z166427; z164587 of two z164661 calls; and
                // m64548 of the literal m7352. Each z164661 call receives m64662's result, then
                // z164663 of MUtils.theexecuting given a one-element list holding m64664 plus the
                // bound value, then a last item. That last item is m64548 of z18107 in the z164557
                // call and z164601's result in the m64558 call.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64584).apply(((Sexp) Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164585).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64586).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64660).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166427).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164601).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            } else if ((matchresult = m66486(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // m66486 ignores the expression and returns the frame it is handed, so whether
                // this branch is taken does not depend on the input's shape.
                env = env.adjoin((Frame) matchresult.getHead());
                // No names were bound, so the adjoin above adds nothing that is read. The result
                // is the empty list.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the incoming frame unchanged, whatever expr holds. It is the last matcher
        /// z166407 tries.
        /// </summary>
        public Flowable m66486(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Checks the head against z164583. When the check returns non-null, the result is treated
        /// as a Compound and its cdr, the argument list after the head, goes to m66484; otherwise
        /// the match fails with the empty stream.
        /// </summary>
        public Flowable z166485(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null) return m66484(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly two arguments. For (x y) the frame gains z164557 = x and then m64558 = y.
        /// For (x) or (x y z) the length test fails and nothing is bound.
        /// </summary>
        public Flowable m66484(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp.car));
                // Stepping exp before the second bind is what puts the second element, not the
                // first, into m64558.
                exp = ((Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Head test for the fifth shape. It shares the z164561 head with the first and third
        /// shapes, so only the element count and the guards below tell these shapes apart.
        /// </summary>
        public Flowable z166483(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null) return m66482(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument as an m64576 term, then continues with the remaining
        /// arguments for every frame that match yields. An empty list fails at once. The rest of
        /// the list, env and globals travel in state in the order that call casts them back:
        /// Compound, Environment, Globals.
        /// </summary>
        public Flowable m66482(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // z166481 yields either the empty stream or the frame holding z164573 and m64556.
                // flatmap feeds that frame to case 22 of call as its arg.
                Flowable matchresult = z166481(exp.car, cframe, env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 22;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Label 22 routes to the case in call that runs z166479 on state[0] with the
                // arriving frame. Changing the number here without changing call would send the
                // match to a different step.
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of the fifth shape. The two remaining elements are bound with no guard,
        /// z164557 first and m64558 second, onto the frame that came from the m64576 match. Any
        /// other count fails, which fixes this shape at three elements in all.
        /// </summary>
        public Flowable z166479(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The element must have head m64576 before m66480 matches its parts.
        /// </summary>
        public Flowable z166481(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null) return m66480(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two parts of an m64576 term: for (m64576 p q) the frame gains z164573 = p and
        /// m64556 = q. A term with one or three parts fails, which sinks the whole fifth shape.
        /// </summary>
        public Flowable m66480(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Head test for the fourth shape, which shares the z164583 head with the second and sixth
        /// shapes.
        /// </summary>
        public Flowable m66478(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null) return z166477(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first element to z164557 and filters it through z166467's guard before
        /// anything else, so the rest of the list is only examined once the first element passes.
        /// The next step is label 21.
        /// </summary>
        public Flowable z166477(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // The bind and the guard are composed inline. z166465 always returns a frame, and
                // z166467 turns that frame into either the empty stream or the frames that passed.
                Flowable matchresult = z166467(z166465(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 21;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second element of the fourth shape. It is bound to m64558 and guarded against z164697's
        /// result, then label 20 checks that exactly one element remains.
        /// </summary>
        public Flowable z166463(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m66472(m66470(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 20;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one element left, which fixes the fourth shape at three elements. That
        /// element becomes z164703 and is guarded like the others. For (c) it binds c; for (c d)
        /// the cdr test fails before any binding is made.
        /// </summary>
        public Flowable m66468(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m66476(m66474(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Turns a frame into a pass or a fail by evaluating z166473 in env extended with that
        /// frame. An empty guard result fails. A single value passes the frame through unless that
        /// value is Globals.FALSE. A stream of several values is flatmapped through label 19, which
        /// yields the frame once for each value that is not Globals.FALSE. A guard giving (true
        /// true) therefore yields the frame twice, and z166407 keeps only the first copy.
        /// </summary>
        public Flowable m66476(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                // The extended environment is passed only to the guard and not stored, so the
                // guard sees the bindings made so far. Later steps start again from the plain env
                // and depend on the frame they are given.
                consequent = z166473(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 19, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// Guard for z164703: calls the bound z164689 with z164703 and the result of calling
        /// z164697 with no arguments. m66476 only cares whether this result is empty,
        /// Globals.FALSE, or several values.
        /// </summary>
        public Flowable z166473(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds without inspecting the element, so any value, compound or not, reaches the guard.
        /// </summary>
        public Flowable m66474(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Applies the same three-way guard as m66476 to the m64558 binding, using z166469; label
        /// 18 handles guard results with several values.
        /// </summary>
        public Flowable m66472(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = z166469(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// Guard for m64558 in the fourth shape: z164689 of m64558 and z164697's result.
        /// </summary>
        public Flowable z166469(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the fourth shape's second element to m64558 with no check of its own; m66472 does
        /// the filtering.
        /// </summary>
        public Flowable m66470(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Guard on z164557 for the fourth shape, using m66464, with label 17 for results that have
        /// several values. This is the check that separates the fourth shape from the second.
        /// </summary>
        public Flowable z166467(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = m66464(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 17, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// Compares z164557 with z164697's result. In the second shape the same position is
        /// compared with m65018 of the literal z14487 instead (see z166429).
        /// </summary>
        public Flowable m66464(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the fourth shape's first element to z164557 before its guard runs.
        /// </summary>
        public Flowable z166465(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Head test for the third shape; it is reached only after the first shape has failed on
        /// the same z164561 head.
        /// </summary>
        public Flowable m66462(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null) return z166461(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first element must be an m64576 term, matched by m66446. The remaining list then
        /// continues through label 16 to the guarded second element.
        /// </summary>
        public Flowable z166461(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m66446(exp.car, cframe, env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 16;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second element of the third shape, bound to z164557. Its guard, m66448, compares it with
        /// z164697's result; this is the one place where the third shape's match departs from the
        /// first shape's m66412.
        /// </summary>
        public Flowable m66444(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = z166451(z166449(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 15;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Third element of the third shape, bound to m64558 and guarded by m66456; label 14 then
        /// requires exactly one element to remain.
        /// </summary>
        public Flowable z166447(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m66456(m66454(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 14;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Fixes the third shape at four elements: the last element becomes z164703 only if nothing
        /// follows it.
        /// </summary>
        public Flowable m66452(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m66460(m66458(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard step for z164703 in the third shape: it keeps the frame on a non-FALSE single
        /// value, and uses label 13 when the guard yields several values.
        /// </summary>
        public Flowable m66460(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = z166457(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of z164703 and z164697's result. The guard call is the same one used for the
        /// last element of every guarded shape.
        /// </summary>
        public Flowable z166457(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the third shape's last element to z164703.
        /// </summary>
        public Flowable m66458(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Guard step for m64558 in the third shape, with label 12 for results that have several
        /// values.
        /// </summary>
        public Flowable m66456(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = z166453(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of m64558 and z164697's result.
        /// </summary>
        public Flowable z166453(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the third shape's third element to m64558.
        /// </summary>
        public Flowable m66454(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Guard step for z164557 in the third shape, with label 11 for results that have several
        /// values.
        /// </summary>
        public Flowable z166451(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = m66448(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of z164557 and z164697's result, where the first shape's m66412 uses m65018 of
        /// z14487.
        /// </summary>
        public Flowable m66448(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the third shape's second element to z164557.
        /// </summary>
        public Flowable z166449(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// The first element of the third shape must have head m64576.
        /// </summary>
        public Flowable m66446(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null) return z166445(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two parts of the m64576 term to z164573 and m64556. Any part count other than
        /// two fails.
        /// </summary>
        public Flowable z166445(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Head test for the second shape, the first of the three z164583 shapes to be tried.
        /// </summary>
        public Flowable z166443(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null) return m66442(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first element to z164557 and guards it with m66432, which compares against
        /// m65018 of z14487. Only frames that pass continue, through label 10.
        /// </summary>
        public Flowable m66442(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m66432(m66430(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 10;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second element of the second shape, bound to m64558 and guarded by z166437; label 9 then
        /// checks for the final element.
        /// </summary>
        public Flowable m66428(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = z166437(z166435(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 9;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Fixes the second shape at three elements: one element must remain, and it becomes
        /// z164703.
        /// </summary>
        public Flowable z166433(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return z166441(z166439(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard step for z164703 in the second shape, with label 8 for results that have several
        /// values.
        /// </summary>
        public Flowable z166441(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = m66438(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of z164703 and z164697's result.
        /// </summary>
        public Flowable m66438(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the second shape's last element to z164703.
        /// </summary>
        public Flowable z166439(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Guard step for m64558 in the second shape, with label 7 for results that have several
        /// values.
        /// </summary>
        public Flowable z166437(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = m66434(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of m64558 and z164697's result.
        /// </summary>
        public Flowable m66434(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the second shape's second element to m64558.
        /// </summary>
        public Flowable z166435(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Guard step for z164557 in the second shape, with label 6 for results that have several
        /// values.
        /// </summary>
        public Flowable m66432(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = z166429(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of z164557 and the result of m65018 applied to a one-element list holding the
        /// literal z14487. This is the guard the fourth shape replaces with z164697's result.
        /// </summary>
        public Flowable z166429(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z14487).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the second shape's first element to z164557.
        /// </summary>
        public Flowable m66430(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Head test for the first shape, the first matcher z166407 tries.
        /// </summary>
        public Flowable m66426(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null) return z166425(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first element must be an m64576 term, matched by m66410. Every frame that match
        /// yields carries the rest of the list into label 5.
        /// </summary>
        public Flowable z166425(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m66410(exp.car, cframe, env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 5;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second element of the first shape, bound to z164557 and guarded by z166415 against
        /// m65018 of z14487. Passing frames move on to the third element through label 4.
        /// </summary>
        public Flowable m66408(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = z166415(z166413(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 4;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Third element of the first shape, bound to m64558 and guarded against z164697's result;
        /// label 3 then takes the last element.
        /// </summary>
        public Flowable z166411(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matchresult = m66420(m66418(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_write4 module = this;
                int label = 3;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matchresult.flatmap(new GenericInternalFunction(module, label, state));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Fixes the first shape at four elements: exactly one must remain, and it becomes z164703.
        /// </summary>
        public Flowable m66416(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m66424(m66422(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard step for z164703 in the first shape, with label 2 for results that have several
        /// values.
        /// </summary>
        public Flowable m66424(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = z166421(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of z164703 and z164697's result.
        /// </summary>
        public Flowable z166421(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the first shape's last element to z164703.
        /// </summary>
        public Flowable m66422(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Guard step for m64558 in the first shape, with label 1 for results that have several
        /// values.
        /// </summary>
        public Flowable m66420(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = z166417(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of m64558 and z164697's result.
        /// </summary>
        public Flowable z166417(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the first shape's third element to m64558.
        /// </summary>
        public Flowable m66418(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Guard step for z164557 in the first shape, with label 0 for results that have several
        /// values.
        /// </summary>
        public Flowable z166415(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else {
                Flowable consequent = null;
                consequent = m66412(env.adjoin((Frame) matchresult), globals);
                if (consequent == KStream.theEmptyStream) consequent = KStream.theEmptyStream;
                else if (consequent.isSingletonStream()) if (consequent != Globals.FALSE) consequent = matchresult; else consequent = KStream.theEmptyStream;
                else consequent = consequent.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
                return consequent;
            }
        }
        /// <summary>
        /// z164689 of z164557 and m65018 applied to the literal z14487. This is the check that the
        /// third shape's m66448 replaces.
        /// </summary>
        public Flowable m66412(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z14487).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the first shape's second element to z164557.
        /// </summary>
        public Flowable z166413(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// The first shape's first element must have head m64576.
        /// </summary>
        public Flowable m66410(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null) return z166409(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two parts of the m64576 term, z164573 first and m64556 second. A term with any
        /// other number of parts fails the first shape.
        /// </summary>
        public Flowable z166409(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Flowable) exp.car));
                exp = ((Compound) exp.cdr);
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Resumes a match for a numbered GenericInternalFunction. Guard cases receive one value of
        /// a guard result with several values as arg, with state[0] holding the frame under test;
        /// they return that frame, or the empty stream when arg is Globals.FALSE. Step cases
        /// receive a frame as arg, with state holding the rest of the list, env and globals, and
        /// run the next matcher with them.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable consequent = null;
            switch (label) {
                // Guards of the first shape: label 0 for z164557, 1 for m64558, 2 for z164703.
                case 0: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                case 1: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                case 2: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                // Steps of the first shape: 5 runs m66408 after the m64576 term, 4 runs z166411
                // after the second element, and 3 runs m66416 for the last element.
                case 3: consequent = m66416((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                case 4: consequent = z166411((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                case 5: consequent = m66408((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                // Guards of the second shape: 6 for z164557, 7 for m64558, 8 for z164703.
                case 6: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                case 7: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                case 8: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                // Steps of the second shape: 10 runs m66428 after the first element, and 9 runs
                // z166433 after the second.
                case 9: consequent = z166433((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                case 10: consequent = m66428((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                // Guards of the third shape: 11 for z164557, 12 for m64558, 13 for z164703.
                case 11: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                case 12: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                case 13: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                // Steps of the third shape: 16 runs m66444 after the m64576 term, 15 runs z166447
                // after the second element, and 14 runs m66452 for the last element.
                case 14: consequent = m66452((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                case 15: consequent = z166447((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                case 16: consequent = m66444((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                // Guards of the fourth shape: 17 for z164557, 18 for m64558, 19 for z164703.
                case 17: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                case 18: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                case 19: if (arg != Globals.FALSE) consequent = (Flowable) state[0]; else return KStream.theEmptyStream; break;
                // Steps of the fourth shape: 21 runs z166463 after the first element, and 20 runs
                // m66468 for the last.
                case 20: consequent = m66468((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                case 21: consequent = z166463((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
                // The fifth shape's single continuation: it binds the two trailing elements after
                // the m64576 term.
                case 22: consequent = z166479((Compound) state[0], (Frame)arg, ((Environment) state[1]), ((Globals) state[2])); break;
            }
            // Returns either the frame that passed a guard or the stream from the next matcher;
            // flatmap joins these across every value or frame it was fed.
            return consequent;
        }
    }
}
