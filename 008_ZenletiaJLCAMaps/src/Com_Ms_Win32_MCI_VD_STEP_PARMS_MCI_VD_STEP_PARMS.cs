/*
 * Implements a closure that rewrites one form: the head of its argument list must be a call to
 * functor z112789 with exactly one argument, which is bound to m12774. buildResult then builds the
 * replacement from closures looked up in the environment. apply leads to evaluate, which tries
 * matchPattern and then matchDefault. A successful match's frame is adjoined before buildResult
 * runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_VD_STEP_PARMS_MCI_VD_STEP_PARMS : ClosureAtom
	{
		
		public com_ms_win32_MCI_VD_STEP_PARMS_MCI_VD_STEP_PARMS(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env2 = null;
			// mmpat returns the environment in which m12756 holds args, and evaluate reads only
			// the head of that value.
			env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return evaluate(env2, globals);
		}
		
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable stream = null;
			Frame cframe = PairFrame.nil;
			if ((stream = matchPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) stream.getHead());
				return buildResult(env, globals);
			}
			else if ((stream = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchDefault hands back the PairFrame.nil it gets, so a failed pattern yields
				// Compound.nil unless that frame equals the empty stream.
				env = env.adjoin((Frame) stream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable buildResult(Environment env, Globals globals)
		{
			// Its result is discarded, and forceAllSolutions drains every solution before the
			// return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16162).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// From the inside out: z112765 gets no arguments, m12764 gets (that result), z112763
			// gets (m12764's result, z116163), m12792 gets (that, z112793 of no arguments), and
			// z112791 gets (m12792's result). Each cross(Compound.consFunc, tail) puts a value in
			// front of tail to form these lists.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116163.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return matchArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list or two or more arguments gives the empty stream. For (f x), x is bound
			// to m12774 and the frame itself is the match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
