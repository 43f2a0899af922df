/*
 * Handles a call whose head has functor z118337 and exactly two arguments. Those arguments are
 * bound under z118333 and m18334, three goals are forced for their effect, and a result chain
 * ending in Marker.m18340 is returned. A head that fails this match falls to an alternative test
 * that returns its frame unchanged, which gives an empty list when that frame is not
 * theEmptyStream. Globals.FALSE is returned only when both tests give theEmptyStream.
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
	
	public class com_ms_win32_wins_S_ALLTHRESHOLD : ClosureAtom
	{
		public com_ms_win32_wins_S_ALLTHRESHOLD(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Markers.xxxx.z118315, args, this.env);
			return this.EvaluateAllThresholdClauses(env, globals);
		}
		public Flowable EvaluateAllThresholdClauses(Environment env, Globals globals)
		{
			Sexp header = env.lookupVariable(Markers.xxxx.z118315).getHead();
			Flowable frameflow = null;
			Frame cframe = PairFrame.nil;
			// theEmptyStream from the head match means the functor or the argument count did not
			// fit, and the alternative clause is tried next.
			if ((frameflow = this.MatchAllThresholdHead(header, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The frame built by BindAllThresholdArguments is adjoined here, so the goals
				// below can look up z118333.
				env = env.adjoin((Frame)(object)frameflow.getHead());
				return this.RunAllThresholdGoals(env, globals);
			}
			
			
			if ((frameflow = this.MatchAllThresholdAlternative(header, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frameflow.getHead());
				return Compound.nil;
			}
			
			
			
			return Globals.FALSE;
		}

		public Flowable MatchAllThresholdAlternative(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable RunAllThresholdGoals(Environment env, Globals globals)
		{
			env.lookupVariable(Markers.xxxx.m18320).apply(env.lookupVariable(Markers.xxxx.z118321).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Markers.xxxx.m18320).apply(env.lookupVariable(Markers.xxxx.m18322).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// This third forced goal passes z118339 the first argument captured by the head match,
			// so it needs that binding adjoined first.
			env.lookupVariable(Markers.xxxx.z118339).apply(env.lookupVariable(Markers.xxxx.z118333).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			Flowable innerResult = env.lookupVariable(Markers.xxxx.z118325).apply(Compound.nil, null, globals);
			Flowable middleResult = env.lookupVariable(Markers.xxxx.m18324).apply(innerResult.cross(Compound.consFunc, Compound.nil), null, globals);
			return env.lookupVariable(Markers.xxxx.z118323).apply(middleResult.cross(Compound.consFunc, ((Sexp)Marker.m18340).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		public Flowable MatchAllThresholdHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression with z118337 ends the match with
			// theEmptyStream. Otherwise the returned expression is cast to Compound and its cdr is
			// bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Markers.xxxx.z118337)) != null)
				return this.BindAllThresholdArguments(((Compound)exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		
		
		public Flowable BindAllThresholdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only two arguments are accepted. For arguments (a b), z118333 is bound to a and
			// m18334 to b. One or three arguments yield theEmptyStream with no bindings.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Markers.xxxx.z118333, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(Markers.xxxx.m18334, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
	}
}
