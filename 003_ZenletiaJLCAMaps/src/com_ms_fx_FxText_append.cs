/*
 * Dispatches on a single argument by pattern. apply binds the argument list to the pattern held in
 * xxxx.m8 and takes the head of that binding. z12359 then tries seven matchers in a fixed order;
 * each returns a binding frame or KStream.theEmptyStream. The first matcher that succeeds has its
 * first frame adjoined to the environment, and its branch builds the result by applying functions
 * looked up in that environment to argument lists chained with cross and Compound.consFunc.
 * Matchers check a functor, count and bind the remaining arguments, and some keep a frame only
 * when a test evaluated with those bindings is not Globals.FALSE. When a step yields a stream
 * rather than a single frame, the work continues through GenericInternalFunction objects that call
 * back into call with an integer label.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Holds no fields of its own; apply reads this.env from the base ClosureAtom when binding
	/// arguments, and every other method works only on the frames, environments and globals passed
	/// to it.
	/// </summary>
	public class com_ms_fx_FxText_append : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

    	#region Constructors

        /// <summary>
        /// The environment given here becomes the base into which apply matches each call's
        /// arguments through MUtils.mmpat.
        /// </summary>
        public com_ms_fx_FxText_append(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :base(env) {
        }

    	#endregion
    	#region Apply methods

        /// <summary>
        /// Only args and globals affect the result. The argument list is bound first, and the
        /// resulting environment alone drives case selection in z12359.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // mmpat binds args against the symbol xxxx.m8 inside the closure environment. z12359
            // reads the value back by the same symbol, so the two references must stay in step.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, this.env);
            // Whatever z12359 returns is the closure's value: a built expression, Compound.nil
            // from the fallback case, or Globals.FALSE when nothing matches.
            return z12359(env, globals);
        }

        /// <summary>
        /// Tries the seven case matchers in a fixed order and evaluates the body of the first that
        /// succeeds. Failure is detected by reference comparison with KStream.theEmptyStream, so
        /// every matcher must return that exact instance when it does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12359(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The value bound to xxxx.m8 is treated as a list, and only its head is dispatched on.
            // Any further elements never reach a matcher.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ktyp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            // Reassigned inside each else-if test. After a success it holds the winning case's
            // match stream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // The same starting frame is passed to every matcher. Each matcher reassigns only its
            // own parameter, so bindings gathered by a failed case are not visible to the next.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Case one requires functor z131, a first argument of the form m24 with two elements
            // bound to m20 and z121, and exactly three further arguments bound to z125, m26 and
            // z127. Cases three and five also use z131 but need exactly one trailing argument, so
            // the argument count keeps them apart.
            if ((match = m2364(ktyp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first frame of the match stream is used. Adjoining it brings the case's
                // bound symbols into scope for every lookup in the body.
                env = env.adjoin(match.getHead());
                // Builds m1868 applied to two values. The first is z11869 of (z11873 of m20, the
                // constant z12365). The second is m1872 of three values: z11987 of (m2366 of
                // (z11823 of z12367, m392), z11873 of z125), then z11873 of m26, then z11873 of
                // z127. Every nested apply receives a null Flowable and the same globals.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12365).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2366).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12367).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((match = z12369(ktyp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Case two matched: functor m34 with exactly three arguments, bound by m2368 to
                // z125, m26 and z127. It is tried before the one-argument m34 cases four and six.
                env = env.adjoin(match.getHead());
                // Builds m2370 applied to five values: Globals.FALSE; m2030 of (z12031(),
                // z12371()); the constant z12365; m2372 of three z12373 results; and z11823 of
                // z12353. Each z12373 call takes m2374(), then z12375 of MUtils.theexecuting with
                // a list holding m2376 and one bound value (z125, m26 and z127 in turn). The third
                // value is m2366 of (z11823 of z12367, m392) for z125, and z12025() for both m26
                // and z127.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2370).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2030).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12031).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12371).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12365).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2372).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12373).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2374).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12375).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2376, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125)).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2366).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12367).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12373).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2374).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12375).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2376, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26)).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12025).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12373).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2374).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12375).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2376, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127)).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12025).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12353).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((match = m2386(ktyp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Case three matched: functor z131, an m24 pair bound to m20 and z121, and one
                // further argument bound to m76 that passed the z12381 test. Because this runs
                // before case five, an argument accepted by both tests is handled here.
                env = env.adjoin(match.getHead());
                // Builds m1868 of two values. The first is the same as in case one, z11869 of
                // (z11873 of m20, z12365). The second is m1872 of the single value z11873 of m76.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12365).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((match = m2392(ktyp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Case four matched: functor m34 with exactly one argument bound to m76, accepted
                // because z12387 (z1103 of m76 and m2380()) was not FALSE.
                env = env.adjoin(match.getHead());
                // Has the same outer shape as case two: m2370 of FALSE, m2030 of (z12031(),
                // z12371()), z12365, m2372 of one value, and z11823 of z12353. That single value
                // is z12373 of m2374(), z12375 of MUtils.theexecuting with m2376 and m76, and
                // z12393().
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2370).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2030).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12031).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12371).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12365).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2372).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12373).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2374).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12375).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2376, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76)).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12393).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12353).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((match = m2402(ktyp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Case five matched: the same shape as case three, but m76 passed the
                // stricter-looking test z1103 of m76 and z1391 of (m2380(), m392). This case is
                // reached only after case three rejected the argument.
                env = env.adjoin(match.getHead());
                // Builds m1868 of the shared first value, z11869 of (z11873 of m20, z12365), and
                // m1872 of one value. That value is z11987 of (m2366 of (z11823 of z12367, m392),
                // z11873 of m76).
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12365).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2366).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12367).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((match = m2408(ktyp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Case six matched: the same shape as case four, but tested with z1103 of m76 and
                // z1391 of (m2380(), m392). It is reached only after case four rejected the
                // argument.
                env = env.adjoin(match.getHead());
                // Matches the case four body except that the single z12373 call ends with m2366 of
                // (z11823 of z12367, m392) instead of z12393().
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2370).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2030).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12031).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12371).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12365).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2372).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12373).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2374).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12375).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2376, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76)).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2366).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12367).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12353).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((match = z12409(ktyp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Fallback case: z12409 returns the frame it receives, so this branch is taken
                // whenever that frame is not KStream.theEmptyStream. Adjoining it brings in no
                // case-specific bindings.
                env = env.adjoin(match.getHead());
                // Returns Compound.nil; the fallback builds nothing from the argument.
                return Compound.nil;
            } else {
            // Reached only when every matcher, z12409 included, returned KStream.theEmptyStream.
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
        }

        /// <summary>
        /// Succeeds by handing back cframe unchanged. It neither inspects expr nor adds bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12409(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            { return cframe; }

        /// <summary>
        /// Matcher for case six. A non-null result from wfeFunctorCheckExpression with functor m34
        /// counts as a match, and its cdr goes to z12407. Otherwise the case fails with
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2408(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            // The checked expression is cast to Compound so that its cdr, the list after the
            // functor, can be walked.
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null) return z12407(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Accepts exactly one argument: exp must be non-nil and its cdr nil. For example, (m34 a)
        /// passes with a, while (m34) and (m34 a b) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12407(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame from m2404 goes straight to the m2406 filter, which decides whether the
            // case holds.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  return m2406(m2404(exp.car, cframe, env, globals), env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Test filter for case six. It evaluates z12403 with the candidate frame adjoined. An
        /// empty result fails, and a single FALSE fails. A single other value keeps matchresult. A
        /// multi-valued result is flat-mapped through call label 6, which keeps matchresult once
        /// for each value that is not FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2406(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty match has nothing to test, so the case fails without evaluating z12403.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable filtered = null;
            // The FALSE check compares the singleton stream itself with Globals.FALSE by
            // reference, so only that instance rejects. Any other single value accepts.
            filtered = z12403(env.adjoin(matchresult), globals); if (filtered == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                filtered = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (filtered.isSingletonStream()) if (filtered != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                filtered = matchresult;
                else filtered = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
            filtered = filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, matchresult)); return filtered;}}

        /// <summary>
        /// Test for case six: applies z1103 to m76 and to z1391 of (m2380(), m392). All names are
        /// looked up in the environment that carries the case's m76 binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12403(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            { return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2380).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }

        /// <summary>
        /// Binds the sole argument to m76 without checking its form. The frame returned by
        /// addBinding is assigned back and returned as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2404(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
                        return cframe;
                     }

        /// <summary>
        /// Matcher for case five: requires functor z131 and passes the remaining argument list to
        /// z12401.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2402(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return z12401(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Matches the first argument against the m24 form via m2396. For each frame that yields,
        /// call label 5 runs m2394 on the remaining arguments, starting from that frame. An empty
        /// argument list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12401(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp.cdr, env and globals become state[0], state[1] and state[2] of the continuation,
            // and call reads them back in that order.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m2396(exp.car, cframe, env, globals)
                .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Second half of case five: exactly one argument must remain after the m24 form. It is
        /// bound to m76 on top of the frame from m2396 and then filtered by m2400.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2394(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            return m2400(m2398(exp.car, cframe, env, globals), env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Filter for case five. It uses the same decision rules as m2406 but tests z12397 and
        /// continues through call label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2400(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable filtered = null;
            // The test runs in env extended by the candidate frame, so z12397 sees m20, z121 and
            // m76 together.
            filtered = z12397(env.adjoin(matchresult), globals); if (filtered == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                filtered = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (filtered.isSingletonStream()) if (filtered != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                filtered = matchresult;
                else filtered = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
            filtered = filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, matchresult)); return filtered;}}

        /// <summary>
        /// Uses the same expression as z12403: z1103 of m76 and z1391 of (m2380(), m392). Cases
        /// five and six therefore apply identical acceptance tests to their m76 value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12397(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            { return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2380).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }

        /// <summary>
        /// Adds m76 to the frame that already holds m20 and z121 from z12395, so the case five body
        /// can refer to both m20 and m76.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2398(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
                        return cframe;
                     }

        /// <summary>
        /// Matches the m24 form that opens case five. The two-element check is done by z12395.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2396(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return z12395(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Binds exactly two elements, the first to m20 and the second to z121; any other length
        /// fails. For example, arguments (x y) of an m24 form give m20 = x and z121 = y, while (x)
        /// or (x y z) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12395(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2)
            {
            // Each addBinding result is assigned back to cframe, so the returned frame carries
            // both bindings on top of whatever the caller passed in.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        return cframe;
                     }
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Matcher for case four: functor m34, with its arguments sent to z12391.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2392(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null) return z12391(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Exactly one argument is allowed; it is bound to m76 by m2388 and filtered by m2390. A
        /// count of zero or two or more fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12391(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  return m2390(m2388(exp.car, cframe, env, globals), env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Filter for case four. It uses the same decision rules as m2406, testing z12387 and
        /// continuing through call label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2390(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable filtered = null;
            // The candidate frame is adjoined only for this test. The frame returned on success is
            // matchresult itself, not the extended environment.
            filtered = z12387(env.adjoin(matchresult), globals); if (filtered == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                filtered = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (filtered.isSingletonStream()) if (filtered != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                filtered = matchresult;
                else filtered = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
            filtered = filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, matchresult)); return filtered;}}

        /// <summary>
        /// Test for case four: z1103 of m76 and m2380(). It lacks the z1391 wrapper and the m392
        /// argument that z12397 and z12403 add.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12387(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            { return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2380).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }

        /// <summary>
        /// Binds the sole m34 argument to m76 on the empty starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2388(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
                        return cframe;
                     }

        /// <summary>
        /// Matcher for case three: functor z131, with its arguments sent to z12385.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2386(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return z12385(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Has the same structure as z12401. The first argument must match m24 through z12379, and
        /// for each resulting frame call label 2 continues with z12377 on the rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12385(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // With no arguments after the functor, the case fails before any m24 check is made.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z12379(exp.car, cframe, env, globals)
                .flatmap(new
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Exactly one argument must follow the m24 form; it is bound to m76 by m2382 and checked
        /// by m2384.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12377(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            return m2384(m2382(exp.car, cframe, env, globals), env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Filter for case three, using z12381 and call label 1; otherwise it is the same as m2406.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2384(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable filtered = null;
            // For example, if z12381 returns a single value other than Globals.FALSE, the frame in
            // matchresult is returned unchanged. If it returns Globals.FALSE, the case fails and
            // z12359 moves on to case four.
            filtered = z12381(env.adjoin(matchresult), globals); if (filtered == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                filtered = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (filtered.isSingletonStream()) if (filtered != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                filtered = matchresult;
                else filtered = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
            filtered = filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, matchresult)); return filtered;}}

        /// <summary>
        /// Uses the same expression as z12387: z1103 of m76 and m2380(), evaluated with m20, z121
        /// and m76 in scope.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12381(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            { return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2380).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }

        /// <summary>
        /// Adds m76 to the frame holding m20 and z121 from m2378.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2382(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
                        return cframe;
                     }

        /// <summary>
        /// Matches the m24 form that opens case three; m2378 checks that it has two elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12379(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return m2378(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Pair binder identical to z12395 and z12361: two elements are bound to m20 and z121, and
        /// any other count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2378(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        return cframe;
                     }
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Matcher for case two: functor m34, with its arguments passed to m2368.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12369(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null) return m2368(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Binds exactly three arguments, in order, to z125, m26 and z127; any other count fails.
        /// For example, (m34 a b c) binds z125 = a, m26 = b and z127 = c, while (m34 a) fails here
        /// and falls through to case four.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2368(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3)
            {
            // Each step binds exp.car and then advances exp to its cdr. The order of the
            // addBinding calls therefore fixes which argument each symbol receives.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        return cframe;
                     }
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Matcher for case one: functor z131, with its arguments passed to z12363.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2364(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return z12363(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Matches the first argument as an m24 pair via m2362. For each resulting frame, call
        /// label 0 runs m2360 on the rest. For example, (z131 (m24 p q) a b c) binds m20 = p, z121
        /// = q, z125 = a, m26 = b and z127 = c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12363(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp.cdr, env and globals are captured in that order as state[0], state[1] and
            // state[2] for call.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m2362(exp.car, cframe, env, globals)
                .flatmap(new
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Three-argument binder for case one. It gives the same bindings as m2368, but extends the
        /// frame passed in from m2362, which already holds m20 and z121, instead of the empty
        /// starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2360(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        return cframe;
                     }
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Matches the m24 form that opens case one; the length check is in z12361.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2362(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp = null;
            if ((functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return z12361(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functorExp)).cdr, cframe, env, globals);
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        /// <summary>
        /// Two-element binder for case one: m20 first, then z121. It fails for any other length,
        /// which makes case one fail too.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12361(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                        exp = exp.cdr;
                        return cframe;
                     }
            else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    	#endregion
    	#region Applicable function internal representation

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects created in this class.
        /// label selects the step, and state holds the extra constructor arguments in order. arg is
        /// the stream element being flat-mapped: a frame for the matching steps and a test value
        /// for the filter steps.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (label)
            {
                // Label 0, from z12363: arg is a frame already holding m20 and z121, and m2360
                // binds the three remaining arguments onto it.
                case 0: r = m2360((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                // Label 1, from m2384: keeps the stored frame state[0] for each test value other
                // than Globals.FALSE, and yields theEmptyStream for FALSE.
                case 1: if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
                // Label 2, from z12385: continues case three with z12377 on the remaining
                // arguments, starting from the frame produced by z12379.
                case 2: r = z12377((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                // Label 3, from m2390: the filter step for case four, with the same keep-or-drop
                // rule as label 1.
                case 3: if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
                // Label 4, from m2400: the filter step for case five, with the same keep-or-drop
                // rule as label 1.
                case 4: if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
                // Label 5, from z12401: continues case five with m2394 on the remaining arguments,
                // starting from the frame produced by m2396.
                case 5: r = m2394((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                // Label 6, from m2406: the filter step for case six, with the same keep-or-drop
                // rule as label 1.
                case 6: if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
                // A label not created in this class leaves r as null, and null is returned.
                default: break;
            }
            // Filter labels that reject have already returned theEmptyStream; every other label
            // reaches here with r set by its step.
            return r;
        }

    	#endregion

    }//class

}//package
