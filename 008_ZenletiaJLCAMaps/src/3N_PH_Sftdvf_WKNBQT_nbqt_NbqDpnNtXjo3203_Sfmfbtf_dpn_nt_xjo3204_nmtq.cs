/*
 * Defines three rewrite-rule closures for the Kablok runtime. Each closure recognises one
 * expression shape and rewrites it. Each apply first matches its argument list against the pattern
 * variable z118155 with MUtils.mmpat. EvaluateRule then takes the head of that binding and tries
 * MatchFieldAccess, which accepts only an expression with functor m18176 and exactly two
 * arguments, binding them to m18172 and z118173 in a fresh frame. On a match the frame is adjoined
 * to the environment, and RewriteFieldAccess first forces every solution of m18160 applied to the
 * z121445 value, then returns m18162 applied to the m18178 result for the first argument paired
 * with a per-class constant. The classes share every pattern and variable name from
 * pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq and differ only in that
 * constant, taken from its xxxxx table.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Rewrite rule whose result is built with the constant xxxxx.z121495. The environment given to
	/// the constructor goes to ClosureAtom, and apply matches against the inherited env.
	/// </summary>
	public class com_ms_win32_OFSTRUCT_Reserved1:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_OFSTRUCT_Reserved1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		/// <summary>
		/// mmpat matches the incoming argument list against z118155 using the closure's env and
		/// yields the environment that EvaluateRule reads. EvaluateRule looks z118155 up there, so
		/// the match must come before the rule runs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_p = null;
			env_p = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env); //Matching
			return EvaluateRule(env_p, globals);
		}
		
		/// <summary>
		/// Tries two cases in order: the field-access shape first, then the catch-all default. A
		/// matcher's non-empty result holds a frame of bindings, whose head is cast back to Frame
		/// and adjoined so the rewrite can look the bound names up. The result is the rewrite's
		/// output, Compound.nil from the default case, or Globals.FALSE when neither case yields a
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The rule inspects only the head of what z118155 is bound to.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			// Matching starts from the empty pair frame, so only bindings added by
			// BindFieldAccessArguments end up in the frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Every matcher here returns KStream.theEmptyStream to signal failure, so a failed
			// match is detected by comparing with that instance.
			if (!((s = MatchFieldAccess(p, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The adjoined frame is what makes m18172 visible to RewriteFieldAccess.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead());
				return RewriteFieldAccess(env, globals);
			}
			else if (!((s = MatchDefault(p, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// MatchDefault hands back the nil frame it is given, so this branch runs whenever
				// that frame is not the empty-stream instance. It then yields Compound.nil without
				// rewriting.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Catch-all case: it inspects nothing and returns the frame it receives, so its success
		/// depends only on the frame passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe);
		}
		
		/// <summary>
		/// Builds the replacement in two steps, and their order matters. First, m18160 is applied
		/// to the one-element list holding the z121445 value, and forceAllSolutions drives that
		/// stream to completion without keeping its values, so its effects happen before the result
		/// is built. Then m18178 is applied to the list holding the bound first argument, each of
		/// its solutions is consed onto a list containing xxxxx.z121495, and m18162 is applied to
		/// that two-element list. The stream from that last call is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Crossing with consFunc and Compound.nil wraps each solution in a one-element list: a
			// value v becomes (v), which serves as the argument list for m18160.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121445).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// For a first argument a, the call shape is m18162((m18178((a)) z121495)), with the
			// inner call's solutions supplying the first element.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121495).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts the expression only when wfeFunctorCheckExpression, checking against functor
		/// m18176, gives back a non-null expression. That result is treated as a Compound, and its
		/// cdr, the arguments after the functor, is passed on for binding. Any other shape yields
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) == null))
				return BindFieldAccessArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds positional arguments: for (a b), m18172 is bound to a and z118173 to b, and the
		/// extended frame is returned as the success value. A list of length 0, 1, or 3 or more
		/// yields the empty stream, so exactly two arguments are required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldAccessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Each addBinding result is assigned back to cframe, so the returned frame carries
				// both bindings.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same rule as com_ms_win32_OFSTRUCT_Reserved1, with identical matching and binding. Only the
	/// constant placed second in the m18162 argument list differs, xxxxx.z121505 here. A change to
	/// the shared pattern logic has to be made in all three classes.
	/// </summary>
	public class com_ms_win32_OFSTRUCT_Reserved2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_OFSTRUCT_Reserved2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		/// <summary>
		/// Matches the incoming arguments against z118155 before EvaluateRule reads that variable,
		/// exactly as in the other rules.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_p = null;
			env_p = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env); //Matching
			return EvaluateRule(env_p, globals);
		}
		
		/// <summary>
		/// Tries the field-access case, then the default case, and returns FALSE only when both
		/// report the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((s = MatchFieldAccess(p, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the match frame exposes m18172 to the rewrite.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead());
				return RewriteFieldAccess(env, globals);
			}
			else if (!((s = MatchDefault(p, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Returns its input frame unchanged, so the default case never adds bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe);
		}
		
		/// <summary>
		/// Runs the m18160 call to completion first, then returns m18162 applied to the m18178
		/// result for the bound first argument paired with xxxxx.z121505.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121445).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121505).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Requires functor m18176. On a non-null check result, its cdr goes to
		/// BindFieldAccessArguments; otherwise the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) == null))
				return BindFieldAccessArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments, binding the first to m18172 and the second to z118173.
		/// Other lengths fail with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldAccessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Third rule of the same form. Its rewrite pairs the m18178 result with xxxxx.z121515, and
	/// everything else matches the other two classes.
	/// </summary>
	public class com_ms_win32_OFSTRUCT_szPathName:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_OFSTRUCT_szPathName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		/// <summary>
		/// The pattern match against z118155 comes first because EvaluateRule looks that variable
		/// up in the environment returned here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_p = null;
			env_p = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env); //Matching
			return EvaluateRule(env_p, globals);
		}
		
		/// <summary>
		/// Same ordered case analysis: the field-access rewrite when MatchFieldAccess yields a
		/// frame, Compound.nil from the default case, otherwise Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			// Starting from PairFrame.nil keeps the frame limited to the two argument bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((s = MatchFieldAccess(p, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead());
				return RewriteFieldAccess(env, globals);
			}
			else if (!((s = MatchDefault(p, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Catch-all case that returns the frame it is given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe);
		}
		
		/// <summary>
		/// forceAllSolutions on the m18160 call makes that step finish before the returned m18162
		/// call is built around xxxxx.z121515.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121445).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121515).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Checks for functor m18176 and passes the argument list after it to
		/// BindFieldAccessArguments. A null check result means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) == null))
				return BindFieldAccessArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// For arguments (a b), the returned frame binds m18172 to a and z118173 to b. Any other
		/// count returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldAccessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				// The second argument is bound after advancing past the first, so argument order
				// decides which name each value gets.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
