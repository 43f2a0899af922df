/*
 * Implements a closure that matches its arguments against one pattern variable and takes the head
 * of that binding as the subject expression. It then tries two signatures in order. The first
 * signature passes on its frame unchanged, and when that frame differs from the empty stream,
 * reduceSuccess_0 makes its calls and returns the final one's result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_OVLY_WINDOW_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_WINDOW_PARMS(Environment env)  : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(Symbols.xxxx.m12756, args, env);
			return mainPath_0(newEnv, globals);
		}
		public Flowable mainPath_0(Environment env, Globals globals)
		{
			Sexp self = env.lookupVariable(Symbols.xxxx.m12756).getHead();
			Flowable multipleParent = null;
			Frame cframe = PairFrame.nil;
			// The first signature whose result differs from the empty stream wins, and its frame
			// is adjoined to the environment. A match on the second signature yields Compound.nil,
			// and a match on neither yields Globals.FALSE.
			if ((multipleParent = matchSignature_0(self, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) multipleParent.getHead());
				return reduceSuccess_0(env, globals);
			}
			else if ((multipleParent = matchSignature_1(self, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) multipleParent.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Never inspects expr, so the outcome rests only on how PairFrame.nil compares with
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable matchSignature_0(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable reduceSuccess_0(Environment env, Globals globals)
		{
			// This call runs only for its effect: forceAllSolutions drives the stream returned by
			// z112761 to completion, and the result is then dropped.
			env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.m15582).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The result is z112763 applied to two items: m12764's result for the output of
			// z112765 on an empty list, then the constant z115583.
			return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.m12764).apply(env.lookupVariable(Symbols.xxxx.z112765).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Symbols.xxxxx.z115583.cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		public Flowable matchSignature_1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
