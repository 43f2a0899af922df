/*
 * Produces a result for the head of the argument list passed to apply through a fixed sequence of
 * calls looked up in its environment, without reading that head at all. apply binds args through
 * MUtils.mmpat, and Dispatch reads the expression back out. MatchPattern and MatchDefault each
 * return the frame they are given. Whether Convert runs, or Compound.nil is returned, therefore
 * depends only on whether PairFrame.nil differs from the empty stream.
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
	public class com_ms_win32_MOUSEHOOKSTRUCT : ClosureAtom
	{
		public com_ms_win32_MOUSEHOOKSTRUCT(Environment env) : base(env)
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
			// Both matchers return PairFrame.nil unchanged, so if MatchPattern fails, MatchDefault
			// fails too and Dispatch returns Globals.FALSE.
			if ((test = MatchPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		public Flowable MatchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable Convert(Environment env, Globals globals)
		{
			// The m18160 function is applied once to a one-element list holding the m18804 value,
			// and forceAllSolutions evaluates every result before the conversion starts; those
			// results are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18804).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			var result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162);
			var converter = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163);
			// m18164 is called with an empty argument list, and its value is then passed alone to
			// the converter.
			var value = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals);
			var converted = converter.apply(value.cross(Compound.consFunc, Compound.nil), null, globals);
			// The final call receives the converted value followed by the constant xxxxx.z118805.
			return result.apply(converted.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118805.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
