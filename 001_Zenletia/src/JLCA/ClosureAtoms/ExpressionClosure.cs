/*
 * Implements five pattern-matched closures chosen by closureid. Each one binds its argument list
 * into a Frame and then evaluates a body in the closure's environment extended with that frame.
 * apply runs the matcher for its id; a failed match yields KStream.theEmptyStream, and apply then
 * returns the operator or throws. When the operator is MigrationSymbols.CallXOperator, apply
 * instead flatmaps the matcher's stream through a GenericInternalFunction, which calls back into
 * call with a label that runs the same body for each frame. Closure 3 writes an error message and
 * hands closure 4 to MapSegment, closure 2 formats and displays an invalid-error message, closure
 * 1 returns the first half of an Epair, and closure 0 returns a constant.
 */
using System;

namespace Zenletia.JLCA.ClosureAtoms
{
	
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	
	public class ExpressionClosure : ClosureAtom
	{
		/// <summary>
		/// Closure 3's matcher requires the first element to be an Epair form. Its frame feeds
		/// label 3 of call through flatmap, so the rest of the list is then bound as Params. An
		/// empty list yields the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so the resulting frame holds only this
			// closure's bindings.
			Frame rframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return EvaluateExpression(exp.car, rframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the remaining operands as one segment: for operands (Epair(5, m) a b), state[0] is
		/// (a b), so Params becomes a segment of a and b on top of Num = 5 and Message = m.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe.addBinding(new Binding(MigrationSymbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts exp only if WfeHelper.wfeFunctorCheckExpression recognises it as an Epair form;
		/// that form's arguments (its cdr) are then bound as Num and Message.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound pexp;
			
			
			if ((pexp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
			{
				return BindTwoArguments(pexp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			// Exactly two arguments are required, bound in order to Num and then Message; any
			// other count returns the empty stream rather than a partial frame.
			switch (exp.Length())
			{
					
				case 2: 
					cframe = cframe.addBinding(new Binding(MigrationSymbols.Num, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(MigrationSymbols.Message, exp.car));
					exp = exp.cdr;
					break;
					
				default: 
					return KStream.theEmptyStream;
					
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Runs closure 3's body against an environment holding Num, Message and Params. The four
		/// calls are each forced with forceAllSolutions, in sequence: begin the message from the
		/// resource looked up via Message, pass closure 4 and Params to MapSegment, write to the
		/// log under Num with the text from GetErrorMsg, then end the message. Only the
		/// NullStatement result is returned, unforced.
		/// </summary>
		public Flowable ExecuteAll(Environment env, Globals globals)
		{
			
			
			env.lookupVariable(MigrationSymbols.BeginErrorMsg).apply(env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.Message).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The new closure with id 4 is built with this environment, the one that holds Num,
			// Message and Params.
			env.lookupVariable(MigrationSymbols.MapSegment).apply((new ExpressionClosure(4, env, globals)).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.WriteToLog).apply(env.lookupVariable(MigrationSymbols.Num).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.GetErrorMsg).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.EndErrorMsg).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.NullStatement).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Closure 4's matcher succeeds only on a one-element list and binds that element to
		/// XSymbol; empty and longer lists return the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame rframe = PairFrame.nil;
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				rframe = rframe.addBinding(new Binding(MigrationSymbols.XSymbol, exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return rframe;
		}
		
		public Flowable BuildResultList(Environment env, Globals globals)
		{
			
			Flowable ret;
			
			// Calls Format with nil first, then Literals.ErrorArgFormat and the XSymbol value, and
			// passes the formatted result to AddErrorMsgArg.
			ret = env.lookupVariable(MigrationSymbols.AddErrorMsgArg).apply(env.lookupVariable(MigrationSymbols.Format).apply(Compound.nil.cross(Compound.consFunc, Literals.ErrorArgFormat.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.XSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			return ret;
		}
		
		/// <summary>
		/// Closure 2's matcher binds the first argument to InvalidErrorSymbol and the rest,
		/// possibly empty, as a Params segment; only an empty list fails. For example, (e a b)
		/// gives InvalidErrorSymbol = e and Params = segment (a b).
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp, Environment env, Globals globals)
		{
			Frame rframe = PairFrame.nil;
			
			
			if (exp != Compound.nil)
			{
				rframe = rframe.addBinding(new Binding(MigrationSymbols.InvalidErrorSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindRemainingSegment(exp, exp, rframe, env, globals);
		}
		
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			
			return cframe.addBinding(new Binding(MigrationSymbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable BuildPairList(Environment env, Globals globals)
		{
			
			Flowable ret;
			
			// Formats InvalidErrorFormat with the InvalidErrorSymbol and Params values, then
			// passes InvalidError and that text to DoDisplayLog. The DoDisplayLog result is
			// returned without forcing.
			ret = env.lookupVariable(MigrationSymbols.DoDisplayLog).apply(env.lookupVariable(MigrationSymbols.InvalidError).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Format).apply(Compound.nil.cross(Compound.consFunc, Literals.InvalidErrorFormat.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.InvalidErrorSymbol).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			return ret;
		}
		
		/// <summary>
		/// Closure 1's matcher requires exactly one argument, which must be an Epair form of two
		/// elements bound to FirstSymbol and SecondSymbol; for example, (Epair(p, q)) binds
		/// FirstSymbol = p.
		/// </summary>
		public Flowable CheckSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame rframe = PairFrame.nil;
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckExpressionFunctor(exp.car, rframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound pexp;
			
			
			if ((pexp = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
			{
				return BindPairArguments(pexp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			switch (exp.Length())
			{
					
				case 2: 
					cframe = cframe.addBinding(new Binding(MigrationSymbols.FirstSymbol, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(MigrationSymbols.SecondSymbol, exp.car));
					exp = exp.cdr;
					break;
					
				default: 
					return KStream.theEmptyStream;
					
			}
			
			return cframe;
		}
		
		public Flowable LookupFirst(Environment env, Globals globals)
		{
			
			Flowable ret;
			
			ret = env.lookupVariable(MigrationSymbols.FirstSymbol);
			return ret;
		}
		
		/// <summary>
		/// Closure 0's matcher has no failing branch here: the whole argument list, even an empty
		/// one, is bound to XSymbol as a segment.
		/// </summary>
		public Flowable BindAllArguments(Compound exp, Environment env, Globals globals)
		{
			Frame rframe = PairFrame.nil;
			
			
			return BindSegmentFrame(exp, exp, rframe, env, globals);
		}
		
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			
			return cframe.addBinding(new Binding(MigrationSymbols.XSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ResultOfFrame(Environment env, Globals globals)
		{
			
			Flowable ret;
			
			// Closure 0's body ignores its bindings and returns Literals.ZeroElements.
			ret = Literals.ZeroElements;
			return ret;
		}
		
		/// <summary>
		/// Selects which matcher and body apply and call run; the constructor sets it once.
		/// </summary>
		private int closureid = 0;
		
		public ExpressionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A match is a stream of frames. Without CallXOperator, only its head frame is adjoined to
		/// env for a single body evaluation. With CallXOperator, every frame is handed to call
		/// through flatmap under the label given in the GenericInternalFunction. An id outside 0 to
		/// 4 leaves ret null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable arga = null;
			
			switch (closureid)
			{
				
				case 4: 
					// Closure 4 has no CallXOperator branch; it always evaluates its body on the
					// head frame.
					if ((arga = BindSingleArgument(args, env, globals)) != KStream.theEmptyStream)
						ret = BuildResultList(env.adjoin((Frame) arga.getHead()), globals);
					break;
				
				case 3: 
					// Under CallXOperator, closure 3 maps with label 4 rather than 3. In call,
					// label 3 is the inner binding step of EvaluateOperands, while label 4 runs
					// ExecuteAll.
					if ((arga = EvaluateOperands(args, env, globals)) != KStream.theEmptyStream)
						if (exp != MigrationSymbols.CallXOperator)
							ret = ExecuteAll(env.adjoin((Frame) arga.getHead()), globals);
						else
							ret = arga.flatmap(new GenericInternalFunction(this, 4, new Object[] { globals }));
					break;
				
				case 2: 
					if ((arga = BindFirstAndRest(args, env, globals)) != KStream.theEmptyStream)
						if (exp != MigrationSymbols.CallXOperator)
							ret = BuildPairList(env.adjoin((Frame) arga.getHead()), globals);
						else
							ret = arga.flatmap(new GenericInternalFunction(this, 2, new Object[] { globals }));
					break;
				
				case 1: 
					if ((arga = CheckSingleArgument(args, env, globals)) != KStream.theEmptyStream)
						if (exp != MigrationSymbols.CallXOperator)
							ret = LookupFirst(env.adjoin((Frame) arga.getHead()), globals);
						else
							ret = arga.flatmap(new GenericInternalFunction(this, 1, new Object[] { globals }));
					break;
				
				case 0: 
					if ((arga = BindAllArguments(args, env, globals)) != KStream.theEmptyStream)
						if (exp != MigrationSymbols.CallXOperator)
							ret = ResultOfFrame(env.adjoin((Frame) arga.getHead()), globals);
						else
							ret = arga.flatmap(new GenericInternalFunction(this, 0, new Object[] { globals }));
					break;
				
			}
			
			// Fallback when nothing matched: under CallXOperator the empty stream signals no
			// solutions, a symbol operator is returned as it stands, and anything else, including
			// a null exp, raises UnknownErrorException.
			if (arga == KStream.theEmptyStream)
				if (exp == MigrationSymbols.CallXOperator)
					ret = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					ret = exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp + "");
			return ret;
		}
		
		/// <summary>
		/// Callback invoked by GenericInternalFunction with its label, the saved state array and
		/// one element of the stream being flatmapped. Labels 0, 1, 2 and 4 expect state =
		/// {globals}. They adjoin the head of arg to this closure's env and store it in the shared
		/// InternalFunction.addjoinresult before the body runs. Label 3 expects {rest of operands,
		/// env, globals}.
		/// </summary>
		override public Flowable call(int label, Object[] state, Sexp arg)
		{
			
			Flowable ret = null;
			
			switch (label)
			{
				
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = ResultOfFrame(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = LookupFirst(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = BuildPairList(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					// arg is used as the frame itself, not its head, because it is a frame
					// produced by EvaluateExpression.
					ret = BindArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = ExecuteAll(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
			}
			return ret;
		}
	}
}
