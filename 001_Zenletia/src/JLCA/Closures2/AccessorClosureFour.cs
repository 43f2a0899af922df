/*
 * Runs one of four fixed calls when the closure is applied to an empty argument list, chosen by an
 * integer id set in the constructor. Each RunPath method looks up EmptyRecord.m1970 in the
 * environment it is given and applies that value to a two-item argument built from Placeholder
 * values. apply gives the chosen path the captured environment extended by the head of
 * PairFrame.nil. Called with any other arguments, apply ignores the paths and maps exp to a result
 * or throws.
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
	public class AccessorClosureFour: ClosureAtom
	{
		/// <summary>
		/// Chooses the branch in apply: 3 runs RunPathM, 2 RunPathN, 1 RunPathO and 0 RunPathP. Any
		/// other value matches no case.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// env goes to the ClosureAtom base, and apply reads it back there as env.
		/// </summary>
		public AccessorClosureFour(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Applies the looked-up value to z12249 consed onto z12713 and C.nil, with exp passed as
		/// null. RunPathN to RunPathP differ only in that second item.
		/// </summary>
		public Flowable RunPathM(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12713.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathN(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12707.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathO(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12703.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathP(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12699.cross(C.consFunc, C.nil)), null, globals);
		}

		/// <summary>
		/// Example: with closureid 1 and args equal to C.nil, RunPathO runs and its Flowable is
		/// returned. With closureid 1 and non-empty args, the check after the switch decides the
		/// result.
		/// </summary>
		public override Flowable apply(C args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					// A reference comparison, so only the shared C.nil object counts as no
					// arguments.
					if (args == C.nil)
					{
						bindings = PairFrame.nil;
						// The head of PairFrame.nil is cast to Frame and adjoined, so the path
						// resolves names in the captured environment plus that frame.
						result = RunPathM(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}

					break;
				case 2:
					if (args == C.nil)
					{
						bindings = PairFrame.nil;
						result = RunPathN(env.adjoin((Frame)bindings.getHead()), globals);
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
						result = RunPathO(env.adjoin((Frame)bindings.getHead()), globals);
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
						result = RunPathP(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}

					break;
			}

			// Only the non-empty-args branches store the empty stream in bindings, so those calls
			// end up here.
			if (bindings == KStream.theEmptyStream)
			{
				if (exp == EmptyRecord.m5848)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// A null exp gets the fixed message instead of a ToString call on null.
						throw new UnknownErrorException(exp == null ? "Out of the language":exp.ToString());
					}
				}
			}

			// Null when closureid is outside 0 to 3, because no case assigned result.
			return result;
		}
	}
}
