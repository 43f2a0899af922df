/*
 * Matches the argument list of a call against patterns and rewrites it. apply binds the arguments
 * to z166705 through MUtils.mmpat, and m67316 takes the head of that binding; its first rule binds
 * nothing and passes control to z167319, which examines the head of z166719. There, a compound
 * whose first element is z166721 or m66722 (bare or typed) has its remaining elements captured as
 * a segment, and every successful branch builds a call to z166731. Each matcher returns a frame of
 * new bindings on success and KStream.theEmptyStream on failure.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_dxmedia_BooleanBvr : ClosureAtom
    {
        public com_ms_dxmedia_BooleanBvr(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Entry point from the evaluator; the environment returned by mmpat layers the argument
        /// bindings over this.env, and every later lookup goes through it.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
            return this.m67316(env, globals);
        }

        public Flowable m67316(Environment env, Globals globals)
        {
            // Only the first solution of the argument binding is used, taken with getHead.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;

            // Rules are tried in order: the first matcher that does not return the empty stream
            // wins, its first frame is adjoined to env, and that rule's body runs; if none
            // matches, the result is Globals.FALSE.
            if ((flowable = this.z167317(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                return this.z167319(env, globals);
            }
            else if ((flowable = this.z167331(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all rule: it accepts any expression and returns the incoming frame with no new
        /// bindings.
        /// </summary>
        public Flowable z167331(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Second stage, which dispatches on the head of z166719 in the same first-match-wins order
        /// as m67316.
        /// </summary>
        public Flowable z167319(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;

            if ((flowable = this.z167327(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                // Builds the argument list [result of m66732 applied to the one-element list
                // (z166733), m67328] by consing from the tail with cross and consFunc, then
                // applies z166731 to that list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67328).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((flowable = this.z167329(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                // Fallback for heads that fail the z167327 pattern; it makes the same call as the
                // branch above, but with m67330 as the second argument.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67330).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
                return Globals.FALSE;
        }

        public Flowable z167329(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Pattern: a compound whose first element matches z167321 and whose remaining elements are
        /// bound as a segment. When wfeCheckExpression yields null, the expression is unsuitable
        /// and the match fails with the empty stream.
        /// </summary>
        public Flowable z167327(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return this.m67326((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m67326(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list fails. Otherwise the car is matched first, and each frame it yields
            // reaches call label 1 as arg, which then binds the cdr; e.g. (z166721 x y) matches
            // the car and binds m66728 to the segment (x y).
            if (exp != Compound.nil)
                return this.z167321(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 1: it receives the frame produced by matching the car and binds
        /// the rest of the list.
        /// </summary>
        public Flowable m67320(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.z167325(exp, exp, cframe, env, globals);
        }

        public Flowable z167325(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment runs from exp to Compound.nil, the end of the list, so (z166721) on its
            // own binds m66728 to a segment that starts at Compound.nil.
            return cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable z167321(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame tmp_cframe = cframe;
            Flowable flowable = null;
            flowable = this.z167323(exp, cframe, env, globals);
            // Alternation: z167323 tests for z166721 at once, while the GenericPromise defers the
            // m66722 test (call label 0) until the stream is forced. interleave merges both, so
            // either atom lets the car match, and tmp_cframe holds the entry frame for the
            // deferred branch.
            return flowable.interleave(new GenericPromise(this, 0, new object[] { exp, tmp_cframe, env, globals }));
        }

        public Flowable m67324(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds without binding when exp is m66722 itself or a typed expression wrapping
            // it; any other value fails with the empty stream.
            if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
                    return KStream.theEmptyStream;

            return cframe;
        }

        public Flowable z167323(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same test as m67324, but for z166721.
            if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
                    return KStream.theEmptyStream;

            return cframe;
        }

        public Flowable z167317(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Dispatch for deferred work: label 0 comes from the GenericPromise in z167321, and label
        /// 1 from the flatmap function in m67326, where arg carries the frame from the previous
        /// match step. Any other label yields null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 0:
                    result = this.m67324((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    result = this.m67320((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }

            return result;
        }
    }
}
