/*
 * Runs one closure call through a rule chosen by closureid. Each rule first matches args in the
 * closure's environment. When exp is CallXOperator, it flatmaps a continuation over the whole
 * match stream. Otherwise it builds a single result from the first matching frame added to env. If
 * the match yields the empty stream, a shared fallback decides the result from exp.
 */
using System;
using System.Text;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using StringBuffer = System.Text.StringBuilder;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	public partial class SegmentMatchClosure:ClosureAtom
	{
		/// <summary>
		/// Dispatches on closureid to one rule; ids other than 0 to 4 leave op null, skip the
		/// empty-stream branch and return null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable op = null;
			switch (this.closureid)
			{
				// Closure 4: closure 0's match with the Default in place of the next Case.
				case 4:  op = MatchSingleElement(args, this.env, globals);
					if (op != KStream.theEmptyStream)
					{
						// This is a reference comparison, so only the CallXOperator object itself
						// selects the streaming path. Any other exp uses just the head frame, and
						// later matches in op are ignored.
						if (exp != TranslatorSymbols.CallXOperator)
							ret = BuildDefaultGotoSegment(this.env.adjoin((Frame)op.getHead()), globals);
						else
							ret = op.flatmap(new GenericInternalFunction(this, 70, new System.Object[]{globals}));
					}
					break;
					
				// Unlike cases 0 and 4, this case binds through Match, and its head frame feeds
				// BuildMatcherPattern.
				case 3:  op = Match(args, this.env, globals);
					if (op != KStream.theEmptyStream)
					{
						if (exp != TranslatorSymbols.CallXOperator)
							ret = BuildMatcherPattern(this.env.adjoin((Frame)op.getHead()), globals);
						else
							ret = op.flatmap(new GenericInternalFunction(this, 69, new System.Object[]{globals}));
					}
					break;
					
				// Cases 1 and 2 follow the same two-way split, each pairing its own matcher with
				// its own builder and continuation number.
				case 2:  op = MatchSingleElement2(args, this.env, globals);
					if (op != KStream.theEmptyStream)
					{
						if (exp != TranslatorSymbols.CallXOperator)
							ret = RunProgram(this.env.adjoin((Frame)op.getHead()), globals);
						else
							ret = op.flatmap(new GenericInternalFunction(this, 53, new System.Object[]{globals}));
					}
					break;
					
				case 1:  op = EvaluateSingleArgument(args, this.env, globals);
					if (op != KStream.theEmptyStream)
					{
						if (exp != TranslatorSymbols.CallXOperator)
							ret = BuildExpansion(this.env.adjoin((Frame)op.getHead()), globals);
						else
							ret = op.flatmap(new GenericInternalFunction(this, 31, new System.Object[]{globals}));
					}
					break;
					
				case 0:  op = MatchSingleElement(args, this.env, globals);
					if (op != KStream.theEmptyStream)
					{
						if (exp != TranslatorSymbols.CallXOperator)
							ret = BuildCaseGotoSegment(this.env.adjoin((Frame)op.getHead()), globals);
						else
							ret = op.flatmap(new GenericInternalFunction(this, 11, new System.Object[]{globals}));
					}
					break;
					
			}
			// This check runs after whichever case ran. A matcher that returned the empty stream
			// has left ret null up to this point.
			if (op == KStream.theEmptyStream)
			{
				// With no match, CallXOperator gets an empty stream and a SymbolAtom exp is
				// returned unchanged. Any other exp throws, including null, which reports "Out of
				// the language".
				if (exp == TranslatorSymbols.CallXOperator)
					ret = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					ret = exp;
				else
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			}
			return ret;
		}
	}
}
