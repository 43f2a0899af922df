/*
 * Matches the head of the argument list passed to apply against a functor form with exactly two
 * arguments and, on a match, builds its result from calls looked up in the environment. apply
 * binds args through MUtils.mmpat, and Dispatch reads the expression back out of that environment.
 * MatchFunctor and BindArguments then produce a frame that binds the two arguments. Convert relies
 * on Dispatch adjoining that frame first, since it looks those bindings up. Without a match,
 * Dispatch tries MatchDefault and finally returns Globals.FALSE.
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
	public class com_ms_win32_MMTIME_wTime : ClosureAtom
	{
		public com_ms_win32_MMTIME_wTime(Environment env) : base(env)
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
			// Any value other than KStream.theEmptyStream is a successful match whose head is the
			// bindings frame; adjoining it is what makes the arguments visible to Convert.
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
		/// Hands back the frame it receives, so this fallback succeeds whenever PairFrame.nil is
		/// not the empty stream, and Dispatch then yields Compound.nil.
		/// </summary>
		public Flowable MatchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable Convert(Environment env, Globals globals)
		{
			var step = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160);
			// Each of these three calls passes a one-element list to the same step function;
			// forceAllSolutions evaluates every result before the next call, and nothing from them
			// is kept.
			step.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			step.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			step.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			var result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162);
			// The m18178 function is applied only to the first bound argument, which BindArguments
			// stored under m18172.
			var converted = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals);
			// The returned call gets the converted value followed by the constant xxxxx.m18756 as
			// a two-element list.
			return result.apply(converted.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18756.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null check result rejects expr as the wrong functor form; a non-null result is a
			// compound whose cdr lists the arguments.
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The arity must be exactly two: for (f a b), a goes to m18172 and b to z118173; a
			// shorter or longer list, empty included, returns the empty stream.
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
