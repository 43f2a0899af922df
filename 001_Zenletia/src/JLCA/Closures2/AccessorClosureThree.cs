/*
 * Closure whose stored id selects RunPathI, RunPathJ, RunPathK or RunPathL. Only an argument list
 * equal to C.nil leads to a path call. The path runs in the captured environment with the head of
 * PairFrame.nil adjoined. It applies the value bound to EmptyRecord.m1970 to z12249 followed by a
 * per-path Placeholder item. Non-empty arguments skip the paths, and the result then depends only
 * on exp.
 */
using System;
using C = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
namespace Zenletia.JLCA.Closures2
{
	public class AccessorClosureThree: ClosureAtom
	{
		/// <summary>
		/// Mapping used by apply: 3 to RunPathI, 2 to RunPathJ, 1 to RunPathK, 0 to RunPathL.
		/// </summary>
		private int closureid = 0;

		public AccessorClosureThree(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The second list item is z12731 here; RunPathJ, RunPathK and RunPathL use z12725, z12721
		/// and z12717.
		/// </summary>
		public Flowable RunPathI(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12731.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathJ(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12725.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathK(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12721.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathL(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12717.cross(C.consFunc, C.nil)), null, globals);
		}

		/// <summary>
		/// Example: closureid 0 and args C.nil call RunPathL and return its value. closureid 0 with
		/// a non-empty args returns the empty stream if exp is EmptyRecord.m5848.
		/// </summary>
		public override Flowable apply(C args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					if (args == C.nil)
					{
						// Recorded in bindings so that the empty-stream test after the switch does
						// not replace the path's result.
						bindings = PairFrame.nil;
						result = RunPathI(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						// No path runs, so result stays null until the exp checks set it or throw.
						bindings = KStream.theEmptyStream;
					}

					break;
				case 2:
					if (args == C.nil)
					{
						bindings = PairFrame.nil;
						result = RunPathJ(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}

					break;
				case 1:
					if (args == C.nil)
					{
						bindings = PairFrame.nil;
						result = RunPathK(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}

					break;
				case 0:
					if (args == C.nil)
					{
						bindings = PairFrame.nil;
						result = RunPathL(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}

					break;
			}

			// The exp mapping below applies only to calls that came through an else branch.
			if (bindings == KStream.theEmptyStream)
			{
				if (exp == EmptyRecord.m5848)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// A SymbolAtom in exp is returned as the result itself.
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// A null exp is reported with the fixed text rather than by calling
						// ToString on it.
						throw new UnknownErrorException(exp == null ? "Out of the language":exp.ToString());
					}
				}
			}

			// An id outside 0 to 3 sets neither bindings nor result, so null comes back.
			return result;
		}
	}
}
