/*
 * Runs one of four matching steps on the call arguments, chosen by closureid, and routes the
 * resulting stream. A non-empty match either continues with a follow-up step in env extended by
 * the first result's frame or, when exp is CallXOperator, maps every result through a numbered
 * GenericInternalFunction carrying globals. An empty match yields the empty stream, returns a
 * symbol exp unchanged, or throws.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	public partial class PatternClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// temp1 holds the match stream and temp the result; a closureid outside 0 to 3 leaves
			// both null, so null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null, temp1 = null;
			switch (closureid)
			{
				
				case 3: temp1 = MatchSingleElement(args, env, globals);
					if (temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != TranslatorSymbols.CallXOperator) temp = ComposeRepeatedMatcher(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp1.getHead()), globals);
						else temp = temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 64, new System.Object[]{globals}));
					break;
				
				case 2: temp1 = MatchPattern(args, env, globals);
					if (temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != TranslatorSymbols.CallXOperator) temp = transformRange0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp1.getHead()), globals);
						else temp = temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 53, new System.Object[]{globals}));
					break;
				
				case 1: temp1 = actionrule(args, env, globals);
					if (temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != TranslatorSymbols.CallXOperator) temp = ComposeMatcher(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp1.getHead()), globals);
						else temp = temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new System.Object[]{globals}));
					break;
				
				case 0: temp1 = MatchSingleArgument(args, env, globals);
					if (temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != TranslatorSymbols.CallXOperator) temp = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp1.getHead()), globals);
						else temp = temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new System.Object[]{globals}));
					break;
				
			}
			// This check runs after the switch, so every case shares one fallback for a failed
			// match.
			if (temp1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A null exp that is not CallXOperator fails the SymbolAtom test and throws with
				// the fixed message instead of calling ToString.
				if (exp == TranslatorSymbols.CallXOperator) temp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) temp = exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp==null)?"Out of the language":exp.ToString());
			}
			return temp;
		}
	}
}
