/*
 * Implements a closure whose behaviour is picked by the id given at construction: each id matches
 * the argument list against one pattern, binds the matched parts in a frame, and evaluates a body
 * in the closure's environment extended by that frame. Matchers return either a frame or the
 * shared empty stream, and callers detect failure by comparing against that empty stream by
 * reference. When apply receives the CallX operator as its expression, ids 0 to 2 defer the body
 * by flatmapping the match result with a callback that re-enters call.
 */
namespace Zenletia.JLCA.Closures3
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime;
	
	
	public class ClosureRule:ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element argument list and binds X to that element; for example
		/// (a) gives X = a, while () or (a b) give the empty stream.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 3: returns the value bound to X, so the rule yields its single argument.
		/// </summary>
		public Flowable ReadSingleBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.XSymbol);
		}

		/// <summary>
		/// Id 2 pattern: exactly one argument, which must pass the Array functor check; the frame
		/// starts empty and BindTwoOperands fills it.
		/// </summary>
		public Flowable MatchSingleFunctorArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchMarkedOperands(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchMarkedOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
				// The check result replaces exp; when it is non-null it is treated as a compound
				// whose cdr holds the operands after the functor.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ArraySymbol)) != null)
				return BindTwoOperands(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required, the first bound to Type and the second to Dims;
			// for example (Array int 3) gives Type = int and Dims = 3.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.TypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.DimsSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Type is consed onto nil and passed to PlToString, and that result is consed in front of
		/// the one-element Dims list, so Array receives (PlToString(Type) Dims).
		/// </summary>
		public Flowable ApplyCrossProduct(Environment env, Globals globals)
		{
			// C4 (cross (lookupValue C1) (quote ()) #f (cross (lookupValue _C5) (cons (lookupValue C3) (quote ())) #f)) #f)
			return
				env.lookupVariable(SymbolNames.ArraySymbol).apply(
				env.lookupVariable(SymbolNames.PlToStringSymbol).apply(
				env.lookupVariable(SymbolNames.TypeSymbol).cross(Compound.consFunc, Compound.nil),
				null, globals).cross(Compound.consFunc,
				env.lookupVariable(SymbolNames.DimsSymbol).cross(Compound.consFunc, Compound.nil))
				, null, globals);
		}

		/// <summary>
		/// Id 1 pattern: exactly one argument, which must pass the Dot functor check and carry two
		/// operands, bound as Exp then Name.
		/// </summary>
		public Flowable MatchSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchOperandFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotSymbol)) != null)
				return BindOperandPair(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ExpSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.NameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Calls StringAppend on three items: PlToString of Exp, the literal dot atom, then Name;
		/// for (Dot e n) that is StringAppend(PlToString(e), dot, n).
		/// </summary>
		public Flowable ApplyZippedPairs(Environment env, Globals globals)
		{
			// C4 (cross (lookupValue C1) (quote ()) #f (cross (macroQuote C2) (cross (lookupValue _C5) (cons (lookupValue C3) (quote ())) #f) #f)) #f)
			return
				env.lookupVariable(SymbolNames.StringAppendSymbol).apply(
				env.lookupVariable(SymbolNames.PlToStringSymbol).apply(
				env.lookupVariable(SymbolNames.ExpSymbol).cross(Compound.consFunc, Compound.nil),
				null, globals).cross(Compound.consFunc,
				((Sexp)LiteralAtoms.DotAtom).cross(Compound.consFunc,
				env.lookupVariable(SymbolNames.NameSymbol).cross(Compound.consFunc, Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Id 0 pattern: exactly one argument that passes the Id functor check, whose single
		/// operand becomes Name.
		/// </summary>
		public Flowable MatchWrappedArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchWrappedFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchWrappedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdSymbol)) != null)
				return BindWrappedArg(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindWrappedArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only one operand after the functor is accepted; (Id) or (Id a b) fail with the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				Flowable metamethod = (Flowable) exp.car;
				cframe = cframe.addBinding(new Binding(SymbolNames.NameSymbol, metamethod));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 0: yields the value bound to Name.
		/// </summary>
		public Flowable ReadWrappedArg(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.NameSymbol);
		}

		/// <summary>
		/// Callback target for the flatmaps in apply. The label selects the body (0 Id rule, 1 Dot
		/// rule, 2 Array rule), the head of arg is the frame to adjoin, and state[0] holds the
		/// Globals captured when the callback was built. The extended environment is written to the
		/// static InternalFunction.addjoinresult before the body runs. Any other label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ReadWrappedArg(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyZippedPairs(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyCrossProduct(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects which rule apply runs; set once by the constructor.
		/// </summary>
		int closureid = 0;

		public ClosureRule(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		

		//FunctionCallCode
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;

			Flowable _tempresult = null;
			switch (closureid)
			{
				// Id 3 has no deferred branch: on a match the body runs directly whatever exp is.
				case 3: 
				{
					_tempresult = MatchSingleBinding(args, env, globals);
					if (_tempresult != KStream.theEmptyStream)
						result = ReadSingleBinding(env.adjoin((Frame) _tempresult.getHead()), globals);
					break;
				} 
				case 2: 
				{
					_tempresult = MatchSingleFunctorArg(args, env, globals);
					// Under the CallX operator the match result is flatmapped so the body runs
					// through call with label 2; otherwise the head frame is adjoined and the body
					// is evaluated at once.
					if (_tempresult != KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
							result = ApplyCrossProduct(env.adjoin((Frame) _tempresult.getHead()), globals);
						else
							result = _tempresult.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					break;
				} 
				case 1: 
				{
					_tempresult = MatchSingleOperand(args, env, globals);
					if (_tempresult != KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
							result = ApplyZippedPairs(env.adjoin((Frame) _tempresult.getHead()), globals);
						else
							result = _tempresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					break;
				} 
				case 0: 
				{
					_tempresult = MatchWrappedArg(args, env, globals);
					if (_tempresult != KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
							result = ReadWrappedArg(env.adjoin((Frame) _tempresult.getHead()), globals);
						else
							result = _tempresult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					break;
				} 
			}
			// Failure handling: under CallX an unmatched call yields the empty stream, a symbol
			// expression is returned as itself, and anything else throws with the expression's
			// text, or with a fixed message when exp is null.
			if (_tempresult == KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new UnknownErrorException(exp != null ? "" + exp : "Out of the language");
				}
			return result;
		}
	}
}
