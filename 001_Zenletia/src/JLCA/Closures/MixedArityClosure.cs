/*
 * Packs four forwarding closures into one class, selected by closureid: ids 3 and 2 take exactly
 * two arguments, and ids 1 and 0 take none. Each successful case adjoins a frame of the bound
 * argument names to the closure's env. It then applies a function looked up by name to a list that
 * starts with PThis and continues with the bound values. A failed match falls into the same
 * fallback as the other closure classes: theEmptyStream for CallXOperator, exp itself for a
 * symbol, and an UnknownErrorException otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures
{
	using System;

	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

	public class MixedArityClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Despite the name, this requires exactly two elements: (a b) binds StrIn to a and StrOut
		/// to b, and other lengths return theEmptyStream.
		/// </summary>
		public Flowable MatchTripleOperands(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp.Length() == 2)
			{
				f = f.addBinding(new Binding(SymbolNames.StrIn, exp.car));
				exp = exp.cdr;
				f = f.addBinding(new Binding(SymbolNames.StrOut, exp.car));
				exp = exp.cdr;
				return f;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CallWithTripleCons(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsProjectInfoPrettyPrintFile).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StrIn).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StrOut).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Binds Key and Flags from a two-element list under the same length rule.
		/// </summary>
		public Flowable MatchDoubleOperands(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp.Length() == 2)
			{
				f = f.addBinding(new Binding(SymbolNames.Key, exp.car));
				exp = exp.cdr;
				f = f.addBinding(new Binding(SymbolNames.Flags, exp.car));
				exp = exp.cdr;
				return f;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CallWithDoubleCons(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsProjectInfoIsKeywordInConflict).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Key).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Flags).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Passes a one-element list holding only PThis, so the target function receives no further
		/// arguments.
		/// </summary>
		public Flowable CallWithNoOperandsA(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsProjectInfoGetWin32ApiMng).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable CallWithNoOperandsB(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsProjectInfoGetSupportMng).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Maps 3 to PrettyPrintFile, 2 to IsKeywordInConflict, 1 to GetWin32ApiMng and 0 to
		/// GetSupportMng, each reached through its CrsProjectInfo name.
		/// </summary>
		private int closureid = 0;
		public MixedArityClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable exps = null;
			switch (closureid)
			{
				case 3:
					exps = MatchTripleOperands(args, env, globals);
					if (exps != KStream.theEmptyStream)
					{
						res = CallWithTripleCons(env.adjoin((Frame)exps.getHead()), globals);
					}
					break;
				case 2:
					exps = MatchDoubleOperands(args, env, globals);
					if (exps != KStream.theEmptyStream)
					{
						res = CallWithDoubleCons(env.adjoin((Frame)exps.getHead()), globals);
					}
					break;
				case 1:
					// Zero operands: only an empty args list matches. exps is set to PairFrame.nil
					// and its head is adjoined the same way as a matched frame, while any argument
					// at all sends the call to the fallback.
					if (args == Compound.nil)
					{
						exps = PairFrame.nil;
						res = CallWithNoOperandsA(env.adjoin((Frame)exps.getHead()), globals);
					}
					else
					{
						exps = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						exps = PairFrame.nil;
						res = CallWithNoOperandsB(env.adjoin((Frame)exps.getHead()), globals);
					}
					else
					{
						exps = KStream.theEmptyStream;
					}
					break;
			}

			// With an id outside 0 to 3, exps stays null, this block is skipped, and res is
			// returned while still null.
			if (exps == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}
			return res;

		}

	}
}
