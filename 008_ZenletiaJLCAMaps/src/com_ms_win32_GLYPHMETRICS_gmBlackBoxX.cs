/*
 * Works as a callable closure that stores its argument list under xxxx.m5224 and runs its body
 * only when the head of that value passes a functor check against xxxx.m5258 and carries exactly
 * two arguments. The first argument is bound to xxxx.z15255 and the second to xxxx.z15241. After
 * that frame is adjoined, evaluateFirstClause feeds the xxxx.z15255 value through xxxx.m5260 into
 * xxxx.z15231. On a failed match the default clause gives Compound.nil, and Globals.FALSE comes
 * only when both tests yield KStream.theEmptyStream.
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
	public class com_ms_win32_GLYPHMETRICS_gmBlackBoxX: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_GLYPHMETRICS_gmBlackBoxX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frames = null;
			// evaluateClauses looks up xxxx.m5224 in the environment returned here.
			frames = MUtils.mmpat(xxxx.m5224, args, env);
			return evaluateClauses(frames, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the head of the bound value is passed to the clause tests.
			sexp = env.lookupVariable(xxxx.m5224).getHead();
			if((flowable = matchFirstClause(sexp, frame_, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the match frame is what lets evaluateFirstClause read xxxx.z15255
				// back.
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
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forces and discards every answer of xxxx.z15229 on a list holding xxxx.m5300 before
			// the result is computed.
			env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.m5300).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// For arguments (p q), xxxx.z15255 is p, so this returns xxxx.z15231 applied to the
			// list of xxxx.m5260 applied to p, followed by xxxxx.m5320.
			return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5260).apply(env.lookupVariable(xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m5320.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the check against xxxx.m5258 gives KStream.theEmptyStream;
			// otherwise the cdr of the returned Compound holds the arguments.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5258)) != null)
				return matchFirstClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClauseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required, so (p) or (p q r) yield KStream.theEmptyStream
			// and no bindings.
			if(exp.Length() == 2)
			{
				// Bindings are added in argument order, and each addBinding result replaces
				// cframe.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				// The preceding cdr moved the list past the first argument, so car is now the
				// second.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
