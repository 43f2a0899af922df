using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Evaluation
{
	/// <summary>
	/// The clauses of apply-param-casts-to-byte (exp result complete-name), which MtMapClosure.CallBody applies to
	/// the mapped call before the other steps. Their casting rules are not known: clauses 0, 1 and 2
	/// never match, so a call is answered by clause 4, which gives back the result unchanged.
	/// </summary>
	public class PatternClosure : ClosureAtom
	{
		private int closureid = 0;

		public PatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = KStream.theEmptyStream;
			switch (closureid)
			{
				case 4:
					frame = MatchArguments(args, env, globals);
					if (frame != KStream.theEmptyStream)
						result = env.adjoin((Frame) frame.getHead()).lookupVariable(Symbols.Result);
					break;
			}
			if (frame == KStream.theEmptyStream)
				if (exp == Symbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}

		/// <summary>Binds exp and result of the three arguments (exp result complete-name) CallBody
		/// passes; any other count fails.</summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 3)
				return KStream.theEmptyStream;
			frame = frame.addBinding(new Binding(Symbols.Exp, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.Result, exp.car));
			return frame;
		}
	}
}
