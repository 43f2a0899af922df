/*
 * Registers a pattern property under the type symbol EnclosingInstanceSequence, defining itself in
 * the environment from its constructor. The property recognizes an expression headed by DotToken
 * with exactly two arguments: a first one that passes the isType check against that same symbol,
 * and a second one equal to the enclosing instance name. smatch starts from the empty PairFrame
 * and passes it through MatchFirstCompound, which checks the functor, and then MatchTypeAndValue,
 * which checks the arguments. A match hands back that same frame unchanged, and any other input
 * gives the empty stream.
 */
namespace Zenletia.JLCA.Evaluation
{

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Property = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

	public class FirstPairProperty : Property
	{

		/// <summary> Checks expression syntax and matches its arguments. </summary>
		public virtual Flowable MatchFirstCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// A null result means the expression is not headed by DotToken; otherwise it is
			// treated as a Compound whose cdr holds the arguments.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotToken);
			if (exp != null)
			{
				return MatchTypeAndValue(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		/// <summary> Recognizes a typed first argument followed by the enclosing instance name </summary>
		public virtual Flowable MatchTypeAndValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Any argument count other than two fails before the type check runs.
			if (exp.Length() == 2)
			{
				if (!AMHelper.isType(Symbols.EnclosingInstanceSequence, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(TranslationConstants.EnclosingInstanceName))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public FirstPairProperty(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = Symbols.EnclosingInstanceSequence;
			this.env.defineVariable(type, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame framegen = PairFrame.nil;

			result = MatchFirstCompound(exp, framegen, env, globals);

			return result;
		}
	}
}
