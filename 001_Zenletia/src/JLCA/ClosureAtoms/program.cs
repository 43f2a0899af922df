/*
 * A closure atom for the Kablok runtime whose numeric id selects one of four bodies, each of which
 * reports migration messages. apply first binds the call's arguments into a frame, adjoins it to
 * the environment captured at construction, and runs the chosen body. When the arguments don't
 * fit, the operator expression decides between an empty stream, returning the symbol itself, or an
 * error. Bodies call runtime functions looked up by symbol and branch on their results through
 * ifinternalfunction, which re-enters ifmethod with a numeric label. Id 1 checks an exit flag,
 * builds an error message and maps a fresh id-2 closure over its remaining parameters.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ClosureAtoms
{
	public class RelationalClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the body: 0 takes (num message), 1 takes a message plus any number of
		/// parameters, and 2 and 3 take exactly one value. Any other id makes apply return null.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// The base class keeps env as this.env, and every argument frame is adjoined onto it.
		/// </summary>
		public RelationalClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(
		Compound args, Flowable exp, 
		Globals globals)
		{
			Flowable result = null;
			// eval stays null for an unknown id, which skips both the body and the mismatch
			// handling below.
			Flowable eval = null;
			switch (this.closureid)
			{
				case 2:
					eval = BindSingleValue(args, this.env, globals);
					if (eval != KStream.theEmptyStream)
						result = CollectPairResults(this.env.adjoin((Frame)eval.getHead()), globals);
					break;
				case 3:
					eval = BindSingleArgument(args, this.env, globals);
					if (eval != KStream.theEmptyStream)
						result = CollectAllSolutions(this.env.adjoin((Frame)eval.getHead()), globals);
					break;
				case 1:
					eval = BindHeadAndTail(args, this.env, globals);
					if (eval != KStream.theEmptyStream)
					{
						// Under CallXOperator the bound result is flatmapped, so each frame goes
						// through call with label 0. Otherwise the head frame is used directly.
						if (exp != MigrationSymbols.CallXOperator)
							result = ExpandAppendClauses(this.env.adjoin((Frame)eval.getHead()), globals);
						else
						{
							// The state array carries globals, which call reads back as state[0].
							result = eval.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
				case 0:
					eval = BindPairArguments(args, this.env, globals);
					if (eval != KStream.theEmptyStream)
						result = FlatMapPairResults(this.env.adjoin((Frame)eval.getHead()), globals);
					break;
			}
			// Reached when binding rejected the arguments. Under CallXOperator this yields no
			// solutions, and a symbol operator is returned unevaluated. Anything else raises an
			// error whose text falls back to a fixed phrase when exp is null.
			if (eval == KStream.theEmptyStream)
				if (exp == MigrationSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}

		/// <summary>
		/// Succeeds only for exactly one argument: (a) binds XSymbol to a, while () and (a b) give
		/// the empty stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, 
		Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.XSymbol,exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds (nil FormatArgPattern X) for Format, then passes the formatted text as the single
		/// argument of AddErrorMsgArg. Each chained cross with consFunc, ending in Compound.nil,
		/// adds one list element.
		/// </summary>
		public Flowable CollectPairResults(Environment env, Globals globals)
		{ 
			return env.lookupVariable(MigrationSymbols.AddErrorMsgArg).apply(
			env.lookupVariable(MigrationSymbols.Format).apply(
			Compound.nil.
			cross(Compound.consFunc,Literals.FormatArgPattern.
			cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.XSymbol).
			cross(Compound.consFunc,Compound.nil))),null,globals).
			cross(Compound.consFunc,Compound.nil),null,globals);
		}

		/// <summary>
		/// Same one-argument rule as BindSingleValue, but binds Percentage.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, 
		Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Percentage,exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Writes a progress line to debug output, then tests RsMigrationLog against
		/// LogEnabledValue. Each test result goes to ifmethod with label 18 (nil) or 17
		/// (UpdateTotalProgress with the percentage).
		/// </summary>
		public Flowable CollectAllSolutions(Environment env, 
		Globals globals)
		{ 
			// forceAllSolutions runs the write to completion so it happens before the test below.
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(
			env.lookupVariable(MigrationSymbols.Format).apply(
			Compound.nil.
			cross(Compound.consFunc,Literals.ProgressFormat.
			cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.Percentage).
			cross(Compound.consFunc,Compound.nil))),null,globals).
			cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.IsEq).apply(
			env.lookupVariable(MigrationSymbols.RsMigrationLog).
			cross(Compound.consFunc,Literals.LogEnabledValue.
			cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(18,17,this,env,globals));
		}

		/// <summary>
		/// Needs at least one argument. For example, (m p1 p2) binds Message=m and passes (p1 p2)
		/// on as the parameter segment; () gives the empty stream.
		/// </summary>
		public Flowable BindHeadAndTail(Compound exp, Environment env, 
		Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Message,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Always returns a frame, so with a single argument Params holds a segment over the empty
		/// list.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, 
		Globals globals)
		{ cframe=cframe.
		addBinding(
			new Binding(MigrationSymbols.Params,new SegmentAtom(exp,Compound.nil)));
		return cframe; }

		/// <summary>
		/// Logs a start text, stores the result of RsGetExitFlag in RsGetExitFlagSecond so it is
		/// read once, logs that value, then compares it with ExitFlagValue. Label 16 throws
		/// CancelMigration, and label 15 continues with ExpandSearchClauses.
		/// </summary>
		public Flowable ExpandAppendClauses(Environment env, 
		Globals globals)
		{ 
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(
			Literals.DebugStartText.
			cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.RsGetExitFlagSecond,
			env.lookupVariable(MigrationSymbols.RsGetExitFlag).apply(Compound.nil,null,globals))).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(
			env.lookupVariable(MigrationSymbols.RsGetExitFlagSecond).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.IsEqual).apply(
			env.lookupVariable(MigrationSymbols.RsGetExitFlagSecond).
			cross(Compound.consFunc,Literals.ExitFlagValue.
			cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(16,15,this,env,globals));
		}
		
		/// <summary>
		/// Starts an error message from the string resource named by Message, passes a new id-2
		/// closure with Params to MapSegment, then branches on the log setting. Label 13 updates
		/// status and label 14 writes to the window, both using GetErrorMsg.
		/// </summary>
		public Flowable ExpandSearchClauses(Environment env, 
		Globals globals)
		{ 
			env.lookupVariable(MigrationSymbols.BeginErrorMsg).apply(
			env.lookupVariable(MigrationSymbols.GetStringRes).apply(
			env.lookupVariable(MigrationSymbols.Message).
			cross(Compound.consFunc,Compound.nil),null,globals).
			cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The id-2 closure binds XSymbol to its single argument and adds the formatted value
			// through AddErrorMsgArg. It captures the current env, which already holds Message and
			// Params.
			env.lookupVariable(MigrationSymbols.MapSegment).apply(
			(new RelationalClosure(2, env, globals)).
			cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.Params).
			cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.IsEq).apply(
			env.lookupVariable(MigrationSymbols.RsMigrationLog).
			cross(Compound.consFunc,Literals.LogEnabledValue.
			cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(14,13,this,env,globals));
		}

		/// <summary>
		/// Requires exactly two arguments: (5 m) binds Num=5 and Message=m, while one or three
		/// arguments give the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, 
		Globals globals)
		{ Frame cframe = PairFrame.nil;
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Num,exp.car)); exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Message,exp.car)); exp = exp.cdr;
			return cframe;
		}
		else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 11 writes the entry to the migration log through CrsMigrationLogLog, and label 12
		/// shows package, class, Num and Message through FormatToWindow.
		/// </summary>
		public Flowable FlatMapPairResults(Environment env, 
		Globals globals)
		{ 
			return env.lookupVariable(MigrationSymbols.IsEq).apply(
			env.lookupVariable(MigrationSymbols.RsMigrationLog).
			cross(Compound.consFunc,Literals.LogEnabledValue.
			cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(12,11,this,env,globals));
		} 
		
		/// <summary>
		/// Continuation for the flatmap in apply's id-1 path. Label 0 adjoins the frame at the head
		/// of arg to the captured env and runs ExpandAppendClauses.
		/// </summary>
		public override Flowable call(int label,
			object[] state, Sexp arg)
				{Flowable result = null; 
				switch (label)
				{
					case 0:
						// The adjoined environment is stored in a static field of
						// InternalFunction, so every call overwrites it.
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = ExpandAppendClauses(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				}return result;}

		/// <summary>
		/// The env passed in is the adjoined environment handed to ifinternalfunction, so lookups
		/// of Num, Message or Percentage see the call's bindings.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, 
		Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 17:
					result = env.lookupVariable(MigrationSymbols.UpdateTotalProgress).apply(
					env.lookupVariable(MigrationSymbols.Percentage).
					cross(Compound.consFunc,Compound.nil),null,globals);
					break;
				case 18:
					// The branch that does nothing returns nil.
					result = Compound.nil;
					break;
				case 15:
					result = ExpandSearchClauses(env, globals);
					break;
				case 16:
					// Quoting keeps CancelMigration from being evaluated, so Throw receives the
					// symbol itself.
					result = env.lookupVariable(MigrationSymbols.Throw).apply(
					new QuotedAtom(MigrationSymbols.CancelMigration).
					cross(Compound.consFunc,Compound.nil),null,globals);
					break;
				case 13:
					result = env.lookupVariable(MigrationSymbols.UpdateStatus).apply(
					env.lookupVariable(MigrationSymbols.GetErrorMsg).apply(Compound.nil,null,globals).
					cross(Compound.consFunc,Compound.nil),null,globals);
					break;
				case 14:
					result = env.lookupVariable(MigrationSymbols.FormatToWindow).apply(
					Literals.FormatArgPattern.
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.GetErrorMsg).apply(Compound.nil,null,globals).
					cross(Compound.consFunc,Compound.nil)),null,globals);
					break;
				case 11:
					// Argument order is log target, Num, Message, file name, patched class name,
					// patched section. Both patch functions are applied before the outer call.
					result = env.lookupVariable(MigrationSymbols.CrsMigrationLogLog).apply(
					env.lookupVariable(MigrationSymbols.RsMigrationLog).
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.Num).
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.Message).
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.CurrentMigFilename).
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.ApplyJspClassNameLogPatch).apply(
					env.lookupVariable(MigrationSymbols.CurrentClassNameForLogInstructions).
					cross(Compound.consFunc,Compound.nil),null,globals).
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.ApplyJspSectionLogPatch).apply(
					env.lookupVariable(MigrationSymbols.CurrentSection).
					cross(Compound.consFunc,Compound.nil),null,globals).
					cross(Compound.consFunc,Compound.nil)))))),null,globals);
					break;
				case 12:
					result = env.lookupVariable(MigrationSymbols.FormatToWindow).apply(
					Literals.WindowLogFormat.
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.CurrentPackageName).
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.CurrentClassName).
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.Num).
					cross(Compound.consFunc,env.lookupVariable(MigrationSymbols.Message).
					cross(Compound.consFunc,Compound.nil))))),null,globals);
					break;
			}
			return result;
		}
	}
}
