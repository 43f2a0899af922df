/*
 * ScopedClosure is a closure whose integer id picks one of two fixed behaviours when it is applied
 * with no arguments. It adjoins an empty frame, copies one grammar symbol's value into another,
 * then calls the closure bound to the update symbol. When arguments are given, it handles the call
 * expression instead. PrimitiveInit's initializer is empty.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Bewbodf_Dpouspm_norrerex
{
	using GrammarSymbols = Zenletia.JLCA.AdvanceControl.GrammarSymbols;
	public class PrimitiveInit
	{
		/// <summary>
		/// The body is empty, so calling this adds nothing to env.
		/// </summary>
		public static void initializeprimitives(Environment env)
		{
		}
	}

	public class ScopedClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the branch in apply: 1 runs the class-symbol binding and 0 runs the file-symbol
		/// binding.
		/// </summary>
		private int closureid = 0;

		public ScopedClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Forces the assignment of the class elements value to the class advance symbol before
		/// calling update with nil arguments and a null expression.
		/// </summary>
		public Flowable BindAndApplyPrimary(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(Zenletia.JLCA.AdvanceControl.GrammarSymbols.ClassAdvanceSymbol, env.lookupVariable(Zenletia.JLCA.AdvanceControl.GrammarSymbols.ClassElementsSymbol)).forceAllSolutions();
			return env.lookupVariable(Zenletia.JLCA.AdvanceControl.GrammarSymbols.UpdateSymbol).apply((Compound)Compound.nil, (Flowable)null, globals);
		}

		public Flowable BindAndApplySecondary(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(Zenletia.JLCA.AdvanceControl.GrammarSymbols.FileAdvanceSymbol, env.lookupVariable(Zenletia.JLCA.AdvanceControl.GrammarSymbols.FileElementsSymbol)).forceAllSolutions();
			return env.lookupVariable(Zenletia.JLCA.AdvanceControl.GrammarSymbols.UpdateSymbol).apply((Compound)Compound.nil, (Flowable)null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retVal = null;
			Flowable input = null;
			switch (closureid)
			{
				case 1:
				{
					// Only an empty argument list is accepted, and a reference comparison with nil
					// decides this.
					if (((object)args == Compound.nil))
					{
						input = PairFrame.nil;
						retVal = BindAndApplyPrimary(env.adjoin((Frame)(object)input.getHead()), globals);
					}
					else
					{
						// Setting input to the empty stream sends control to the fallback below.
						input = KStream.theEmptyStream;
					}
					break;
				}

				case 0:
				{
					if (((object)args == Compound.nil))
					{
						input = PairFrame.nil;
						retVal = BindAndApplySecondary(env.adjoin((Frame)(object)input.getHead()), globals);
					}
					else
					{
						input = KStream.theEmptyStream;
					}
					break;
				}
			}
			// The fallback is checked in order. The call operator symbol yields an empty stream,
			// any other symbol is returned unchanged, and anything else throws an error naming
			// exp, or "Out of the language" when exp is null. An id other than 0 or 1 leaves input
			// and retVal null, so apply returns null.
			if (input == KStream.theEmptyStream)
			{
				if (((object)exp == (Sexp)Zenletia.JLCA.AdvanceControl.GrammarSymbols.CallXOperatorSymbol))
				{
					return KStream.theEmptyStream;
				}
				if (exp is SymbolAtom)
				{
					return exp;
				}
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((object)exp == null ? "Out of the language" : ((object)exp).ToString());
			}
			return retVal;
		}
	}
}
