/*
 * Three closure atoms each handle one rewrite rule. apply binds the incoming argument list to the
 * symbol m12756 through MUtils.mmpat. Dispatch takes the head of that binding and tests it with
 * MatchPattern, which checks the functor with WfeHelper.wfeFunctorCheckExpression; MatchArguments
 * then checks the argument count and binds each argument to a fixed symbol. On a match the
 * resulting frame is added to the environment, and Rewrite builds the output by calling functions
 * looked up there; otherwise Dispatch tries MatchDefault and then returns Globals.FALSE. The
 * classes share one dispatch skeleton and differ only in the functor tested, the argument shape
 * and the Rewrite expression.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
/// <summary>
/// Matches an expression with functor z112777 and exactly two arguments, and rewrites it from the
/// first argument and the constant z117325.
/// </summary>
public class com_ms_win32_MIDIOUTCAPS_dwSupport : ClosureAtom
{
	public com_ms_win32_MIDIOUTCAPS_dwSupport(Environment env)
	: base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment matchEnv = null;
		// Binds the whole argument list under m12756 in an environment built from the captured
		// env; Dispatch reads it back under the same symbol, so both places must agree.
		matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, (Compound) args, env);
		return this.Dispatch(matchEnv, globals);
	}
	
	public Flowable Dispatch(Environment env, Globals globals)
	{
		// Only the head of the bound value is inspected, so the first element of the argument list
		// is the expression being matched.
		Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable res;
		Frame cframe = PairFrame.nil;
		// Matching starts from the empty PairFrame.nil; a match yields a stream whose head is the
		// frame of bindings, and adjoining it lets Rewrite look the pattern variables up by name.
		if ((res = this.MatchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)res.getHead()));
			return this.Rewrite(env, globals);
		}
		else if ((res = this.MatchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)res.getHead()));
			return Compound.nil;
		}
		// Reached when neither MatchPattern nor MatchDefault gives a non-empty result.
		return Globals.FALSE;
	}
	
	/// <summary>
	/// Returns the frame it was given unchanged; Dispatch passes PairFrame.nil, so this fallback
	/// adds no bindings and the caller gets Compound.nil.
	/// </summary>
	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	
	/// <summary>
	/// First applies z112761 to a one-element list holding the value of z117425 and forces all its
	/// solutions, discarding them; the returned value is computed only after that call has run.
	/// </summary>
	public Flowable Rewrite(Environment env, Globals globals)
	{
		((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)).apply(((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425)).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();

		// Computes z112763 applied to two arguments: z112779 applied to the value bound to
		// z112773, and the constant z117325. Each cross with Compound.consFunc puts one argument
		// in front of the rest of the list, which ends in Compound.nil.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117325).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null from the functor check means the head does not carry the expected functor;
		// otherwise the cdr of the returned compound is the argument list without the functor.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
		{
			return this.MatchArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Only exactly two arguments match: for (a b), a is bound to z112773 and b to m12774,
		// while (a) or (a b c) give the empty stream and Dispatch falls back.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
			exp = exp.cdr;			
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Uses the same dispatch as the class above but with functor z112789 and a single argument; its
/// rewrite builds a nested call from zero-argument functions and the constant m17426.
/// </summary>
public class com_ms_win32_MIDIOUTCAPS_MIDIOUTCAPS : ClosureAtom
{
	public com_ms_win32_MIDIOUTCAPS_MIDIOUTCAPS(Environment env)
	: base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment matchEnv = null;
		matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, (Compound) args, env);
		return this.Dispatch(matchEnv, globals);
	}
	
	public Flowable Dispatch(Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable res;
		Frame cframe = PairFrame.nil;
		if ((res = this.MatchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)res.getHead()));
			return this.Rewrite(env, globals);
		}
		else if ((res = this.MatchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)res.getHead()));
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	
	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	
	public Flowable Rewrite(Environment env, Globals globals)
	{
		((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)).apply(((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425)).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
		// Evaluates innermost first: z112765 with no arguments, then m12764 on that result, then
		// z112763 on that value and m17426. Next m12792 runs on that value together with the
		// result of z112793 called with no arguments, and finally z112791 runs on the single
		// resulting value. The z112761 call above runs before all of these, as in the other rules.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17426).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
	}
	
	public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Tests functor z112789 instead of the z112777 used by the other two classes.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
		{
			return this.MatchArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Accepts a list of exactly one element, meaning non-empty with an empty tail: (a) binds a
		// to m12774, while () or (a b) return the empty stream.
		if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Uses the same pattern and argument bindings as the first class; only the constant in Rewrite
/// differs, z16889 instead of z117325.
/// </summary>
public class com_ms_win32_MIDIOUTCAPS_szPname : ClosureAtom
{
	public com_ms_win32_MIDIOUTCAPS_szPname(Environment env)
	: base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment matchEnv = null;
		matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, (Compound) args, env);
		return this.Dispatch(matchEnv, globals);
	}
	
	public Flowable Dispatch(Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable res;
		Frame cframe = PairFrame.nil;
		if ((res = this.MatchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)res.getHead()));
			return this.Rewrite(env, globals);
		}
		else if ((res = this.MatchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)res.getHead()));
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	
	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	
	public Flowable Rewrite(Environment env, Globals globals)
	{
		((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)).apply(((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425)).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
		// Builds z112763 applied to z112779 of the first argument and the constant z16889, after
		// the z112761 call above has been forced.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z16889).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
		{
			return this.MatchArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Uses the same two-argument check as the first class: the first argument is bound to
		// z112773 and used in Rewrite, and the second to m12774.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
			exp = exp.cdr;			
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
} // end namespace Zenletia.JLCA.Maps
