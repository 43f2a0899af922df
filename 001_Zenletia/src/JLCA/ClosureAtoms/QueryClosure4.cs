/*
 * Implements four closures, selected by the id passed to the constructor. Each one matches its
 * argument list against a pattern, binds the matched parts into a frame, and evaluates a body in
 * the closure's environment adjoined with that frame. On a plain call, apply runs the body at once
 * on the first frame. When exp is CallXOperator, apply instead flatmaps the frame stream through
 * GenericInternalFunction objects that call back into call with a label. ApplyConditional hands
 * its branches to an ifinternalfunction, which calls back into ifmethod; lists are built with
 * cross onto consFunc ending in nil, so a.cross(cons, b.cross(cons, nil)) is (a b).
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.ClosureAtoms
{

	public  class QueryClosure4 : ClosureAtom 
	{
		/// <summary>
		/// Holds the bodies reached from the ifinternalfunction built in ApplyConditional with
		/// labels 10 and 9; any other label returns null.
		/// </summary>
		public override  Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable f1 = null;
			switch (label)
			{

				case 9: 
					// Calls the value bound to Id with no arguments.
					f1 = env.lookupVariable(MigrationSymbols.Id).apply(Compound.nil, (Flowable) null, globals);
					break;

				case 10: 
					// Calls Format with the three-element list (nil, SymbolFormatText, text of
					// Id), where the text is SymbolToString applied to (Id).
					f1 = env.lookupVariable(MigrationSymbols.Format).apply(((Sexp) Compound.nil).cross((InternalFunction) Compound.consFunc, ((Sexp) Literals.SymbolFormatText).cross((InternalFunction) Compound.consFunc, env.lookupVariable(MigrationSymbols.SymbolToString).apply(env.lookupVariable(MigrationSymbols.Id).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), (Flowable) null, globals);
					break;
			}
			return f1;
		}

		/// <summary>
		/// Selects which body apply runs and is set once by the constructor; values outside 0 to 3
		/// reach no case there.
		/// </summary>
		private int closureid = 0;

		public QueryClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches (Epair(num, message) flag): MatchExpression handles the first element, then the
		/// continuation under label 1 of call binds the remainder through BindSingleArgument on the
		/// frame it receives. An empty list yields the empty stream.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) 
			{
				return MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 1, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for a one-element list, adding InOrOutFlag to the frame from
		/// BindTwoArguments; the frame itself is returned as the Flowable result.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.InOrOutFlag, ((Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp has functor Epair; a non-null
			// result is treated as a compound whose cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null) 
			{
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two arguments, so (5 "m") binds Num to 5 and Message to "m"; any other
		/// length gives the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Num, ((Sexp) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Message, ((Sexp) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable RunQuery(Environment env, Globals globals)
		{
			// Calls LogAddSupport with (RsWin32Api Num InOrOutFlag) and passes its result, as a
			// one-element list, to the executor for AddLogInstruction. forceAllSolutions drives
			// that stream so the side effect happens before TempBlock is called.
			MUtils.theexecuting(new Compound(MigrationSymbols.AddLogInstruction, Compound.nil), env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.LogAddSupport).apply(env.lookupVariable(MigrationSymbols.RsWin32Api).cross((InternalFunction) Compound.consFunc, env.lookupVariable(MigrationSymbols.Num).cross((InternalFunction) Compound.consFunc, env.lookupVariable(MigrationSymbols.InOrOutFlag).cross((InternalFunction) Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.TempBlock).apply(Compound.nil, (Flowable) null, globals);
		}

		public Flowable BeginSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole argument list, even an empty one, becomes one SegmentAtom under Rest, so
			// this match never fails.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable ExecuteAssertion(Environment env, Globals globals)
		{
			// Writes the fixed debug text, then writes the result of calling Eval with the two
			// arguments Rest and nil; each write is forced before the next step.
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(((Sexp) Literals.EvalDebugText).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.Rest).cross((InternalFunction) Compound.consFunc, ((Sexp) Compound.nil).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.TempBlock).apply(Compound.nil, (Flowable) null, globals);
		}

		public Flowable StoreResultVariable(Environment env, Globals globals)
		{
			// Stores in RsWin32Api the result of CrsProjectInfoGetWin32ApiMng applied to the
			// current GetProject() result.
			return env.setVariable(MigrationSymbols.RsWin32Api, env.lookupVariable(MigrationSymbols.CrsProjectInfoGetWin32ApiMng).apply(env.lookupVariable(MigrationSymbols.GetProject).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals));
		}

		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Succeeds only for a one-element list, binding its element to Id.
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Id, ((Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ApplyConditional(Environment env, Globals globals)
		{
			// Evaluates IsSymbol(Id) first; each of its results is fed to the ifinternalfunction,
			// which dispatches to ifmethod label 10 or 9.
			return env.lookupVariable(MigrationSymbols.IsSymbol).apply(env.lookupVariable(MigrationSymbols.Id).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).flatmap(new ifinternalfunction(10, 9, (Ifable) this, env, globals));
		}

		public override  Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable f1 = null;
			switch (label)
			{

				case 0: 
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field, so its value outlives this call.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					f1 = ExecuteAssertion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

				case 1: 
					// Here arg is the frame produced by MatchExpression rather than a stream, so
					// it is cast directly.
					f1 = BindSingleArgument((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					f1 = RunQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return f1;
		}

		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable f1 = null, f2 = null;
			switch (closureid)
			{

				case 3: 
					f2 = EvaluateSequence(args, env, globals);
					if (f2 != KStream.theEmptyStream) 
					{
						if (exp != MigrationSymbols.CallXOperator) 
						{
							f1 = RunQuery(env.adjoin((Frame) f2.getHead()), globals);
						}
						else
						{
							// Label 2 calls back into call and runs RunQuery once for each frame
							// in the stream.
							f1 = f2.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 2, new object[] {globals}));
						}
					}
					break;

				case 2: 
					f2 = BeginSegment(args, env, globals);
					if (f2 != KStream.theEmptyStream) 
					{
						if (exp != MigrationSymbols.CallXOperator) 
						{
							f1 = ExecuteAssertion(env.adjoin((Frame) f2.getHead()), globals);
						}
						else
						{
							// Label 0 runs ExecuteAssertion once for each frame.
							f1 = f2.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 0, new object[] {globals}));
						}
					}
					break;

				case 1: 
					// Closure 1 accepts only an empty argument list; PairFrame.nil serves as the
					// empty frame to adjoin.
					if (args == Compound.nil) 
					{
						f2 = PairFrame.nil;
						f1 = StoreResultVariable(env.adjoin((Frame) f2.getHead()), globals);
					}
					else
					{
						f2 = KStream.theEmptyStream;
					}
					break;

				case 0: 
					// Closure 0 has no CallXOperator branch and evaluates the conditional on the
					// first frame only.
					f2 = BindSingleVariable(args, env, globals);
					if (f2 != KStream.theEmptyStream) 
					{
						f1 = ApplyConditional(env.adjoin((Frame) f2.getHead()), globals);
					}
					break;
			}
			// On a failed match, a CallXOperator call yields no solutions, a symbol passed as exp
			// is returned unchanged, and anything else throws, using "Out of the language" as the
			// message when exp is null.
			if (f2 == KStream.theEmptyStream) 
			{
				if (exp == MigrationSymbols.CallXOperator) 
				{
					f1 = KStream.theEmptyStream;
				}
				else
					{
						if (exp is SymbolAtom) 
						{
							f1 = exp;
						}
						else
						{
							throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
						}
					}
			}
			return f1;
		}
	}
}
