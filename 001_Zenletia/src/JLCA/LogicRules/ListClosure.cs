/*
 * Groups four rule bodies chosen by the construction id; each matches its argument list into a
 * frame, adjoins it to the captured environment and runs the body. Two bodies take exactly one
 * argument: one passes it as Name through GeneralNameCorrection, the other copies it from
 * Classification into ContextClassification. The two no-argument bodies read Name from the
 * captured environment, returning it directly or passing it to DollarId. Unmatched arguments fall
 * back on exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.LogicRules
{
	public class ListClosure : ClosureAtom
	{
		/// <summary>
		/// Picks the body in apply: 3 runs name correction, 2 sets the classification, 1 calls
		/// DollarId and 0 returns Name.
		/// </summary>
		private int closureid = 0;

		public ListClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable o2 = null;
			Flowable f2 = null;
			switch (closureid)
			{
				case 3:
					f2 = MatchNameArgument(args, env, globals);
					if (f2 != KStream.theEmptyStream)
						o2 = ApplyGeneralNameCorrection(env.adjoin((Frame) f2.getHead()), globals);
					break;
				case 2:
					f2 = MatchClassificationArgument(args, env, globals);
					if (f2 != KStream.theEmptyStream)
						o2 = SetContextClassification(env.adjoin((Frame) f2.getHead()), globals);
					break;
				case 1:
					// Only an empty argument list matches; PairFrame.nil adds no bindings, so
					// ApplyDollarId finds Name only if the captured environment already holds it.
					if ((object) args == Compound.nil)
					{
						f2 = PairFrame.nil;
						o2 = ApplyDollarId(env.adjoin((Frame) f2.getHead()), globals);
					}
					else
						f2 = KStream.theEmptyStream;
					break;
				case 0:
					if ((object) args == Compound.nil)
					{
						f2 = PairFrame.nil;
						o2 = LookupName(env.adjoin((Frame) f2.getHead()), globals);
					}
					else
						f2 = KStream.theEmptyStream;
					break;
			}
			// On a failed match a CallXOperator exp gets the empty stream, a symbol exp is
			// returned unchanged, and anything else throws.
			if (f2 != KStream.theEmptyStream) return o2;
			if (exp == SymbolCatalog.CallXOperator) return KStream.theEmptyStream;
			if (exp is SymbolAtom) return exp;
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
		}
		public Flowable MatchNameArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// (n) binds Name to n; () or (n m) yields the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyGeneralNameCorrection(Environment env, Globals globals)
		{
			// Calls GeneralNameCorrection with the one-element list (Name) and a null exp.
			return env.lookupVariable(SymbolCatalog.GeneralNameCorrection).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		public Flowable MatchClassificationArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Classification, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable SetContextClassification(Environment env, Globals globals)
		{
			// Copies the value MatchClassificationArgument bound to Classification into
			// ContextClassification.
			return env.setVariable(SymbolCatalog.ContextClassification, env.lookupVariable(SymbolCatalog.Classification));
		}

		public Flowable ApplyDollarId(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.DollarId).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		public Flowable LookupName(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Name);
		}
	}
}
