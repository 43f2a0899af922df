/*
 * Implements a callable rule that binds its arguments under z166705 and tries guarded branches in
 * order, returning the first that matches or Globals.FALSE. evaluateRule selects the body, and
 * evaluateBody matches a list whose first element equals one of two literals, either directly or
 * as the inner expression of a typed expression. The rest of that list is bound as a segment. The
 * second literal and the rest-binding step are deferred through GenericPromise and
 * GenericInternalFunction objects, which keep their arguments in a state array and come back into
 * the class through call with a numeric label.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
   using Zenletia.Kablok.Runtime.utils;
   
   public class com_ms_dxmedia_Point2Bvr:ClosureAtom
   {
      public com_ms_dxmedia_Point2Bvr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		/// <summary>
		/// Binds args to the pattern variable z166705 in the environment this closure was built
		/// with; evaluateRule reads that same variable back from the returned environment.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment  env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			return evaluateRule(env, globals);
		}

		public Flowable evaluateRule(Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp _tTOP_0_ID_4_atomList_336_ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable matchframe0 = null;
            Frame cframe_0_0 = PairFrame.nil;
            // matchFirstPattern returns the frame it is given, so this branch runs whenever
            // PairFrame.nil is not the empty stream; the fallback and FALSE are reached only
            // otherwise.
            if ((matchframe0 = matchFirstPattern(_tTOP_0_ID_4_atomList_336_, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined; any further solutions are
                // dropped.
                env = env.adjoin((Frame)matchframe0.getHead());
                return evaluateBody(env, globals);
            }
            else if ((matchframe0 = matchFallbackPattern(_tTOP_0_ID_4_atomList_336_, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchframe0.getHead());
                return Compound.nil;
            }
            else return Kablok.Runtime.evaluator.Globals.FALSE;
		}

        public Flowable matchFallbackPattern(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
		/// <summary>
		/// Both successful branches make the same call and differ only in the second list element:
		/// m70282 when the argument list matched, m70284 when the default pattern is used.
		/// </summary>
		public Flowable evaluateBody(Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp _tTOP_1_ID_4_atomList_336_ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
			Flowable matchframe0 = null;
			Frame cframe_0_0=PairFrame.nil;
			if ((matchframe0 = matchArgumentList(_tTOP_1_ID_4_atomList_336_, cframe_0_0, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matchframe0.getHead());
				// Read from the inside out: m66732 is applied to z166733 crossed with consFunc and
				// nil, the result is crossed with consFunc ahead of m70282 crossed with nil, and
				// z166731 is applied to that list with a null expression.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70282.cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((matchframe0 = matchDefaultArguments(_tTOP_1_ID_4_atomList_336_, cframe_0_0, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matchframe0.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70284.cross(Compound.consFunc, Compound.nil)), null, globals);
			}
            else return Kablok.Runtime.evaluator.Globals.FALSE;
		}

        public Flowable matchDefaultArguments(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        public Flowable matchArgumentList(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeCheckExpression fails with the empty stream; otherwise the
			// checked value is cast to Compound and matched element by element.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return matchListElements((Compound)exp, cframe, env, globals);
			else
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable matchListElements(Compound  exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list fails. Otherwise flatmap passes each frame from matching the first
			// element to label 1 of call, which binds the tail. For example, with a three-element
			// list whose first element matches, m66728 holds a segment of the last two elements.
			if (exp != Compound.nil) return matchElementAlternatives(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
			else 
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable matchRestSegment(Compound  exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return bindRestSegment(exp, exp, cframe, env, globals);
		}

        public Flowable bindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m66728 to a SegmentAtom running from exp to Compound.nil, that is the whole
            // remaining list, which is an empty segment when exp is nil.
            return cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Compound)exp, Compound.nil)));
        }

		public Flowable matchElementAlternatives(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame pc0=cframe;
			Flowable result = null;
			result = matchFirstLiteral(exp, cframe, env, globals);
			// The first literal is matched now, and the second is deferred in a GenericPromise
			// that call runs as label 0; interleave merges frames from both alternatives into one
			// stream.
			return result.interleave(new GenericPromise(this,0,exp,pc0,env,globals));
		}

		public Flowable matchSecondLiteral(Sexp  exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds when exp equals m66722, or when it is a typed expression whose inner
			// expression equals m66722; the frame passes through with no new bindings.
			if (exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722) 
                || (exp.typedExpressionp() && exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
                )return cframe;
			else return KStream.theEmptyStream;
		}

		public Flowable matchFirstLiteral(Sexp  exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721) 
                || (exp.typedExpressionp() && exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
                )return cframe;
			else return KStream.theEmptyStream;
		}

        public Flowable matchFirstPattern(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        /// <summary>
        /// Label 0 reruns matchSecondLiteral from the four saved state values and ignores arg.
        /// Label 1 takes its frame from arg, the tail list from state[0], and the environment and
        /// globals from state[1] and state[2]. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label) {
			case 0: ret=matchSecondLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
			case 1: ret=matchRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
			}
			return ret;
		}
	}
}
