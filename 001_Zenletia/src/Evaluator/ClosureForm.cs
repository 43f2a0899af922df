/*
 * Implements three closures in one class. The integer id given at construction picks which body
 * `apply` runs. RecordTypeForm binds id 0 as CoreSymbol, which runs EvaluateDefinitions; id 1 as
 * ApplySymbol, which runs DefineAndForce; and id 2 as ClosureSymbol, which binds its single
 * argument to HeadSymbol and runs EvaluateWithBindings. Each body builds argument lists with
 * `cross` and `Compound.consFunc`, calls procedures looked up by symbol in the captured
 * environment, and matches their results with small helpers that return a frame on success or
 * `KStream.theEmptyStream` on failure. A matched frame is adjoined to the environment only for the
 * follow-up call. Steps continued through `flatmap` come back through `ifmethod` and `call`, which
 * dispatch on the integer labels given to those function objects.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.Evaluator
{
	/// <summary>
	/// One class serves all three closures; the `closureid` field, not the type, decides the
	/// behaviour.
	/// </summary>
	public class ClosureForm : ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the ifinternalfunction built in EvaluateDefinitions, which carries
		/// labels 2074 and 2073. Any other label leaves `exp` null, and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp = null;
			switch (label)
			{
							case 2073:  {
						// Reads the current ListSymbol value, which DefineCoreForms in
						// RecordTypeForm first sets to `Compound.nil`.
						exp = env.lookupVariable(TypeOperators.Symbols.ListSymbol);
					}
					break;
				
							case 2074:  {
						// Calls the ApplySymbol closure with no arguments and stores its result
						// into the ListSymbol binding through `setVariable`.
						// RecordTypeForm.execbody binds ApplySymbol to ClosureForm id 1, so this
						// runs DefineAndForce.
						exp = env.setVariable(TypeOperators.Symbols.ListSymbol, env.lookupVariable(TypeOperators.Symbols.ApplySymbol).apply((Compound)Compound.nil, null, globals));
					}
					break;
				
			}
			return exp;
		}
		
		/// <summary>
		/// Accepts exactly one argument. For (x) it returns a fresh frame binding HeadSymbol to x.
		/// For () or (x y ...) it returns `theEmptyStream`, which `apply` treats as an argument
		/// mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				frame = frame.addBinding(new Binding(TypeOperators.Symbols.HeadSymbol, exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// Passes the two-element list (ExpandTail result, ExpandSequence result) to the procedure
		/// bound to CombineSymbol. ExpandTail is evaluated first because it is the receiver of
		/// `cross`. Both helpers resolve their symbols through `env`, which here already has the
		/// HeadSymbol frame adjoined by `apply`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TypeOperators.Symbols.CombineSymbol).apply((ExpandTail(env, globals).cross(Compound.consFunc, (ExpandSequence(env, globals).cross(Compound.consFunc, Compound.nil)))), (Flowable) null, globals);
		}

		/// <summary>
		/// Classifies TailSymbol's value by applying TypeOfSymbol to it and taking the first
		/// solution. If the classification is a PlainFunctorSymbol compound with nothing after the
		/// functor, the value goes to PlainValueSymbol. Otherwise the classification is bound to
		/// ValueSymbol, and TypedValueSymbol receives (Value, Tail). `Globals.FALSE` is returned
		/// only when both helper matches yield `theEmptyStream`.
		/// </summary>
		public Flowable ExpandSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tail = env.lookupVariable(TypeOperators.Symbols.TypeOfSymbol).apply(env.lookupVariable(TypeOperators.Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// `p1` is reused for each attempted match; the first branch whose helper yields a
			// frame decides the result.
			if (!ReferenceEquals(p1 = CheckFunctorFrame(tail, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Reassigning `env` changes only this method's parameter, so the matched frame is
				// seen by the follow-up call but not by the caller.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p1.getHead());
				return env.lookupVariable(TypeOperators.Symbols.PlainValueSymbol).apply(env.lookupVariable(TypeOperators.Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals);
			}
			else if (!ReferenceEquals(p1 = AddBindingToFrame(tail, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p1.getHead());
				// ValueSymbol now resolves to the classification bound by AddBindingToFrame,
				// placed ahead of the Tail value in the argument list.
				return env.lookupVariable(TypeOperators.Symbols.TypedValueSymbol).apply(env.lookupVariable(TypeOperators.Symbols.ValueSymbol).cross(Compound.consFunc, env.lookupVariable(TypeOperators.Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Binds ValueSymbol to `expr` in `cframe` without inspecting `expr`, which makes it the
		/// fallback match in ExpandSequence; `env` and `globals` are not consulted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingToFrame(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TypeOperators.Symbols.ValueSymbol, expr));
			return cframe;
		}

		/// <summary>
		/// Succeeds only when `WfeHelper.wfeFunctorCheckExpression` accepts `exp` against
		/// PlainFunctorSymbol and the accepted compound has an empty `cdr`. A non-null result is
		/// cast to Compound before its `cdr` is read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, (Sexp) TypeOperators.Symbols.PlainFunctorSymbol)) != null)
				return FinishNilFrame(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns `cframe` unchanged when nothing follows the functor, and `theEmptyStream` when
		/// any element remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishNilFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return cframe;
			return KStream.theEmptyStream;
		}
	
	
		/// <summary>
		/// Makes the same decision as ExpandSequence but on FirstSymbol's value. A bare
		/// PlainFunctorSymbol classification goes to PlainValueSymbol with (First); anything else
		/// is bound to ValueSymbol and goes to TypedValueSymbol with (Value, First).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tail = env.lookupVariable(TypeOperators.Symbols.TypeOfSymbol).apply(env.lookupVariable(TypeOperators.Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!ReferenceEquals(p1 = CheckFunctorTail(tail, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p1.getHead());
				return env.lookupVariable(TypeOperators.Symbols.PlainValueSymbol).apply(env.lookupVariable(TypeOperators.Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals);
			}
			else if (!ReferenceEquals(p1 = AddTailBinding(tail, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p1.getHead());
				return env.lookupVariable(TypeOperators.Symbols.TypedValueSymbol).apply(env.lookupVariable(TypeOperators.Symbols.ValueSymbol).cross(Compound.consFunc, env.lookupVariable(TypeOperators.Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Counterpart of AddBindingToFrame used by ExpandTail; it binds ValueSymbol to `expr`
		/// without checking it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailBinding(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TypeOperators.Symbols.ValueSymbol, expr));
			return cframe;
		}

		/// <summary>
		/// Counterpart of CheckFunctorFrame for ExpandTail; it requires the PlainFunctorSymbol
		/// functor with nothing after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, (Sexp) TypeOperators.Symbols.PlainFunctorSymbol)) != null)
				return FinishTailFrame(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines ResultSymbol as PairSymbol applied to (First, Tail). `forceAllSolutions` is
		/// called on that definition's stream before ResolveDefinition, which reads ResultSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(TypeOperators.Symbols.ResultSymbol, env.lookupVariable(TypeOperators.Symbols.PairSymbol).apply(env.lookupVariable(TypeOperators.Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(TypeOperators.Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			return ResolveDefinition(env, globals);
		}
		/// <summary>
		/// Applies DefinitionCheckSymbol to (Result, ExpectedType) and inspects the first solution.
		/// If it is a DefinitionCheckSymbol compound whose arguments are an argument-less
		/// EqualFunctorSymbol compound followed by exactly MatchSymbol, the FailSymbol procedure is
		/// called with no arguments. For any other value, ReturnFrame matches and the stored Result
		/// is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tail = env.lookupVariable(TypeOperators.Symbols.DefinitionCheckSymbol).apply(env.lookupVariable(TypeOperators.Symbols.ResultSymbol).cross(Compound.consFunc, env.lookupVariable(TypeOperators.Symbols.ExpectedTypeSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!ReferenceEquals(p1 = CheckFunctorDefinition(tail, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p1.getHead());
				return env.lookupVariable(TypeOperators.Symbols.FailSymbol).apply(Compound.nil, (Flowable) null, globals);
			}
			else if (!ReferenceEquals(p1 = ReturnFrame(tail, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p1.getHead());
				return env.lookupVariable(TypeOperators.Symbols.ResultSymbol);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any `expr` and hands back `cframe` as is, so it acts as the catch-all second
		/// branch of ResolveDefinition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Requires the DefinitionCheckSymbol functor, then hands the argument list after it to
		/// ApplyAllInOrder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, (Sexp) TypeOperators.Symbols.DefinitionCheckSymbol)) != null)
				return ApplyAllInOrder(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with CheckFunctorBegin and, through `flatmap`, continues with
		/// the remaining arguments for each frame that step yields. The remaining list, `env` and
		/// `globals` travel in `state`, whose order [rest, env, globals] must agree with the
		/// unpacking in `call` case 0. An empty argument list fails with `theEmptyStream`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAllInOrder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return (CheckFunctorBegin(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second matching step: the remaining arguments must be exactly one element equal to
		/// MatchSymbol, either directly or as the inner expression of a typed expression. On
		/// success, the frame from the previous step passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				// The typed check runs only when the direct comparison fails, and `getExpression`
				// is reached only after `typedExpressionp` returns true.
				if (!exp.car.equalp(TypeOperators.Symbols.MatchSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Sexp) TypeOperators.Symbols.MatchSymbol))
						return KStream.theEmptyStream;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// First matching step: the element must be an EqualFunctorSymbol compound with nothing
		/// after the functor, otherwise `theEmptyStream` is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorBegin(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, (Sexp) TypeOperators.Symbols.EqualFunctorSymbol)) != null)
				return CloseFrameIfNil(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CloseFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
				return cframe;
			return KStream.theEmptyStream;
		}
	
	
	/// <summary>
	/// Applies FlatMapSymbol to (List) and flatmaps the result into an ifinternalfunction carrying
	/// labels 2074 and 2073, this closure, `env` and `globals`. Each solution therefore continues
	/// in `ifmethod` under one of those two labels.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TypeOperators.Symbols.FlatMapSymbol).apply(env.lookupVariable(TypeOperators.Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).flatmap(new ifinternalfunction(2074, 2073, this, env, globals));
		}
		
	/// <summary>
	/// Continuation entry for the GenericInternalFunction built in ApplyAllInOrder. Label 0 unpacks
	/// `state` as [remaining arguments, env, globals] and receives the frame from CheckFunctorBegin
	/// as `arg`; other labels return null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp = null;
				switch (label)
				{
						case 0:
							exp = MatchEqualPair((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
							break;
					
				}
		return exp;
	}
	/// <summary>
	/// Set once by the constructor; `apply` switches on it to choose among the three bodies.
	/// </summary>
	private int closureid = 0;
		public ClosureForm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case leaves `frame` as `theEmptyStream` when `args` do not fit: id 2 needs exactly
		/// one argument, and ids 0 and 1 need none. Ids 0 and 1 adjoin the empty `PairFrame.nil`,
		/// while id 2 adjoins the HeadSymbol frame. An id outside 0–2 leaves `frame` and `level00`
		/// null, so null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable level00 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch (closureid)
			{
				case 2:
					if (ReferenceEquals(frame = BindSingleArgument(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						break;
					level00 = EvaluateWithBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					break;
					
				case 1:
					if (ReferenceEquals(args, Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						level00 = DefineAndForce(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
					
				case 0:
					if (ReferenceEquals(args, Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						level00 = EvaluateDefinitions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
					
			}
			// On an argument mismatch the result depends on `exp`. EmptyMarkSymbol yields
			// `theEmptyStream`, and any other SymbolAtom is returned as the result. Null or
			// anything else throws UnknownErrorException, with "Out of the language" as the
			// message for null.
			if (ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (ReferenceEquals(exp, TypeOperators.Symbols.EmptyMarkSymbol))
					level00 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if(exp is SymbolAtom)
						level00 = exp;
					else
						throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			return level00;
		}
	}
}
