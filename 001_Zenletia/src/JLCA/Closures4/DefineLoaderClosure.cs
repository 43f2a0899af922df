/*
 * Gives one closure type three behaviours, chosen by the id fixed at construction: id 0 takes no
 * arguments and yields Type, either as stored or as recomputed through CalcType; id 1 translates
 * the Vb7 argument; id 2 translates the Csharp argument. apply runs the matching Match method and,
 * on success, the matching Trans or CalcType method in the closure's environment adjoined with the
 * match frame. Both translators join a prefix marker and Value with StringAppend and pass the
 * result to PercentCharHex. When nothing matches, apply falls back on the exp it was given.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	public  class DefineLoaderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Targets for the ifinternalfunction built in CalcTypeBody: 1957 yields the stored Type,
		/// and 1958 stores what CalcType returns for an empty argument list and yields
		/// setVariable's result. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1957: 
					result = ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Type));
					break;
				
				case 1958: 
					result = env.setVariable(Zenletia.JLCA.Closures4.SymbolNames.Type, ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.CalcType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Accepts exactly one argument equal to the Csharp symbol, either bare or as the inner
		/// expression of a typed expression. A match binds nothing and returns an empty frame,
		/// which apply still tells apart from the empty stream. Example: (Csharp) matches; (Csharp
		/// Csharp) and () fail the length test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCsharp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car;
			if (argument.equalp(Zenletia.JLCA.Closures4.SymbolNames.Csharp))
				return frame;
			if (argument.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) argument.getExpression()).equalp(Zenletia.JLCA.Closures4.SymbolNames.Csharp))
				return frame;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransCsharp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Builds the two-element list (CsharpCharPrefix Value) with consFunc; StringAppend
			// joins the pair, and the joined result is wrapped again as the single argument for
			// PercentCharHex.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pieces = ((Sexp) Zenletia.JLCA.Closures4.Markers.CsharpCharPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Value)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable joined = ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.StringAppend)).apply(pieces, null, globals);
			return ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentCharHex)).apply(joined.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same test as MatchCsharp but against the Vb7 symbol; a typed expression wrapping Csharp
		/// fails both checks here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVb7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car;
			if (argument.equalp(Zenletia.JLCA.Closures4.SymbolNames.Vb7))
				return frame;
			if (argument.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) argument.getExpression()).equalp(Zenletia.JLCA.Closures4.SymbolNames.Vb7))
				return frame;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransVb7(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Same steps as TransCsharp with Vb7CharPrefix as the prefix; the final conversion is
			// still PercentCharHex.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pieces = ((Sexp) Zenletia.JLCA.Closures4.Markers.Vb7CharPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Value)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable joined = ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.StringAppend)).apply(pieces, null, globals);
			return ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentCharHex)).apply(joined.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Type is wrapped as a one-element list for IsNull, and the test result is flatmapped
		/// through labels 1958 and 1957 in ifmethod, so Type is read or recomputed only after the
		/// test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CalcTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isUnset = ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.IsNull)).apply(((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Type)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			return isUnset.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1958, 1957, this, env, globals));
		}
		/// <summary>
		/// Set once by the constructor; apply handles ids 0, 1 and 2.
		/// </summary>
		private int closureid = 0;
		public DefineLoaderClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matching and work are kept apart: result holds the match outcome and results the stream
		/// produced. The head of the match frame is adjoined to the captured env, so the translator
		/// sees the closure's bindings plus any the match added.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, results = null;
			if (closureid == 2)
			{
				result = MatchCsharp(args, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					results = TransCsharp(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) result.getHead()), globals);
			}
			else if (closureid == 1)
			{
				result = MatchVb7(args, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					results = TransVb7(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) result.getHead()), globals);
			}
			else if (closureid == 0)
			{
				// Id 0 takes no arguments, so any argument counts as no match. On success the
				// empty PairFrame serves as the match, and the check below treats it as matched.
				if (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					results = CalcTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) result.getHead()), globals);
				}
			}
			
			// Only the empty stream signals failure; after a match, the translator's stream is
			// returned even if it is itself empty.
			if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return results;
			// Fallback when no clause matched: exp identical to the CallXOperator symbol yields
			// the empty stream, another SymbolAtom is returned as is, and anything else, null
			// included, raises UnknownErrorException, whose message is "Out of the language" when
			// exp is null.
			if (exp == Zenletia.JLCA.Closures4.SymbolNames.CallXOperator)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				return exp;
			throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
		}
	}
}
