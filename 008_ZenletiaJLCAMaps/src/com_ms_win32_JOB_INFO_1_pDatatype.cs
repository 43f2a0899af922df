/*
 * Matches a single argument against a fixed functor and, when it carries exactly two arguments,
 * evaluates a result built with the constant z12903. The arguments arrive through apply, which
 * binds them under m5224 in an environment derived from the captured one. Evaluate reads that
 * binding's head and calls MatchPattern, which checks the functor and hands the argument tail to
 * BindArguments. On a match, the new frame is adjoined and Transform runs two forced applications
 * of z15229 for effect before returning the application of z15231. On a mismatch, Evaluate returns
 * Compound.nil or Globals.FALSE depending on DefaultMatch.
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
	public class com_ms_win32_JOB_INFO_1_pDatatype:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment passed to the base class is the scope apply later extends through mmpat.
		/// </summary>
		public com_ms_win32_JOB_INFO_1_pDatatype(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
			// The argument list must be bound under m5224 here, because Evaluate looks it up by
			// that same key.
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
			// MatchPattern signals failure only with the theEmptyStream singleton, hence the
			// reference comparison.
			if ((object)(_ret1 = MatchPattern(_set1, newframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// The adjoined frame provides the z15255 binding that Transform reads.
				env = env.adjoin((Frame)(object)_ret1.getHead());
				return Transform(env, globals); // end of binds
			}
			else if ((object)(_ret1 = DefaultMatch(_set1, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// This is the default path, used when the pattern did not match; its result is nil
				// rather than a transformed value.
				env = env.adjoin((Frame)(object)_ret1.getHead());
				return Compound.nil; // default handler
			}
			// This is returned if the default frame is itself the empty stream.
			return Globals.FALSE;
		}
		public Flowable DefaultMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Performs no test and simply returns its cframe argument.
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Transform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z15229 is applied first to m6436 and then to z16437, and forceAllSolutions runs each
			// stream fully while its value is discarded. The return then applies z15231 to m5260's
			// result on the first argument, followed by z12903.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			//applyApplication
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z12903).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Yields either a frame holding two bindings or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When wfeFunctorCheckExpression returns a non-null expression, its cdr holds the
			// arguments; null means a mismatch.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return BindArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a two-element tail matches. For a tail (p q), p goes to z15255 and q to z15241;
			// (p q r) returns the empty stream.
			if (exp.Length() == 2)
			{
				// The first element is bound before cdr steps to the second.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			// Any other length ends the match with the empty stream.
			return KStream.theEmptyStream;
		}

	}
}
