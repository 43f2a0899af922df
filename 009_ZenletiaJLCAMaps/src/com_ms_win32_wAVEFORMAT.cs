/*
 * Maps a call onto a rewritten expression by pattern matching. apply matches the incoming
 * arguments against the pattern held in z115599 to get an environment. ResolveWithEnv reads the
 * head of that binding and tries TryMatchPrimary, then TryMatchAlternate, in that order. When the
 * first test yields something other than the empty stream, its head frame is adjoined to the
 * environment and BuildAndForce evaluates a fixed chain of calls against it. A hit on the second
 * test returns an empty compound, and a miss on both returns Globals.FALSE. Both tests here return
 * the frame they are given, unchanged.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	// Default maps for class: com_ms_win32.WAVEFORMAT :)
	public class com_ms_win32_WAVEFORMAT: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment goes to ClosureAtom, and apply later passes it to the matcher as env.
		/// </summary>
		public com_ms_win32_WAVEFORMAT(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
			// mmpat matches the arguments against z115599 in the closure's environment, and every
			// later lookup reads the environment it returns.
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.TypeMappings.xxxx.z115599, args, env);
			return ResolveWithEnv(matchEnv, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frams;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first element of the value bound to z115599 is tested, and any further
			// elements are ignored.
			expr = env.lookupVariable(Zenletia.JLCA.Maps.TypeMappings.xxxx.z115599).getHead();
			// A test signals failure by returning theEmptyStream. cframe starts as the empty
			// PairFrame, so a test that adds no bindings passes that frame back.
			if ((frams = TryMatchPrimary(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{	env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frams.getHead ());
				// The frame must be adjoined before BuildAndForce runs, because BuildAndForce
				// resolves every name through env.lookupVariable.
				return BuildAndForce(env, globals);
			}
			else if ((frams = TryMatchAlternate(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{	env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frams.getHead ());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Adds no bindings and returns the caller's frame as it was given.
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies m15604 to a one-element list holding the value of z115605 and forces all of
			// its solutions at once, so this call completes before the result is built. Its return
			// value is dropped.
			env.lookupVariable(TypeMappings.xxxx.m15604).apply(env.lookupVariable(TypeMappings.xxxx.z115605).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// The result is m15606 applied to a two-element list. The first element is z115607
			// applied to a list holding the result of calling m15608 with no arguments, and the
			// second is the placeholder z115609.
			return env.lookupVariable(TypeMappings.xxxx.m15606).apply(env.lookupVariable(TypeMappings.xxxx.z115607).apply(env.lookupVariable(TypeMappings.xxxx.m15608).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.TypeMappings.Placeholder.z115609).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchPrimary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the incoming frame with no bindings added.
			return cframe;
		}

	}

}
