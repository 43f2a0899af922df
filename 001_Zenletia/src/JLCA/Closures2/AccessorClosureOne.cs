/*
 * Applies a closure whose integer id, fixed by the constructor, picks one of RunPathA to RunPathD.
 * With no arguments, apply adjoins the head frame of PairFrame.nil onto the captured environment
 * and passes that to the chosen path. That path looks up EmptyRecord.m1970 and applies it to a
 * two-item argument. With arguments, apply instead maps exp: EmptyRecord.m5848 becomes the empty
 * stream, a SymbolAtom is returned unchanged, and anything else raises UnknownErrorException.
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
	public class AccessorClosureOne: ClosureAtom
	{
		/// <summary>
		/// Read only by the switch in apply, counting down: 3 maps to RunPathA and 0 maps to
		/// RunPathD.
		/// </summary>
		private int closureid = 0;

		public AccessorClosureOne(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The inner cross ends the argument in C.nil, and the outer cross puts z12249 in front of
		/// z12767. exp is passed as null.
		/// </summary>
		public Flowable RunPathA(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12767.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathB(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12761.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathC(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12757.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathD(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12753.cross(C.consFunc, C.nil)), null, globals);
		}

		/// <summary>
		/// Example: closureid 2 with args C.nil runs RunPathB and returns its result without
		/// reaching the exp checks. The same id with any other args goes to those checks.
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
						bindings = PairFrame.nil;
						// The path gets a new environment built from the captured env, so the
						// closure's own env is passed on rather than the caller's.
						result = RunPathA(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						// Storing the empty stream here is what triggers the exp mapping after the
						// switch.
						bindings = KStream.theEmptyStream;
					}

					break;
				case 2:
					if (args == C.nil)
					{
						bindings = PairFrame.nil;
						result = RunPathB(env.adjoin((Frame)bindings.getHead()), globals);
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
						result = RunPathC(env.adjoin((Frame)bindings.getHead()), globals);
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
						result = RunPathD(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}

					break;
			}

			if (bindings == KStream.theEmptyStream)
			{
				// Compared by reference, so only that exact object maps to the empty stream.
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
						// Thrown for every exp that is neither EmptyRecord.m5848 nor a SymbolAtom,
						// including null.
						throw new UnknownErrorException(exp == null ? "Out of the language":exp.ToString());
					}
				}
			}

			// Null when closureid is not 0, 1, 2 or 3.
			return result;
		}
	}
}
