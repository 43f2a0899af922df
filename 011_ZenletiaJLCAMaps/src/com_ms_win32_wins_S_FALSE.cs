/*
 * Matches the call's arguments, then tests the head expression for functor z118337 with exactly
 * two arguments. On a match it binds them under z118333 and m18334, forces three goals and returns
 * a chain ending in Marker.m18350. Otherwise an alternative test that hands back its empty frame
 * decides between an empty list and Globals.FALSE.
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
	
	public class com_ms_win32_wins_S_FALSE : ClosureAtom
	{
		public com_ms_win32_wins_S_FALSE(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Markers.xxxx.z118315, args, this.env);
			return this.EvaluateFalseClauses(env, globals);
		}
		public Flowable EvaluateFalseClauses(Environment env, Globals globals)
		{
			Sexp header = env.lookupVariable(Markers.xxxx.z118315).getHead();
			Flowable frameflow = null;
			Frame cframe = PairFrame.nil;
			// The head test runs first. Its frame is adjoined only when it is not theEmptyStream,
			// so RunFalseGoals always sees z118333 and m18334 bound.
			if ((frameflow = this.MatchFalseHead(header, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frameflow.getHead());
				return this.RunFalseGoals(env, globals);
			}
			
			
			// Reached only after the head test fails. The empty list is returned without running
			// any goals.
			if ((frameflow = this.MatchFalseAlternative(header, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frameflow.getHead());
				return Compound.nil;
			}
			
			
			
			return Globals.FALSE;
		}

		public Flowable MatchFalseAlternative(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable RunFalseGoals(Environment env, Globals globals)
		{
			env.lookupVariable(Markers.xxxx.m18320).apply(env.lookupVariable(Markers.xxxx.z118321).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Markers.xxxx.m18320).apply(env.lookupVariable(Markers.xxxx.m18322).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z118339 gets the first bound argument, after the two m18320 calls have been forced.
			env.lookupVariable(Markers.xxxx.z118339).apply(env.lookupVariable(Markers.xxxx.z118333).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			Flowable innerResult = env.lookupVariable(Markers.xxxx.z118325).apply(Compound.nil, null, globals);
			Flowable middleResult = env.lookupVariable(Markers.xxxx.m18324).apply(innerResult.cross(Compound.consFunc, Compound.nil), null, globals);
			// The returned flow is not forced, so the z118323 call's solutions are produced only
			// when the caller consumes them.
			return env.lookupVariable(Markers.xxxx.z118323).apply(middleResult.cross(Compound.consFunc, ((Sexp)Marker.m18350).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		public Flowable MatchFalseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check with z118337 gives theEmptyStream. A non-null
			// result has its cdr passed on for binding.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Markers.xxxx.z118337)) != null)
				return this.BindFalseArguments(((Compound)exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		
		
		public Flowable BindFalseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A two-element list such as (x y) binds z118333 to x and m18334 to y. Any other
			// length returns theEmptyStream, and the frame passed in is left without them.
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
