/*
 * Gives one closure type three behaviours, selected by the id it is built with: id 0 yields Type,
 * id 1 accepts the Vb7 symbol and id 2 the Csharp symbol as the sole argument. apply matches the
 * argument, adjoins the match frame to the captured environment and runs the matching translator
 * or CalcTypeBody; with no match it falls back on exp. The Csharp translator passes Value through
 * OctalToHexadecimal and PrefixZero with HexDigitCount, adds HexCharPrefix and hands the joined
 * string to PercentCharHex. The Vb7 translator prefixes Value with OctalCharPrefix and hands it to
 * PercentCharOct.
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
	public  class LabelledGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Labels used by CalcTypeBody's ifinternalfunction: 1951 yields the stored Type, and 1952
		/// stores and yields what CalcType returns for no arguments. Any other label gives null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1951: 
					result = ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Type));
					break;
				
				case 1952: 
					result = env.setVariable(Zenletia.JLCA.Closures4.SymbolNames.Type, ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.CalcType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
					break;
				}
			return result;
		}
		/// <summary>
		/// Exactly one argument is accepted. The nested ifs reject it only when it neither equals
		/// Csharp nor is a typed expression wrapping Csharp; otherwise an empty frame is returned.
		/// Example: a typed expression around Csharp matches, one around Vb7 fails the second test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCsharp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(Zenletia.JLCA.Closures4.SymbolNames.Csharp))
					if (!((Sexp) exp.car).typedExpressionp() || !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car).getExpression()).equalp(Zenletia.JLCA.Closures4.SymbolNames.Csharp))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Built inside out: Value goes through appendFunc rather than consFunc into
		/// OctalToHexadecimal; that result and HexDigitCount form PrefixZero's argument list;
		/// HexCharPrefix is consed before PrefixZero's result for StringAppend; the joined string
		/// is the single argument to PercentCharHex.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransCsharp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return 			((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentCharHex)).apply(((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.StringAppend)).apply(((Sexp) Zenletia.JLCA.Closures4.Markers.HexCharPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PrefixZero)).apply(((Sexp) Zenletia.JLCA.Closures4.Markers.HexDigitCount).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.OctalToHexadecimal)).apply(((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Value)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same test as MatchCsharp against the Vb7 symbol; a list of two or more elements fails
		/// before any symbol is compared.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVb7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(Zenletia.JLCA.Closures4.SymbolNames.Vb7))
					if (!((Sexp) exp.car).typedExpressionp() || !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car).getExpression()).equalp(Zenletia.JLCA.Closures4.SymbolNames.Vb7))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Unlike TransCsharp, Value gets no conversion first: (OctalCharPrefix Value) is joined by
		/// StringAppend, and the result goes to PercentCharOct as its sole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransVb7(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return 			((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentCharOct)).apply(((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.StringAppend)).apply(((Sexp) Zenletia.JLCA.Closures4.Markers.OctalCharPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Value)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// IsNull receives Type as a one-element list; its result is flatmapped into ifmethod
		/// labels 1952 and 1951, so Type is read or recomputed only after the test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CalcTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return 			((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.IsNull)).apply(((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Type)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1952, 1951, this, env, globals));
		}
		/// <summary>
		/// Fixed at construction; apply's switch handles 0, 1 and 2.
		/// </summary>
		private int closureid = 0;
		public LabelledGoal(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// result records whether the argument matched, and results holds the stream to return. The
		/// head of the match frame is adjoined to the captured env before a translator runs, so
		/// lookups of Value and the other names go through that env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, results = null;
			switch(closureid)
			{
				case 2: 
					result = MatchCsharp(args, env, globals);
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						results = TransCsharp(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) result.getHead()), globals);
					break;
				
				case 1: 
					result = MatchVb7(args, env, globals);
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						results = TransVb7(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) result.getHead()), globals);
					break;
				
				// Id 0 takes no arguments; a non-empty list counts as no match and drops to the
				// fallback.
				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						results = CalcTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) result.getHead()), globals);
					}
					else
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			
			// Fallback: exp identical to CallXOperator gives the empty stream, any other
			// SymbolAtom is returned unchanged, and anything else, null included, throws
			// UnknownErrorException with "Out of the language" for null or the text of exp
			// otherwise. Here the fallback writes into results, which the final return yields.
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == Zenletia.JLCA.Closures4.SymbolNames.CallXOperator)
					results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					results = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return results;
		}
	}
}
