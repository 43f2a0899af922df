/*
 * Dispatches on a constructor-supplied id to one of RunPathE to RunPathH when applied to C.nil.
 * The selected path looks up EmptyRecord.m1970 in an environment made by adjoining the head of
 * PairFrame.nil to the captured one. It then applies the value found to z12249 followed by a
 * per-path item. Other argument lists lead to the shared exp handling: empty stream, the symbol
 * itself, or an UnknownErrorException.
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
	public class AccessorClosureTwo: ClosureAtom
	{
		/// <summary>
		/// 3 picks RunPathE, 2 RunPathF, 1 RunPathG and 0 RunPathH. Other values fall through the
		/// switch with nothing set.
		/// </summary>
		private int closureid = 0;

		public AccessorClosureTwo(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Builds the argument with cross and C.consFunc, ending in C.nil, and applies it with null
		/// as exp. The other three paths swap z12749 for z12743, z12739 or z12735.
		/// </summary>
		public Flowable RunPathE(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12749.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathF(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12743.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathG(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12739.cross(C.consFunc, C.nil)), null, globals);
		}

		public Flowable RunPathH(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(C.consFunc, Placeholder.z12735.cross(C.consFunc, C.nil)), null, globals);
		}

		public override Flowable apply(C args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			// Example: closureid 3 with args C.nil returns RunPathE's result. closureid 3 with any
			// other args returns exp when it is a SymbolAtom.
			switch (closureid)
			{
				case 3:
					if (args == C.nil)
					{
						bindings = PairFrame.nil;
						// The cast assumes the head of PairFrame.nil is a Frame; the adjoined
						// environment is what the lookup in RunPathE searches.
						result = RunPathE(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						// Leaves result null so the checks after the switch supply it.
						bindings = KStream.theEmptyStream;
					}

					break;
				case 2:
					if (args == C.nil)
					{
						bindings = PairFrame.nil;
						result = RunPathF(env.adjoin((Frame)bindings.getHead()), globals);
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
						result = RunPathG(env.adjoin((Frame)bindings.getHead()), globals);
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
						result = RunPathH(env.adjoin((Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}

					break;
			}

			// Reached for non-empty args; path results pass through untouched.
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
						// Covers every exp other than EmptyRecord.m5848 and a SymbolAtom, with
						// null given the fixed message.
						throw new UnknownErrorException(exp == null ? "Out of the language":exp.ToString());
					}
				}
			}

			// Null if closureid is outside 0 to 3.
			return result;
		}
	}
}
