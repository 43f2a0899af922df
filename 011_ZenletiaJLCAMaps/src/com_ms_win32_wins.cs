/*
 * Runs a two-clause dispatch over the call's arguments. The first clause test whose result differs
 * from theEmptyStream decides the outcome: the first runs a fixed chain of goals, and the second
 * yields an empty list. If neither holds, the result is Globals.FALSE. Both tests return the frame
 * they are handed.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using System.Runtime.CompilerServices;
using Zenletia.JLCA.Maps.Markers;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_wins : ClosureAtom
	{
		public com_ms_win32_wins(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat gets z118315, the incoming arguments and the closure's own environment,
			// and every later lookup reads the environment it returns.
			env = MUtils.mmpat(Markers.xxxx.z118315, args, this.env);
			return this.EvaluateWinsClauses(env, globals);
		}
		public Flowable EvaluateWinsClauses(Environment env, Globals globals)
		{
			Sexp header = env.lookupVariable(Markers.xxxx.z118315).getHead();
			Flowable frameflow = null;
			Frame cframe = PairFrame.nil;
			// Each test starts from the empty PairFrame. When its result is not theEmptyStream,
			// the head of that flow is adjoined, so the goals run in an environment holding its
			// bindings.
			if ((frameflow = this.MatchWinsPrimary(header, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frameflow.getHead());
				return this.RunWinsGoals(env, globals);
			}
			
			
			if ((frameflow = this.MatchWinsAlternative(header, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frameflow.getHead());
				return Compound.nil;
			}
			
			
			
			return Globals.FALSE;
		}

		public Flowable MatchWinsAlternative(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable RunWinsGoals(Environment env, Globals globals)
		{
			// Both m18320 calls are forced to all solutions only for their effect, before the
			// result chain below starts, and their results are dropped.
			env.lookupVariable(Markers.xxxx.m18320).apply(env.lookupVariable(Markers.xxxx.z118321).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Markers.xxxx.m18320).apply(env.lookupVariable(Markers.xxxx.m18322).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z118325 runs with no arguments and its result becomes the one argument of m18324.
			// That result and Marker.m18326 are then the two arguments of z118323, whose flow is
			// returned without being forced.
			Flowable innerResult = env.lookupVariable(Markers.xxxx.z118325).apply(Compound.nil, null, globals);
			Flowable middleResult = env.lookupVariable(Markers.xxxx.m18324).apply(innerResult.cross(Compound.consFunc, Compound.nil), null, globals);
			return env.lookupVariable(Markers.xxxx.z118323).apply(middleResult.cross(Compound.consFunc, ((Sexp)Marker.m18326).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		public Flowable MatchWinsPrimary(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
	}
}
