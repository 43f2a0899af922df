/*
 * Implements a pattern-matching closure. apply binds the incoming arguments under one key,
 * Evaluate reads the head of that value and tests it with MatchPattern, and on success Transform
 * builds the result in an environment extended with the matched frame. MatchPattern accepts only
 * an expression that passes the functor check against a fixed symbol and has exactly two
 * arguments, which BindArguments stores in a fresh frame. Transform applies one looked-up closure
 * twice for effect, then returns another closure applied to a computed value and the constant
 * z16457. A failed match yields Compound.nil or Globals.FALSE, depending on DefaultMatch.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The captured environment passed to the base class is read in apply as this.env.
	/// </summary>
	public class com_ms_win32_JOB_INFO_1_JobId:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_JOB_INFO_1_JobId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
			// mmpat builds the environment Evaluate works in from this.env, with args bound under
			// m5224, which Evaluate reads back.
			env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return Evaluate(env1, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//evaluate
			var _set1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			//new assignment
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ret1 = null;
			//new assignment
			Frame newframe = PairFrame.nil;
			// The comparison is by reference against the KStream.theEmptyStream singleton, which
			// marks failure; any other result counts as a match.
			if ((object)(_ret1 = MatchPattern(_set1, newframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Adjoining the matched frame lets Transform's lookup of z15255 resolve to the
				// first bound argument.
				env = env.adjoin((Frame)(object)_ret1.getHead());
				return Transform(env, globals); // end of binds
			}
			else if ((object)(_ret1 = DefaultMatch(_set1, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// This is reached only after the pattern fails. DefaultMatch echoes PairFrame.nil
				// back, so the outcome rests on that value's identity.
				env = env.adjoin((Frame)(object)_ret1.getHead());
				return Compound.nil; // default handler
			}
			// This is returned when neither the pattern nor the default produced a result.
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any input by returning the frame it was given unchanged; expr, env and globals
		/// are not read.
		/// </summary>
		public Flowable DefaultMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Transform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both forceAllSolutions calls run the z15229 closure to completion, first on m6436
			// and then on z16437, and discard the results, so only their effects and order matter.
			// The return then applies z15231 to a list of m5260's result for the first argument,
			// followed by z16457.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			//applyApplication
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16457).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Returns the frame of bindings on success or the empty stream on failure, never null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means a mismatch; otherwise its cdr is
			// taken as the argument list.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return BindArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required. For a tail (a b), z15255 is bound to a and
			// z15241 to b; a tail of length 1 or 3 fails.
			if (exp.Length() == 2)
			{
				// Bindings are added in argument order, with cdr advancing to the second element
				// between them.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			// The empty stream tells Evaluate to fall back to DefaultMatch.
			return KStream.theEmptyStream;
		}

	}
}
