/*
 * Implements the closures that SingletonRelation installs, choosing behaviour by the id set in the
 * constructor. Id 0 needs an empty argument list and flat-maps the ListSymbol value using labels
 * 2094 and 2093. Ids 1 and 3 need a single argument matching their symbol, and then combine
 * FirstSymbol and TailSymbol through m18622 and m18586. Any failed match falls back on the exp
 * argument of apply.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	public class SingletonClosure : ClosureAtom
	{
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			// Label 2093 returns the ListSymbol value, and label 2094 sets it to ApplySymbol
			// applied to no arguments. ExpandReversedPairs hands both labels to
			// ifinternalfunction, and any other label yields null.
			switch (label)
			{
				case 2093:
				{
					result = env.lookupVariable(Symbols.ListSymbol);
					break;
				}
				case 2094:
				{
					result = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Matches a single argument equal to the language (m18678 for closure 1, vb7 for closure
		/// 3), also when wrapped as a typed expression; zero or several arguments fail.
		/// </summary>
		public Flowable CheckSingleSymbolPattern(Compound exp, SymbolAtom language, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!exp.car.equalp(language))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language))
						return KStream.theEmptyStream;
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// With FirstSymbol bound to a and TailSymbol to b, the result is m18622 applied to two
		/// arguments: m18586 applied to (a), and m18586 applied to (b). The lists are consed with
		/// Compound.consFunc onto Compound.nil.
		/// </summary>
		public Flowable BuildReverseAppendStream(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m18622).apply(env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Applies FlatMapSymbol to the single-element list (ListSymbol value), then flat-maps the
		/// resulting stream through this closure's labels 2094 and 2093.
		/// </summary>
		public Flowable ExpandReversedPairs(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2094, 2093, this, env, globals));
		}
		/// <summary>
		/// Holds 0, 1 or 3 for the closures SingletonRelation creates. Any other value matches no
		/// case, so bindings stays null and apply returns null.
		/// </summary>
		private int closureid = 0;
		public SingletonClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 1:
				case 3:
				{
					// 3 is the vb7 trans: the same %-form, as vb7's $cast is its csharp twin's cast.
					bindings = CheckSingleSymbolPattern(args, closureid == 1 ? Symbols.m18678 : Symbols.Vb7, env, globals);
					// A successful match adjoins its frame to the closure's environment, and the
					// builder resolves FirstSymbol and TailSymbol there.
					if (bindings != KStream.theEmptyStream)
						result = BuildReverseAppendStream(env.adjoin(bindings.getHead() as Frame), globals);
					break;
				}
				case 0:
				{
					// For id 0, any argument at all sends the call to the fallback below.
					if (args == Compound.nil)
					{
						bindings = PairFrame.nil;
						result = ExpandReversedPairs(env.adjoin(bindings.getHead() as Frame), globals);
					}
					else
						bindings = KStream.theEmptyStream;
					break;
				}
			}
			// On failure, EmptyMarkSymbol in exp gives the empty stream, and this is tested before
			// the general symbol case. Other symbols are returned as is. Any other exp throws
			// UnknownErrorException, whose message is exp's text or "Out of the language" when exp
			// is null.
			if (bindings == KStream.theEmptyStream)
				if (exp == Symbols.EmptyMarkSymbol)
					result = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
						result = exp;
					else
						throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}
	}
}
