/*
 * Implements a closure with two variants. Each checks that it received exactly one argument and
 * binds that argument in a new frame over the closure's environment. It then runs two
 * numeric-string comparisons against bounds looked up in that environment. The closureid picks the
 * variant: 1 binds HexadecimalString and uses the hexadecimal bounds, while 0 binds OctalString
 * and uses the octal bounds. The first comparison's stream is flatmapped through an
 * ifinternalfunction whose two labels name ifmethod cases, one yielding FALSE and one running the
 * second comparison. Argument lists of any other length fall through to a symbol-or-error fallback
 * in apply.
 */
namespace Zenletia.JLCA.Closures4
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


	public class ConsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the variant in apply; the constructor always overwrites this 0 initializer, and
		/// any value other than 0 or 1 matches no case there.
		/// </summary>
		private readonly int closureid = 0;


		/// <summary>
		/// The environment goes to the base class and is the scope apply later extends; globals is
		/// accepted but not stored.
		/// </summary>
		public ConsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;

		}

		/// <summary>
		/// Continuation cases for the flatmaps in ExpandLeft and ExpandRight: 1946 and 1945 pair
		/// with the hexadecimal path, 1940 and 1939 with the octal one, and any label not listed
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_ret = null;
			switch (label)
			{

				case 1945:
					tmp_ret = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;


				case 1946:
					// Second hexadecimal test: applies NumericStringCiGreaterOrEqual to the
					// two-element list (HexadecimalUnsignedHigherLiteralWithOverflow,
					// HexadecimalString), built right to left by consing onto nil.
					tmp_ret = env.lookupVariable(SymbolNames.NumericStringCiGreaterOrEqual).apply(env.lookupVariable(SymbolNames.HexadecimalUnsignedHigherLiteralWithOverflow).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.HexadecimalString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
						nil)), null, globals);
					break;


				case 1939:
					tmp_ret = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;


				case 1940:
					// Octal counterpart of case 1946, using OctalUnsignedHigherLiteralWithOverflow
					// and OctalString.
					tmp_ret = env.lookupVariable(SymbolNames.NumericStringCiGreaterOrEqual).apply(env.lookupVariable(SymbolNames.OctalUnsignedHigherLiteralWithOverflow).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.OctalString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
						nil)), null, globals);
					break;

			}
			return tmp_ret;

		}


		/// <summary>
		/// Returns a frame only for a one-element list: for (x) it binds HexadecimalString to x,
		/// while for nil or (x y) it returns theEmptyStream, which apply treats as its no-match
		/// signal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp_ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{

				tmp_ret = tmp_ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.HexadecimalString, exp.car));
				return tmp_ret;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// First hexadecimal test, run in the environment extended by BuildSingleFrame so that
		/// HexadecimalString resolves to the argument; the comparison's stream is flatmapped with
		/// labels 1946 and 1945 of ifmethod.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLeft(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply(env.lookupVariable(SymbolNames.HexadecimalUnsignedLowerLiteralWithOverflow).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.HexadecimalString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1946, 1945, this, env, globals));
			return tmp_ret;
		}


		/// <summary>
		/// Same shape as BuildSingleFrame, but the single element is bound to OctalString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp_ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{

				tmp_ret = tmp_ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.OctalString, exp.car));
				return tmp_ret;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Octal counterpart of ExpandLeft, comparing against OctalUnsignedLowerLiteralWithOverflow
		/// and continuing with labels 1940 and 1939.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply(env.lookupVariable(SymbolNames.OctalUnsignedLowerLiteralWithOverflow).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.OctalString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1940, 1939, this, env, globals));
			return tmp_ret;
		}
		/// <summary>
		/// The frame is adjoined to the env field set through the base constructor, so the bound
		/// name is looked up over the closure's own scope.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1 = null;
			switch (closureid)
			{


				case 1:
					z1 = BuildSingleFrame(args, env, globals);
					// getHead takes the frame back out of the returned Flowable, and adjoin layers
					// it over env before ExpandLeft looks up HexadecimalString.
					if (z1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) tmp_ret = ExpandLeft(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)z1.getHead()), globals);
					break;


				case 0:
					z1 = BuildSecondFrame(args, env, globals);
					if (z1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) tmp_ret = ExpandRight(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)z1.getHead()), globals);
					break;

			}
			// Reached only when the argument list was not a single element: CallXOperator gives
			// the empty stream, any other SymbolAtom is returned as is, and anything else throws,
			// with "Out of the language" as the message when exp is null. For an unknown closureid
			// z1 stays null, so this block is skipped and null is returned.
			if (z1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperator)
					tmp_ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					tmp_ret = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(System.Convert.ToString(exp == null ? "Out of the language" : exp.ToString()));


			return tmp_ret;
		}

	}
}
