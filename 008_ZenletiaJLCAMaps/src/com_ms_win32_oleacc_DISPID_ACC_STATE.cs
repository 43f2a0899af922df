/*
 * Rewrites one input expression by pattern matching. `apply` binds the arguments to `z118155`.
 * `MatchInput` then tests the head of that binding with `MatchFunctorPattern`, which accepts an
 * expression for the `m18176` functor that has exactly two arguments and binds them to `m18172`
 * and `z118173`. On a match, `EmitReplacement` runs two calls for their effects and returns the
 * built replacement. Otherwise the catch-all `MatchAny` branch yields `Compound.nil`, and
 * `Globals.FALSE` is left for an empty-stream result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{


	public class com_ms_win32_oleacc_DISPID_ACC_STATE:ClosureAtom
	{
		
		public com_ms_win32_oleacc_DISPID_ACC_STATE(Environment env):base(env)
		{
			
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment currentenv = null;
			// `MUtils.mmpat` matches `args` against `z118155` within the closure's captured
			// environment, and `MatchInput` reads only from the environment it returns.
			currentenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return MatchInput(currentenv, globals);
		}
		
		
		public Flowable MatchInput(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// The functor pattern is tried first; an empty stream means either the functor check
			// failed or the argument count was not two.
			if((result = MatchFunctorPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the result is the frame of new bindings, so adjoining it lets
				// `EmitReplacement` look up `m18172` and `z118173`.
				env = env.adjoin((Frame)result.getHead());
				return EmitReplacement(env, globals);
			}
			else if((result = MatchAny(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}
		
		
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame it was passed unchanged and never inspects `expr`, so this branch
			// accepts any input the functor pattern rejected.
			return cframe;
		}
		
		
		public Flowable EmitReplacement(Environment env, Globals globals)
		{
			// Applies `m18160` to an argument list built by crossing the value of `m22328` with
			// `consFunc` and nil, and forces all solutions so its effects happen now; the value is
			// discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Runs after the `m18160` call and before the result is built, passing the first
			// matched argument (`m18172`) to `m21538`.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is built inside out: `m18164` is applied to nil, that value goes to
			// `z118163`, and its result followed by the constant `z122519` forms the argument list
			// for `m18162`.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122519).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// `wfeFunctorCheckExpression` yields null unless `exp` fits the `m18176` functor; the
			// cdr of the returned compound is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindPatternArguments(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		
		
		public Flowable BindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, an argument list (a b) has length 2, binding `m18172` = a and `z118173`
			// = b, while (a) or (a b c) gives the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}
	}
}
