/*
 * Implements a callable closure that matches its argument list against a pattern and then branches
 * on the shape of the matched value. apply binds the pattern in the closure's environment.
 * evaluateCases then tests the bound expression. An expression built on functor m18176 with
 * exactly two arguments gets those arguments bound, and evaluateMatchedCase runs. Any other shape
 * falls to a default case that yields the empty list.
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
	
	public class com_ms_win32_oleacc_EVENT_OBJECT_DEFACTIONCHANGE: ClosureAtom  {
		
		public  com_ms_win32_oleacc_EVENT_OBJECT_DEFACTIONCHANGE(Environment env): base(env) {}
		
		/// <summary>
		/// Matches args against the z118155 pattern in the captured env, then evaluates the cases
		/// in the environment the match returns.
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
			Sexp expr = env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable frameOrEmpty = null;
			Frame cframe = PairFrame.nil;
			
			// Cases are tried in order, each from an empty frame. A match returns a frame, a miss
			// returns KStream.theEmptyStream, and the bindings of the first match are adjoined to
			// env before its body runs.
			if ((frameOrEmpty = matchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) frameOrEmpty.getHead());
				 return evaluateMatchedCase(env,globals);
			}
			
			// matchDefaultPattern returns the frame it is given, so this fallback matches unless
			// that frame is the empty stream.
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
		/// Runs three calls in sequence. The first two are kept only for forcing their solutions;
		/// the third gives the result.
		/// </summary>
		public Flowable evaluateMatchedCase(Environment env, Globals globals) {
			// Calls m18160 with a one-element list holding the value of m22328, then forces all
			// solutions and drops them.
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
			// m18172 holds the first argument that bindPatternArguments bound.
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
			 // The result is m18162 applied to a two-item list: z118163 applied to the result of
			 // m18164 called with no arguments, then the constant z122579.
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
					 zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122579.cross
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
			// A non-null result is treated as a compound whose cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindPatternArguments(((Compound) exp).cdr, cframe, env, globals); else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only exactly two arguments match. For (a b), m18172 binds a and z118173 binds b. For
			// (a) or (a b c), the empty stream is returned, so evaluateCases goes on to the
			// default case.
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
