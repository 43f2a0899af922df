/*
 * Registers a pattern property under the type symbol EnclosingInstanceSequence that recognizes an
 * expression headed by IdToken whose only argument equals the enclosing instance name. smatch
 * hands an empty PairFrame to MatchSingleton, which checks the functor and passes the arguments on
 * to CheckSingleton. A match returns that frame unchanged, with no new bindings, and any other
 * input gives the empty stream.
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
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

	public class SingletonProperty : Property
	{
		/// <summary> Checks expression syntax and matches its argument</summary>
		public virtual Flowable MatchSingleton(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// Null means the functor is not IdToken; otherwise the result is treated as a
			// Compound, and only its cdr, the arguments, is checked.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdToken);
			if (exp != null)
			{
				return CheckSingleton(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		/// <summary> Recognizes a single argument equal to the enclosing instance name</summary>
		public virtual Flowable CheckSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list, or one with extra elements, fails even when its first element
			// matches.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(TranslationConstants.EnclosingInstanceName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public SingletonProperty(Environment e, Globals g)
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

			result = MatchSingleton(exp, framegen, env, globals);

			return result;
		}
	}
}
