/*
 * Matches one input against a two-argument pattern for the `m18176` functor and, on success, emits
 * a replacement. `apply` binds the arguments to `z118155` and hands the resulting environment to
 * `MatchInput`. `MatchInput` tries `MatchFunctorPattern`, which binds the two arguments to
 * `m18172` and `z118173`. If that pattern matches, `EmitReplacement` uses those bindings. If it
 * does not, the fallback `MatchAny` branch returns `Compound.nil`, and `Globals.FALSE` is returned
 * only when that fallback gives the empty stream.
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


	public class com_ms_win32_oleacc_DISPID_ACC_VALUE:ClosureAtom
	{
		
		public com_ms_win32_oleacc_DISPID_ACC_VALUE(Environment env):base(env)
		{
			
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment currentenv = null;
			// `MUtils.mmpat` pairs `args` with `z118155` in the captured environment; every later
			// lookup goes through the environment returned here.
			currentenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return MatchInput(currentenv, globals);
		}
		
		
		public Flowable MatchInput(Environment env, Globals globals)
		{
			// Only the head of the `z118155` binding is examined by the patterns below.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if((result = MatchFunctorPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The result's head is the new binding frame; adjoining it is what makes `m18172`
				// and `z118173` visible to `EmitReplacement`.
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
			// Hands back the given frame without looking at `expr`, making this the branch for
			// inputs the functor pattern rejected.
			return cframe;
		}
		
		
		public Flowable EmitReplacement(Environment env, Globals globals)
		{
			// Forces every solution of `m18160` applied to the value of `m22328` for its effects
			// only; the returned stream is ignored.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Passes the first matched argument (`m18172`) to `m21538`, again forcing all
			// solutions; this runs before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is built from the inside out: `m18164` is applied to nil, that value goes
			// through `z118163`, and that result plus the constant `z122529` become the arguments
			// of `m18162`.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122529).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from `wfeFunctorCheckExpression` means `exp` is not an `m18176`
			// functor expression.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindPatternArguments(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		
		
		public Flowable BindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, (x y) binds `m18172` = x and `z118173` = y, while a list of any other
			// length returns the empty stream and `MatchInput` falls back.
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
