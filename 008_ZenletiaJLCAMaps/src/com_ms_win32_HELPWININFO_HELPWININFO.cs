/*
 * Recognises a call whose functor is m5244 and which has exactly one argument, then rewrites it
 * through closures looked up in the environment. The public apply binds the raw argument list to
 * m5224 with MUtils.mmpat, and the second apply matches the head of that binding.
 * matchFunctor_HelpWinInfo checks the functor and hands the argument list to bindArgs_HelpWinInfo,
 * which returns a frame binding z15241 or the empty stream. A matching frame is adjoined to the
 * environment before rewrite_HelpWinInfo runs.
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
public class com_ms_win32_HELPWININFO_HELPWININFO : ClosureAtom
{
	public com_ms_win32_HELPWININFO_HELPWININFO (Environment env) : base(env)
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
		// The object casts make these reference comparisons against the shared
		// KStream.theEmptyStream instance, which matchFunctor_HelpWinInfo and bindArgs_HelpWinInfo
		// return on failure.
		if ((object) (res = matchFunctor_HelpWinInfo(expr, startFrame, env, globals)) != (object) KStream.theEmptyStream)
		{
			// The match result is read with getHead and cast to Frame, so z15241 becomes visible
			// to the rewrite.
			env = env.adjoin((Frame) res.getHead());
			return rewrite_HelpWinInfo(env, globals);
		}
		else if ((object) (res = matchDefault_HelpWinInfo(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
		{
			// matchDefault_HelpWinInfo hands back the PairFrame.nil it was given, so this branch
			// returns Compound.nil unless that frame is the empty stream instance itself.
			env = env.adjoin((Frame) res.getHead());
			return Compound.nil;
		}
		// Reached only when both match attempts returned the empty stream.
		return Globals.FALSE;
	}							

	/// <summary>
	/// Fallback that accepts any expression and adds no bindings.
	/// </summary>
	public Flowable matchDefault_HelpWinInfo(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}// matchDefault_HelpWinInfo 

	public Flowable rewrite_HelpWinInfo(Environment env, Globals globals)
	{
		// Runs first and only for its effect: z15229 is applied to a one-element list holding
		// z15743's value, and forceAllSolutions evaluates that result before it is dropped.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15743).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		// Evaluates m5246(z15247(z15231(m5232(z15233()), m5744), m5248())) innermost first. z15233
		// and m5248 get empty argument lists. m5744 is a constant read from xxxxx rather than
		// looked up in env.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5744).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable) null, (Kablok.Runtime.evaluator.Globals) globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}// rewrite_HelpWinInfo 

	public Flowable matchFunctor_HelpWinInfo(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null result means exp lacks functor m5244; otherwise cdr is the argument list after
		// the functor.
		if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null)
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
		// Requires exactly one argument. For (a), z15241 is bound to a; () and (a b) both fail
		// with the empty stream.
		if (((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable) exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// bindArgs_HelpWinInfo 

}//theClass
}//package
