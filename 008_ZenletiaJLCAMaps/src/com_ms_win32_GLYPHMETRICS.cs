/*
 * Works as a callable closure that stores its argument list under xxxx.m5224 and then picks one of
 * two clauses for the head of that value. evaluateClauses tries matchFirstClause, then
 * matchDefaultClause, and the first result other than KStream.theEmptyStream decides the outcome.
 * A first-clause match runs evaluateFirstClause in the environment extended by the match frame, a
 * default match returns Compound.nil, and if neither matches the call returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_GLYPHMETRICS: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_GLYPHMETRICS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frames = null;
			// evaluateClauses reads xxxx.m5224 from this returned environment, not from the
			// captured env.
			frames = MUtils.mmpat(xxxx.m5224, args, env);
			return evaluateClauses(frames, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the head of the bound value is handed to the clause tests.
			sexp = env.lookupVariable(xxxx.m5224).getHead();
			// The comparison is by reference, so only the KStream.theEmptyStream instance itself
			// counts as a failed match.
			if((flowable = matchFirstClause(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the match result is taken as the frame of bindings, and adjoining it
				// lets evaluateFirstClause look those bindings up.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
				return evaluateFirstClause(env, globals);
			}
			else if((flowable = matchDefaultClause(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given for any expression and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every answer of xxxx.z15229 applied to a list holding xxxx.m5300 is forced and
			// discarded before the return value is built.
			env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.m5300).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Evaluated inside out: xxxx.z15233 gets an empty list, xxxx.m5232 gets that result,
			// and xxxx.z15231 receives that value paired with xxxxx.z15301.
			return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5232).apply(env.lookupVariable(xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z15301.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Like the default clause, this hands back cframe without inspecting expr, so the branch
		/// taken depends only on the frame that evaluateClauses passes in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
