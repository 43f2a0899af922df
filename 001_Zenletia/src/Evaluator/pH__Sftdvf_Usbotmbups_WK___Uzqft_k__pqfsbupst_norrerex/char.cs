/*
 * Defines a relation type that binds two call arguments and whose body installs four AssertClosure
 * objects. The closures differ only by an integer id that selects their behaviour in apply.
 * DefineAssert declares the type and binds the relation under the given functor. execbody then
 * runs InitializeAssert, which resets ListSymbol to nil and binds closure 0 under CoreSymbol,
 * before binding closures 1 to 3. The closures read FirstSymbol and TailSymbol, the names that
 * match binds, and closure 0 updates ListSymbol through ifmethod labels 2065 and 2066.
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
	
	public class AssertRelation : TypeConstructor	{
		public static Flowable DefineAssert(SymbolAtom functor, Environment env, evaluator.Globals globals)
		{
			// The declaration comes first; the constructor below then binds the new instance under
			// this same TypeNameSymbol.
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new AssertRelation(env, globals));
		}
		public override void execbody(Environment env, evaluator.Globals globals)
		{
			// forceAllSolutions runs the returned stream to completion, so the nil reset and the
			// closure 0 binding are in place before closures 1 to 3 are bound.
			InitializeAssert(env, globals).forceAllSolutions();
			env.defineVariable(Symbols.ApplySymbol, new AssertClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new AssertClosure(2, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new AssertClosure(3, env, globals));
		}
		public Flowable InitializeAssert(Environment env, evaluator.Globals globals)
		{
			env.defineVariable(Symbols.ListSymbol, Compound.nil).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new AssertClosure(0, env, globals));
		}
		/// <summary>
		/// Only a two-element call matches. For example, (a b) yields a frame with First bound to a
		/// and Tail bound to b. Any other length yields the empty stream, which callers read as no
		/// match. The frame itself is returned as a one-solution Flowable.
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
		/// Creating the object has a side effect on e: the instance registers itself under
		/// TypeNameSymbol.
		/// </summary>
		public AssertRelation(Environment e, evaluator.Globals g) : base(Symbols.m18860)
		{
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
		}
	}
	public class AssertClosure : ClosureAtom
	{
		/// <summary>
		/// Callback for the ifinternalfunction built in QueryFacts. Label 2065 reads ListSymbol as
		/// it stands. Label 2066 replaces it with the result of calling the ApplySymbol closure
		/// with no arguments. Any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, evaluator.Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 2065:
					result = env.lookupVariable(Symbols.ListSymbol);
					break;
				case 2066:
					result = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
			}
			return result;
		}
		/// <summary>
		/// Matches a call with exactly one argument equal to the language (m18678 for closure 2, vb7 for closure 3), either bare or wrapped
		/// as a typed expression; an empty frame means a match, the empty stream means none.
		/// </summary>
		public Flowable MatchSingleClause(Compound exp, SymbolAtom language, Environment env, evaluator.Globals globals)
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
		/// The first call runs m18600 on z118855 only for its effect and is forced before the
		/// result is built. The result's innermost arguments are the First and Tail values, each
		/// passed through m18586.
		/// </summary>
		public Flowable AssertClause(Environment env, evaluator.Globals globals)
		{
			env.lookupVariable(Symbols.m18600).apply(env.lookupVariable(Symbols.z118855).cross(Compound.consFunc, Compound.nil), 
				null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m18602).apply(
				env.lookupVariable(Symbols.z118603).apply(
					env.lookupVariable(Symbols.m18604).apply(
						env.lookupVariable(Symbols.m18856).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ConstantPool.z118857.cross(Compound.consFunc, Compound.nil)), 
					null, globals).cross(Compound.consFunc, 
						env.lookupVariable(Symbols.z118607).apply(
						env.lookupVariable(Symbols.m18586).apply(
							env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
						env.lookupVariable(Symbols.m18586).apply(
							env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), 
				null, globals);
		}
		public Flowable ListAllFacts(Environment env, evaluator.Globals globals) =>
			env.lookupVariable(Symbols.m18698).apply(Compound.nil, null, globals);
		/// <summary>
		/// Calls FlatMapSymbol on the current ListSymbol value and flat-maps its elements through
		/// this closure's ifmethod with labels 2066 and 2065.
		/// </summary>
		public Flowable QueryFacts(Environment env, evaluator.Globals globals) =>
			env.lookupVariable(Symbols.FlatMapSymbol).apply(
				env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(
					new utils.ifinternalfunction(2066, 2065, this, env, globals));
		/// <summary>
		/// Set once by the constructor. Ids 0 and 1 accept only an empty argument list, and ids 2
		/// and 3 accept exactly one argument.
		/// </summary>
		private int closureid = 0;
		public AssertClosure(int cid, Environment env, evaluator.Globals globals): base(env)	{
			closureid = cid;
		}
		/// <summary>
		/// Each branch sets tmp to a frame when the arguments fit, or to the empty stream when they
		/// do not. On a fit, the body runs in env adjoined with that frame's head. On no fit, exp
		/// chooses the outcome: EmptyMarkSymbol gives the empty stream, any other SymbolAtom is
		/// returned unchanged, and null or a non-symbol throws UnknownErrorException. An id outside
		/// 0 to 3 leaves both locals null, so null is returned.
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
					// Example: closure 2 called with (m18678) gets the empty frame and runs
					// AssertClause. Called with () or (x y), it gets the empty stream and falls
					// through to the fallback below.
					tmp = MatchSingleClause(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals);
					if (tmp != KStream.theEmptyStream)
						result = AssertClause(env.adjoin(tmp.getHead()), globals);
					break;
				case 1:
					if (args == Compound.nil)
					{
						tmp = PairFrame.nil;
						result = ListAllFacts(env.adjoin(tmp.getHead()), globals);
					}
					else
						tmp = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						tmp = PairFrame.nil;
						result = QueryFacts(env.adjoin(tmp.getHead()), globals);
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
