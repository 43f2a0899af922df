/*
 * Recognises a call whose functor is m5258 and which has exactly two arguments, binding the first
 * to z15255 and the second to z15241. The public apply binds the raw arguments to m5224 through
 * MUtils.mmpat, and the second apply matches the head of that binding. A successful match adjoins
 * the frame to the environment and returns what rewrite_HelpWinInfo builds. Otherwise the default
 * case, which returns its frame unchanged, decides between Compound.nil and Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_HELPWININFO_dy : ClosureAtom
{
	public com_ms_win32_HELPWININFO_dy (Environment env) : base(env)
	{
	}

	public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Environment matchEnv;
		matchEnv = Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
		return apply(matchEnv, globals);
	}

	public Flowable apply(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
		Flowable res;
		Frame startFrame = PairFrame.nil;
		// Failure is detected by reference identity with KStream.theEmptyStream, not by value
		// equality.
		if ((object) (res = matchFunctor_HelpWinInfo(expr, startFrame, env, globals)) != (object) KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) res.getHead());
			return rewrite_HelpWinInfo(env, globals);
		}
		else if ((object) (res = matchDefault_HelpWinInfo(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
		{
			// Any expression that fails the functor or arity check ends here with Compound.nil,
			// provided PairFrame.nil is not the empty stream instance.
			env = env.adjoin((Frame) res.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
	}							

	public Flowable matchDefault_HelpWinInfo(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}// matchDefault_HelpWinInfo 

	public Flowable rewrite_HelpWinInfo(Environment env, Globals globals)
	{
		// Evaluated only for its effect before the result is built; forceAllSolutions drives
		// z15229's result stream over z15743's value to completion.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15743).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		// Computes z15231(m5260(z15255), m5764). The first matched argument goes alone to m5260,
		// and z15231 receives that result and the constant m5764 as a two-element list.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5764).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}// rewrite_HelpWinInfo 

	public Flowable matchFunctor_HelpWinInfo(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Only expressions with functor m5258 go on to argument binding.
		if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
		{
			return bindArgs_HelpWinInfo(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// matchFunctor_HelpWinInfo 

	public Flowable bindArgs_HelpWinInfo(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// A list of length 2 is required. For (p q), p is bound to z15255 and q to z15241; one or
		// three arguments yield the empty stream.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable) exp.car));
			// Stepping to the cdr makes car the second argument for the next binding.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// bindArgs_HelpWinInfo 

}//theClass
}//package
