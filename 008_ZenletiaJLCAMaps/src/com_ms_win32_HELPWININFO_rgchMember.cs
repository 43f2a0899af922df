/*
 * Matches a call with functor m5258 and exactly two arguments, binding them in order to z15255 and
 * z15241. It then rewrites the call through closures taken from the environment. MUtils.mmpat
 * first binds the incoming argument list to m5224, and the second apply matches the head of that
 * binding. On success the match frame is adjoined to env and rewrite_HelpWinInfo builds the
 * result. Otherwise the default case returns Compound.nil, falling back to Globals.FALSE only if
 * that case also yields the empty stream.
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
public class com_ms_win32_HELPWININFO_rgchMember : ClosureAtom
{
	public com_ms_win32_HELPWININFO_rgchMember (Environment env) : base(env)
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
		// The casts to object force identity comparison with the shared empty stream that the
		// matchers return on failure.
		if ((object) (res = matchFunctor_HelpWinInfo(expr, startFrame, env, globals)) != (object) KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) res.getHead());
			return rewrite_HelpWinInfo(env, globals);
		}
		else if ((object) (res = matchDefault_HelpWinInfo(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
		{
			// The frame returned by matchDefault_HelpWinInfo carries no bindings, so the adjoin
			// adds nothing the Compound.nil result depends on.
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
		// Evaluated first, purely for effect: forceAllSolutions exhausts z15229 applied to
		// z15743's value, and that result is discarded.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15743).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		// Computes z15231(m5260(z15255), z15783). The value is the first argument passed through
		// m5260, paired with the constant z15783 from xxxxx.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15783).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}// rewrite_HelpWinInfo 

	public Flowable matchFunctor_HelpWinInfo(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null check result means the functor is not m5258, and matching fails with the empty
		// stream.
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
		// Exactly two arguments are required. Given (p q), p binds to z15255 and q to z15241;
		// other lengths fail.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable) exp.car));
			// After this step, car is the second argument.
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
