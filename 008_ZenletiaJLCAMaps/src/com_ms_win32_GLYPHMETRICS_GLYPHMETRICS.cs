/*
 * Works as a callable closure that stores its argument list under xxxx.m5224 and runs its body
 * only when the head of that value passes a functor check against xxxx.m5244 and carries exactly
 * one argument. That argument is bound to xxxx.z15241, the resulting frame is adjoined, and
 * evaluateFirstClause computes the answer. Otherwise matchDefaultClause, which accepts any
 * expression, leads to Compound.nil, and Globals.FALSE is returned only when both tests yield
 * KStream.theEmptyStream.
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
	public class com_ms_win32_GLYPHMETRICS_GLYPHMETRICS: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_GLYPHMETRICS_GLYPHMETRICS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frames = null;
			// The returned environment holds the arguments under xxxx.m5224 for evaluateClauses.
			frames = MUtils.mmpat(xxxx.m5224, args, env);
			return evaluateClauses(frames, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			sexp = env.lookupVariable(xxxx.m5224).getHead();
			// frame_ starts as PairFrame.nil, so the first clause builds its bindings on an empty
			// frame.
			if((flowable = matchFirstClause(sexp, frame_, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the match frame makes the xxxx.z15241 binding visible while the clause
				// body runs.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
				return evaluateFirstClause(env, globals);
			}
			else if((flowable = matchDefaultClause(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
				// This is reached when the first clause fails and the frame from the default
				// clause is not KStream.theEmptyStream, and the call's value is then Compound.nil.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every answer of xxxx.z15229 on a list holding xxxx.m5300 is forced and thrown away
			// before the result expression is evaluated.
			env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.m5300).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Evaluated innermost first: xxxx.z15233 on an empty list feeds xxxx.m5232.
			// xxxx.z15231 takes that result with xxxxx.z15301, and xxxx.z15247 takes the outcome
			// with xxxx.m5248 applied to an empty list. xxxx.m5246 then receives that final result
			// as its only argument.
			return env.lookupVariable(xxxx.m5246).apply(env.lookupVariable(xxxx.z15247).apply(env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5232).apply(env.lookupVariable(xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z15301.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m5248).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Checks exp against xxxx.m5244. A non-null result is treated as a Compound whose cdr
		/// holds the arguments, while null means no match and yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5244)) != null)
				return matchFirstClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches an argument list of exactly one element. For (a) it binds xxxx.z15241 to a and
		/// returns the extended frame, and for () or (a b) it returns KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClauseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// addBinding returns the frame to use, so cframe is reassigned and that result is
				// what gets returned.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
