/*
 * Builds the environments and closures used to find volatile segments and defines them in the
 * given environment. Each builder adjoins an empty frame to its parent, defines names in that
 * child and returns the child as a value, so closures built with it look variables up there.
 * initialize forces all solutions of each definition and returns 1.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.VolatileSegments
{
	public class VolatileInitializer : FileBase
	{
		public int initialize(Environment env, Globals globals)
		{
			// The primitive hook runs first. BuildFindVolatilesEnvironment looks up segment in env
			// and applies it, so segment must be defined before initialize.
			PrimitiveInitializer.initializeprimitives(env);
			((Sexp)(env.defineVariable(VolatileSymbols.FindVolatilesEnvSymbol, this.BuildFindVolatilesEnvironment(env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(VolatileSymbols.SynchVolatileEnvSymbol, this.BuildProfilerEnvironment(env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(VolatileSymbols.FixVolatileDeclsSymbol, new RuleClosure(1, env, globals)))).forceAllSolutions();
			return 1;
		}
		public Flowable BuildProfilerEnvironment(Environment env, Globals globals)
		{
			Environment clenv = env.adjoin((Frame)PairFrame.nil);
			// The nested environment holding %volatile-id is a child of clenv and is stored under
			// the unmark-volatile-ids name.
			Flowable retval = clenv.defineVariable(VolatileSymbols.UnmarkVolatileIdsEnvSymbol, this.BuildVolatileIdEnvironment(clenv, globals));
			clenv.defineVariable(VolatileSymbols.ClassNameSymbol, (Flowable)LiteralStrings.DefaultClassName);
			clenv.defineVariable(VolatileSymbols.SetInfoSymbol, new VolatileClosure(3, clenv, globals));
			clenv.defineVariable(VolatileSymbols.SequenceSymbol, VolatileSymbols.SequenceSymbol);
			clenv.defineVariable(VolatileSymbols.SequenceSymbol, new RuleClosure(0, clenv, globals));
			return clenv;
		}
		public Flowable BuildVolatileIdEnvironment(Environment env, Globals globals)
		{
			Environment clenv = env.adjoin((Frame)PairFrame.nil);
			Flowable retval = clenv.defineVariable(VolatileSymbols.VolatileIdSymbol, new VolatileClosure(2, clenv, globals));
			return clenv;
		}
		public Flowable BuildFindVolatilesEnvironment(Environment env, Globals globals)
		{
			Environment clenv = env.adjoin((Frame)PairFrame.nil);
			// volatile-segment takes the value of segment applied to no arguments, computed once
			// here.
			Flowable retval = clenv.defineVariable(VolatileSymbols.VolatileSegmentSymbol, env.lookupVariable(VolatileSymbols.SegmentSymbol).apply(Compound.nil, null, globals));
			clenv.defineVariable(VolatileSymbols.SetInfoSymbol, new VolatileClosure(0, clenv, globals));
			clenv.defineVariable(VolatileSymbols.IdSymbol, VolatileSymbols.IdSymbol);
			clenv.defineVariable(VolatileSymbols.IdSymbol, new VolatileClosure(1, clenv, globals));
			return clenv;
		}
	}
}
