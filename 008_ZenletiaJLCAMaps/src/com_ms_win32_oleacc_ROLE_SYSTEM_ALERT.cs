/*
 * Maps a two-operand call whose functor matches xxxx.m18176 onto a result expression ending in the
 * constant xxxxx.z123219. apply stores the argument list in the environment, and dispatch pulls it
 * back out and runs matchRule then bindArguments to build a frame. With that frame adjoined,
 * applyRule makes two effect-only calls before building the returned expression. If the match
 * fails, dispatch takes the matchDefault path.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_oleacc_ROLE_SYSTEM_ALERT:ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_ALERT(Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
		{
			
			Environment _local_env = null;
			// The full argument list is bound under xxxx.z118155, the name dispatch reads first,
			// starting from this closure's own env.
			_local_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return  dispatch(_local_env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  dispatch(Environment env, Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _local_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _local_answer = null;
			Frame _local_cframe = PairFrame.nil;
			
			if(!((_local_answer = matchRule(_local_expr, _local_cframe, env, globals)) == KStream.theEmptyStream))
			{
				
				env = env.adjoin((Frame) _local_answer.getHead());
				
				
				// applyRule reads the bound operands from env, so it runs only after the matched
				// frame has been adjoined.
				return  applyRule(env, globals);
			}
			
			if(!((_local_answer = matchDefault(_local_expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				
				env = env.adjoin((Frame) _local_answer.getHead());
				
				
				return Compound.nil;
			}
			
			// Reached only when both matchRule and matchDefault yield the empty stream.
			return Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  applyRule(Environment env, Globals globals)
		{
			
			// Applies xxxx.m18160 to the value of xxxx.m22328 as its only argument. The stream is
			// forced and discarded, so this call runs before the returned expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			

			// Passes the first bound operand, xxxx.m18172, to xxxx.m21538. The second operand,
			// xxxx.z118173, is not read in applyRule.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			

			


 // xxxx.m18164 is applied to no arguments, and its result is wrapped as the single argument of
 // xxxx.z118163. That value, followed by xxxxx.z123219, is the argument list of xxxx.m18162, whose
 // stream is returned.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123219.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil)), null, globals);

		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			

			
			// A null result from wfeFunctorCheckExpression means the functor did not match.
			// Otherwise exp is reassigned and its cdr, the operands after the functor, is bound.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			
			
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For operands (x y) this adds m18172→x, then z118173→y to the frame. Any count other
			// than two returns the empty stream.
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
