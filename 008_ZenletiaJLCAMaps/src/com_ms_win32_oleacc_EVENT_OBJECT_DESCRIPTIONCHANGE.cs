/*
 * Implements a callable closure that matches its arguments against a pattern and then branches on
 * the shape of the first bound value. apply performs the match. evaluateCases first tries the
 * functor case, which needs an m18176 expression with exactly two arguments; on success it binds
 * them and runs evaluateMatchedCase. Otherwise it takes the default case, whose result is the
 * empty list.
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
	
	public class com_ms_win32_oleacc_EVENT_OBJECT_DESCRIPTIONCHANGE: ClosureAtom  {
		
		public  com_ms_win32_oleacc_EVENT_OBJECT_DESCRIPTIONCHANGE(Environment env): base(env) {}
		
		/// <summary>
		/// Binds args to the z118155 pattern in the closure's env with MUtils.mmpat, then evaluates
		/// the cases in the resulting environment.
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
			// The head of the value bound to z118155 is the expression the cases test.
			Sexp expr = env.lookupVariable(zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable frameOrEmpty = null;
			Frame cframe = PairFrame.nil;
			
			// A case succeeds when it returns something other than KStream.theEmptyStream. Its
			// frame is adjoined to env so the case body can look up the bound names.
			if ((frameOrEmpty = matchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) frameOrEmpty.getHead());
				 return evaluateMatchedCase(env,globals);
			}
			
			// Because matchDefaultPattern echoes the frame it is given, this branch catches
			// whatever the functor case rejected and returns the empty list.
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
		/// The two forced calls run first and their results are discarded. Only the third call's
		/// value is returned.
		/// </summary>
		public Flowable evaluateMatchedCase(Environment env, Globals globals) {
			// cross with consFunc and nil builds a one-element argument list around the value of
			// m22328.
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
			// Passes m18172, bound from the first argument of the matched expression.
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
			 // called with no arguments, followed by the constant z122589.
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
					 zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122589.cross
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
			// A non-null result from the check is cast to a compound, and its cdr, the argument
			// list, is bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, zalreNor_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindPatternArguments(((Compound) exp).cdr, cframe, env, globals); else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Any length other than two yields the empty stream. For (x y), x is bound to m18172
			// and y to z118173.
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
