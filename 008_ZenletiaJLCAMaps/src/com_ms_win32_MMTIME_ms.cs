/*
 * Matches the head of the argument list passed to apply against a functor form with exactly two
 * arguments and, on a match, builds its result from calls looked up in the environment. apply
 * binds args through MUtils.mmpat, and Dispatch reads the expression back out of that environment.
 * MatchFunctor and BindArguments then produce a frame that binds the two arguments. Convert can
 * only see those bindings after Dispatch has adjoined that frame, so it must run after the adjoin.
 * If no match is made, Dispatch tries MatchDefault and then returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MMTIME_ms : ClosureAtom
	{
		public com_ms_win32_MMTIME_ms(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return Dispatch(env, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable test;
			Frame cframe = PairFrame.nil;
			// KStream.theEmptyStream marks a failed match; any other value carries the bindings
			// frame as its head, which is adjoined to the environment before Convert runs.
			if ((test = MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) test.getHead());
				return Convert(env, globals);
			}
			else if ((test = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) test.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given, so this branch is taken whenever PairFrame.nil is not the
		/// empty stream, and Dispatch then returns Compound.nil.
		/// </summary>
		public Flowable MatchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable Convert(Environment env, Globals globals)
		{
			var step = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160);
			// The same step function is applied in turn to three one-element lists, and
			// forceAllSolutions evaluates every result of each call before the next starts; the
			// results themselves are dropped.
			step.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			step.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			step.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			var result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162);
			// m18172 holds the first argument bound by BindArguments, and the m18178 function is
			// applied to that value alone.
			var converted = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals);
			// The final call receives a two-element list: the converted value followed by the
			// constant xxxxx.z118759.
			return result.apply(converted.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118759.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means expr is not the expected functor form;
			// otherwise its cdr holds the arguments that follow the functor.
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only exactly two arguments match: for (f a b) the cdr is (a b), so a is bound to
			// m18172 and b to z118173; any other count, including zero, yields the empty stream.
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
