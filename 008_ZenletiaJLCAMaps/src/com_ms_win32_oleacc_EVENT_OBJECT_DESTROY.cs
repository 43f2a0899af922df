/*
 * Implements a callable closure that pattern-matches its arguments and dispatches on the matched
 * expression. apply binds the z118155 pattern. evaluateCases then tries two cases in order. The
 * functor case needs an m18176 expression with exactly two arguments: it binds them, runs two
 * forced calls, and returns a third call's result. The default case returns the empty list.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
	
	public class com_ms_win32_oleacc_EVENT_OBJECT_DESTROY: ClosureAtom  {
		
		public  com_ms_win32_oleacc_EVENT_OBJECT_DESTROY(Environment env): base(env) {}
		
		/// <summary>
		/// Matches args to the z118155 pattern in the captured env with MUtils.mmpat, then
		/// evaluates cases in the environment that results.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(
				 zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, 
				args, 
				env 
			);
			return evaluateCases(matchedEnv, globals);
		} 
		
		public Flowable evaluateCases(Environment env, Globals globals) {
			// The case tests use the head of the value bound to z118155.
			Sexp expr = env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable frameOrEmpty = null;
			Frame cframe = PairFrame.nil;
			
			// Each case starts from an empty frame and returns either a frame or
			// KStream.theEmptyStream. On a match, the frame's bindings extend env before the case
			// body runs.
			if ((frameOrEmpty = matchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) frameOrEmpty.getHead());
				 return evaluateMatchedCase(env,globals);
			}
			
			// matchDefaultPattern returns its input frame, so this fallback matches unless that
			// frame is the empty stream.
			if ((frameOrEmpty = matchDefaultPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) frameOrEmpty.getHead());
				 return Compound.nil;
			}
			
			return Globals.FALSE;
		}
		
		public Flowable matchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
			 return cframe;
		}
		
		/// <summary>
		/// The first two calls only force their solutions, and their results are discarded. The
		/// last call supplies the return value.
		/// </summary>
		public Flowable evaluateMatchedCase(Environment env, Globals globals) {
			// Calls m18160 with a one-element list of the m22328 value, formed by cross with
			// consFunc and nil.
			env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply
			(
				env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross
				(
					Compound.consFunc, 
					Compound.nil
				), 
				 null, 
				globals
			).forceAllSolutions();;
			// Passes m18172, the first argument bound by the functor match.
			env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply
			(
				env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross
				(
					Compound.consFunc, 
					Compound.nil
				), 
				 null, 
				globals
			).forceAllSolutions();;
			 // Returns m18162 applied to a two-item list: z118163 applied to the value of m18164
			 // called with no arguments, then the constant z122599.
			 return env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply
			(
				env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply
				(
					env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply
					(
						Compound.nil, 
						 null, 
						globals
					).cross
					(
						Compound.consFunc, 
						Compound.nil
					), 
					 null, 
					globals
				).cross
				(
					Compound.consFunc, 
					 zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122599.cross
					(
						Compound.consFunc, 
						Compound.nil
					)
				), 
				 null, 
				globals
			);
		}
		
		public Flowable matchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// When the check passes, its result is taken as a compound and the cdr is handed on as
			// the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindPatternArguments(((Compound) exp).cdr, cframe, env, globals); else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The match succeeds only for exactly two arguments: (p q) binds m18172 to p and
			// z118173 to q. Any other count returns the empty stream, and evaluateCases falls to
			// the default case.
			if ((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = exp.cdr;
				 return cframe;
			} else 
			{
				return KStream.theEmptyStream;
			}
		} 
	}
}
