/*
 * Implements the closures that ReversePairRelation installs, and chooses its behaviour by the id
 * given at construction. Id 0 takes no arguments and flat-maps the current ListSymbol value
 * through this class's two ifmethod labels. Ids 1 and 3 take one argument that must match their
 * symbol, then combine the FirstSymbol and TailSymbol values that the relation's match bound. When
 * matching fails, apply falls back on its exp argument.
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
	public class ReversePairClosure : ClosureAtom
	{
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			// Label 2095 reads the current ListSymbol value. Label 2096 replaces that value with
			// the result of applying ApplySymbol to no arguments. Both labels are passed to
			// ifinternalfunction in ExpandPairStream, and any other label returns null.
			switch (label)
			{
				case 2095:
				{
					result = env.lookupVariable(Symbols.ListSymbol);
					break;
				}
				case 2096:
				{
					result = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Accepts exactly one argument equal to the language (m18678 for closure 1, vb7 for
		/// closure 3), either directly or as the inner expression of a typed expression; an empty
		/// frame means a match with no new bindings.
		/// </summary>
		public Flowable MatchSingleSymbol(Compound exp, SymbolAtom language, Environment env, Globals globals)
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
		/// Suppose FirstSymbol is bound to a and TailSymbol to b. This applies z118625 to two
		/// arguments: z119161 applied to (a), and z119161 applied to (b). Each argument list is
		/// built with cross and Compound.consFunc and ends in Compound.nil.
		/// </summary>
		public Flowable BuildAppendStream(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z118625).apply(env.lookupVariable(Symbols.z119161).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z119161).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Applies FlatMapSymbol to a one-element list that holds the ListSymbol value, then
		/// flat-maps the result using labels 2096 and 2095 of this closure.
		/// </summary>
		public Flowable ExpandPairStream(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2096, 2095, this, env, globals));
		}
		/// <summary>
		/// Chooses the behaviour of apply and takes the value 0, 1 or 3. Any other id leaves
		/// bindings null, so apply skips the fallback and returns null.
		/// </summary>
		private int closureid = 0;
		public ReversePairClosure(int cid, Environment env, Globals globals) : base(env)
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
					bindings = MatchSingleSymbol(args, closureid == 1 ? Symbols.m18678 : Symbols.Vb7, env, globals);
					// On a match, the frame is adjoined to the closure's environment, and
					// FirstSymbol and TailSymbol are looked up there.
					if (bindings != KStream.theEmptyStream)
						result = BuildAppendStream(env.adjoin(bindings.getHead() as Frame), globals);
					break;
				}
				case 0:
				{
					// Id 0 accepts only an empty argument list. Any argument makes it take the
					// failure path below.
					if (args == Compound.nil)
					{
						bindings = PairFrame.nil;
						result = ExpandPairStream(env.adjoin(bindings.getHead() as Frame), globals);
					}
					else
						bindings = KStream.theEmptyStream;
					break;
				}
			}
			// If the match failed, EmptyMarkSymbol is checked first and gives the empty stream.
			// Any other SymbolAtom in exp is returned unchanged. Anything else throws
			// UnknownErrorException with exp's text, or with "Out of the language" when exp is
			// null.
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
