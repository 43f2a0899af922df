/*
 * Implements a closure atom for the Kablok evaluator whose apply behaviour is chosen by an integer
 * id fixed at construction. Each id pairs a matcher, which checks the shape of the argument list
 * and binds its items in a new frame, with a builder that runs against the closure environment
 * extended by that frame. The builders look up project operations by symbol in the environment and
 * call them with argument lists built by chained cross calls with Compound.consFunc. When matching
 * fails, apply falls back on the expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.ClosureAtoms
{
	public class QueryClosure
	: ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; only the values 0 to 3 are handled there.
		/// </summary>
		private int closureid = 0;
		public QueryClosure(int cid, Environment env, Globals globals)
		: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// For an id outside 0 to 3, frame stays null, so neither the match nor the fallback runs
		/// and apply returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch (closureid)
			{
				// Id 3 accepts only an empty argument list; any argument makes it fail like a
				// failed match.
				case 3: 
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = CompileCollectRule(env.adjoin((Frame)frame.getHead()), globals);
					}
					else
					{
						frame = KStream.theEmptyStream;
					}
					break;
				
				case 2: 
					frame = this.MatchSingle(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						result = RunSingleQuery(env.adjoin((Frame)frame.getHead()), globals);
					}
					break;
				
				case 1: 
					frame = this.MatchPair(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						result = BuildPairQuery(env.adjoin((Frame)frame.getHead()), globals);
					}
					break;
				
				case 0: 
					frame = this.MatchOne(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						result = BuildOneQuery(env.adjoin((Frame)frame.getHead()), globals);
					}
					break;
				
			}
			// A failed match is signalled by the empty stream. The result is then the empty stream
			// for CallXOperator, the expression itself if it is a symbol, or an
			// UnknownErrorException otherwise, including when exp is null.
			if (frame == KStream.theEmptyStream)
			{
				if (exp == MigrationSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}

		/// <summary>
		/// Fetches the project, passes it as the only argument to CrsProjectInfoGetSupportMng,
		/// stores the result in RsSupport and returns what setVariable returns.
		/// </summary>
		public Flowable CompileCollectRule(Environment env, Globals globals)
		{
			return 
				env.setVariable
				(
				MigrationSymbols.RsSupport, 
				env.lookupVariable(MigrationSymbols.CrsProjectInfoGetSupportMng).apply
				(
				env.lookupVariable(MigrationSymbols.GetProject).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), 
				null, 
				globals
				)
				);
		}
		/// <summary>
		/// Succeeds only for exactly one argument, binding it to Filename. For example, (a) binds
		/// Filename to a, while () or (a b) yield the empty stream.
		/// </summary>
		public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
		
			{
			Frame env2 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				env2 = env2.addBinding(new Binding(MigrationSymbols.Filename, exp.car));
				return env2;
			}
			return (KStream.theEmptyStream);
			}
		/// <summary>
		/// Writes the debug message first and forces that call's stream, discarding its result. It
		/// then calls CvjProjectGenerateStrongNameKey with the list (simp filename), where simp
		/// comes from CrsProjectInfoGetSimpObject applied to the project.
		/// </summary>
		public Flowable RunSingleQuery(Environment env, Globals globals)
		{
			env.lookupVariable(MigrationSymbols.WriteDebug).apply
				(
				((Sexp)Literals.DebugMessage).cross(Compound.consFunc, Compound.nil), 
				null, 
				globals
				).forceAllSolutions();
			return 
				env.lookupVariable(MigrationSymbols.CvjProjectGenerateStrongNameKey).apply
				(
				env.lookupVariable(MigrationSymbols.CrsProjectInfoGetSimpObject).apply
				(
				env.lookupVariable(MigrationSymbols.GetProject).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), 
				null, 
				globals
				).cross
				(
				Compound.consFunc, 
				env.lookupVariable(MigrationSymbols.Filename).cross
				(
				Compound.consFunc, 
				Compound.nil
				)
				), 
				null, 
				globals
				);
		}
		/// <summary>
		/// Succeeds only when Length() is 2. For example, (a b) binds P1 to a and P2 to b, and any
		/// other length yields the empty stream.
		/// </summary>
		public Flowable MatchPair(Compound exp, Environment env, Globals globals)
		
			{
			Frame env2 = PairFrame.nil;
			if (exp.Length() == 2)
			{
				env2 = env2.addBinding(new Binding(MigrationSymbols.P1, exp.car));
				exp = exp.cdr;

				env2 = env2.addBinding(new Binding(MigrationSymbols.P2, exp.car));
				exp = exp.cdr;
				return env2;
			}
			return (KStream.theEmptyStream);
			}
		/// <summary>
		/// Calls CvjProjectAddAssemblyInfo with the list (simp P1 P2), using the bindings made by
		/// MatchPair.
		/// </summary>
		public Flowable BuildPairQuery(Environment env, Globals globals)
		{
			return 
				env.lookupVariable(MigrationSymbols.CvjProjectAddAssemblyInfo).apply
				(
				env.lookupVariable(MigrationSymbols.CrsProjectInfoGetSimpObject).apply
				(
				env.lookupVariable(MigrationSymbols.GetProject).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), 
				null, 
				globals
				).cross
				(
				Compound.consFunc, 
				env.lookupVariable(MigrationSymbols.P1).cross
				(
				Compound.consFunc, 
				env.lookupVariable(MigrationSymbols.P2).cross
				(
				Compound.consFunc, 
				Compound.nil
				)
				)), 
				null, 
				globals
				);
		}
		/// <summary>
		/// Same shape check as MatchSingle, but the single argument is bound to P1.
		/// </summary>
		public Flowable MatchOne(Compound exp, Environment env, Globals globals)
		
			{
			Frame env2 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				env2 = env2.addBinding(new Binding(MigrationSymbols.P1, exp.car));
				return env2;
			}
			return (KStream.theEmptyStream);
			}
		/// <summary>
		/// Calls CvjProjectAddReference with the list (simp P1), so it relies on MatchOne having
		/// bound P1.
		/// </summary>
		public Flowable BuildOneQuery(Environment env, Globals globals)
		{
			return 
				env.lookupVariable(MigrationSymbols.CvjProjectAddReference).apply
				(
				env.lookupVariable(MigrationSymbols.CrsProjectInfoGetSimpObject).apply
				(
				env.lookupVariable(MigrationSymbols.GetProject).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), 
				null, 
				globals
				).cross
				(
				Compound.consFunc, 
				env.lookupVariable(MigrationSymbols.P1).cross
				(
				Compound.consFunc, 
				Compound.nil
				)), 
				null, 
				globals
				);
		}
	}
	
	
	
	public class PrimitivesInstaller
	{
		/// <summary>
		/// The body is empty, so the environment is left unchanged.
		/// </summary>
		public static void  initializeprimitives(Environment env)
		{
		}
	}
}
