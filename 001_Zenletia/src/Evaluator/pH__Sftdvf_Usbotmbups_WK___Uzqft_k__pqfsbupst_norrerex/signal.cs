/*
 * Defines a relation type whose constructor binds two call arguments as First and Tail, and whose
 * body installs four QueryClosure objects chosen by id. InitializeQuery resets ListSymbol to nil
 * and binds closure 0 under CoreSymbol; execbody forces this before binding closures 1 to 3.
 * Closure 0 rewrites ListSymbol through ifmethod labels 2061 and 2062. Closures 2 and 3 run
 * RunQuery, whose flat-map calls back into labels 2063 and 2064 and reads Tail from the adjoined
 * environment.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using evaluator = Zenletia.Kablok.Runtime.evaluator;
	using utils = Zenletia.Kablok.Runtime.utils;
	using exceptions = Zenletia.Kablok.Runtime.exceptions;
	using matcher = Zenletia.Kablok.Runtime.matcher;

	public class QueryRelation : TypeConstructor	{
		public static Flowable DefineQuery(SymbolAtom functor, Environment env, evaluator.Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new QueryRelation(env, globals));
		}
		public override void execbody(Environment env, evaluator.Globals globals)
		{
			// The initialization stream must be forced here, because only forcing applies the
			// ListSymbol reset and the CoreSymbol binding.
			InitializeQuery(env, globals).forceAllSolutions();
			env.defineVariable(Symbols.ApplySymbol, new QueryClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new QueryClosure(2, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new QueryClosure(3, env, globals));
		}
		public Flowable InitializeQuery(Environment env, evaluator.Globals globals)
		{
			env.defineVariable(Symbols.ListSymbol, Compound.nil).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new QueryClosure(0, env, globals));
		}
		/// <summary>
		/// Only a two-element call matches: (p q) binds First to p and Tail to q in a new frame.
		/// Any other length gives the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, evaluator.Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp.Length() == 2)
			{
				f = f.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
				exp = exp.cdr;
				f = f.addBinding(new Binding(Symbols.TailSymbol, exp.car));
				exp = exp.cdr;
				return f;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Besides storing e and g, the constructor binds itself under TypeNameSymbol in e, so
		/// DefineQuery must declare that type first.
		/// </summary>
		public QueryRelation(Environment e, evaluator.Globals g) : base(Symbols.m18840)
		{
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
		}
	}
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Four labels serve two callbacks. RunQuery uses 2064 and 2063, and LoadFacts uses 2062
		/// and 2061. Any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, evaluator.Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				// Applies m18698 with no arguments, pairs the result with the Tail value as the
				// arguments of m18814, and passes that result through m18586.
				case 2063:
					result = env.lookupVariable(Symbols.m18586).apply(
						env.lookupVariable(Symbols.m18814).apply(
							env.lookupVariable(Symbols.m18698).apply(
								Compound.nil, null, globals).cross(Compound.consFunc, 
									env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
								Compound.nil), null, globals);
					break;
				// Calls z118815 on two values: m18816 called with no arguments, and Tail passed
				// through m18586. Like 2063, this depends on Tail being bound in env.
				case 2064:
					result = env.lookupVariable(Symbols.z118815).apply(
					env.lookupVariable(Symbols.m18816).apply(
						Compound.nil, null, globals).cross(Compound.consFunc, 
					env.lookupVariable(Symbols.m18586).apply(
						env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 2061:
					result = env.lookupVariable(Symbols.ListSymbol);
					break;
				// Replaces ListSymbol with the result of calling ApplySymbol's closure with no
				// arguments. Label 2061 only reads ListSymbol.
				case 2062:
					result = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
			}
			return result;
		}
		/// <summary>
		/// Accepts one argument equal to the language (m18678 for closure 2, vb7 for closure 3), bare or as a typed expression's inner
		/// value; other shapes return the empty stream.
		/// </summary>
		public Flowable MatchSingleQuery(Compound exp, SymbolAtom language, Environment env, evaluator.Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!exp.car.equalp(language))
					if (! exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language))
						return KStream.theEmptyStream;
				return f;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// z118837 is defined and forced first, because MUtils.theexecuting below reads it back
		/// from env when building the inner call. The result applies m18618 to two values: m18586
		/// of First, and the z118817 stream flat-mapped through labels 2064 and 2063.
		/// </summary>
		public Flowable RunQuery(Environment env, evaluator.Globals globals)
		{
			env.defineVariable(Symbols.z118837, env.lookupVariable(Symbols.z118571).apply(
				env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.m18618).apply(
				env.lookupVariable(Symbols.m18586).apply(
					env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
						env.lookupVariable(Symbols.z118817).apply(
							matcher.MUtils.theexecuting(new Compound(Symbols.m18818, Compound.nil), env.lookupVariable(Symbols.z118837)).apply(
								Compound.nil, null, globals).cross(Compound.consFunc,
									env.lookupVariable(Symbols.z118819).cross(Compound.consFunc, Compound.nil)),
							null, globals).flatmap(
								new utils.ifinternalfunction(2064, 2063, this, env, globals)).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}
		/// <summary>
		/// Passes the First value as the single argument to z118571.
		/// </summary>
		public Flowable ListFacts(Environment env, evaluator.Globals globals) =>
			env.lookupVariable(Symbols.z118571).apply(
				env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		public Flowable LoadFacts(Environment env, evaluator.Globals globals) =>
			env.lookupVariable(Symbols.FlatMapSymbol).apply(
				env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(
					new utils.ifinternalfunction(2062, 2061, this, env, globals));
		/// <summary>
		/// Selects the branch in apply. Ids 0 and 1 need no arguments, and ids 2 and 3 need exactly
		/// one.
		/// </summary>
		private int closureid = 0;
		public QueryClosure(int cid, Environment env, evaluator.Globals globals): base(env)	{
			closureid = cid;
		}
		/// <summary>
		/// A fitting call sets tmp to a frame and runs its body in env adjoined with that frame's
		/// head. A non-fitting call sets tmp to the empty stream, and exp decides the outcome:
		/// EmptyMarkSymbol gives no solutions, another SymbolAtom is returned, and null or a
		/// non-symbol throws. An unknown id returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable tmp = null;

			switch (closureid)
			{
				case 3:
				// 3 is the vb7 trans: the same %-form, as the module's other operators give.
				case 2:
					// Example: closure 3 called with (Vb7), or with a typed expression wrapping
					// Vb7, matches and runs RunQuery. A call with two arguments goes to the
					// fallback.
					tmp = MatchSingleQuery(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals);
					if (tmp != KStream.theEmptyStream)
						result = RunQuery(env.adjoin(tmp.getHead()), globals);
					break;
				case 1:
					if (args == Compound.nil)
					{
						tmp = PairFrame.nil;
						result = ListFacts(env.adjoin(tmp.getHead()), globals);
					}
					else
						tmp = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						tmp = PairFrame.nil;
						result = LoadFacts(env.adjoin(tmp.getHead()), globals);
					}
					else
						tmp = KStream.theEmptyStream;
					break;
			}

			if (tmp == KStream.theEmptyStream)
			{
				if (exp == Symbols.EmptyMarkSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else throw new exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}

			return result;
		}
	}
}
