using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.StatementControl
{
	/// <summary>
	/// Constructor of the statement-control object, installed under ">>statements-control". The
	/// object keeps the stack of open blocks, each a Bag of seven fields (pre-stats, post-stats,
	/// remove?, comment?, log-instructions, rollback-log-instructions?, move-to-code-behind?),
	/// and the inhibit flag. Its methods are the module's closures, bound under the names that the
	/// statement rules send to it and that the closures call on each other.
	/// </summary>
	public class ProgramRunner : TypeConstructor
	{
		public static Flowable Run(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(StatementSymbols.StatementsControl);
			return env.defineVariable(functor, new ProgramRunner(functor, env, globals));
		}

		/// <summary>
		/// The state comes first, because the closures look it up in this environment. The move
		/// modes are the symbols themselves, as other modules compare the block field with the
		/// symbol move.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(StatementSymbols.BlocksStack, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.InhibitRequestsQuery, Globals.FALSE)).forceAllSolutions();
			env.defineVariable(StatementSymbols.Move, StatementSymbols.Move);
			env.defineVariable(StatementSymbols.DontMove, StatementSymbols.DontMove);
			env.defineVariable(StatementSymbols.MakeMethod, StatementSymbols.MakeMethod);
			env.defineVariable(StatementSymbols.InitNewBlock, new NewBlockClosure(0, env, globals));
			env.defineVariable(StatementSymbols.RollbackLogInstructions, new BlockStackClosure(0, env, globals));
			env.defineVariable(StatementSymbols.SetSendToCodeBehind, new BlockStackClosure(1, env, globals));
			env.defineVariable(StatementSymbols.AddLogInstruction, new BlockStackClosure(2, env, globals));
			env.defineVariable(StatementSymbols.RemoveRepeatedStats, new BlockStackClosure(3, env, globals));
			env.defineVariable(StatementSymbols.RemoveRepeatedStats, new SyntaxRuleClosure(0, env, globals));
			env.defineVariable(StatementSymbols.ExtractAssignments, new SyntaxRuleClosure(1, env, globals));
			env.defineVariable(StatementSymbols.ExtractAssignments, new SyntaxRuleClosure(2, env, globals));
			env.defineVariable(StatementSymbols.ExtractAssignments, new SyntaxRuleClosure(3, env, globals));
			env.defineVariable(StatementSymbols.AddPreStats, new PageUpdateClosure(0, env, globals));
			env.defineVariable(StatementSymbols.AddPostStats, new PageUpdateClosure(1, env, globals));
			env.defineVariable(StatementSymbols.RemoveCurrentStat, new PageUpdateClosure(2, env, globals));
			env.defineVariable(StatementSymbols.CommentCurrentStat, new PageUpdateClosure(3, env, globals));
			env.defineVariable(StatementSymbols.CloseBlock, new QueryClosure(0, env, globals));
			env.defineVariable(StatementSymbols.EnableInhibitRequests, new QueryClosure(2, env, globals));
			env.defineVariable(StatementSymbols.DisableInhibitRequests, new QueryClosure(3, env, globals));
			env.defineVariable(StatementSymbols.ApplyChanges, new RuleClosure(0, env, globals));
			// Applied by close-block to each log instruction a block keeps (LogInstructionClosure
			// says on what evidence).
			env.defineVariable(StatementSymbols.CommitLogInstruction, new LogInstructionClosure(0, env, globals));
			env.defineVariable(StatementSymbols.CommitLogInstruction, new LogInstructionClosure(1, env, globals));
			// The object starts with one open block: the class and interface rules hand their
			// members to process-statement-from-block (through process-declarations and
			// process-segment) without opening one, and apply-changes reads the top block.
			env.lookupVariable(StatementSymbols.InitNewBlock).apply(Compound.nil, null, globals).forceAllSolutions();
		}

		/// <summary>
		/// The object is made with no arguments.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
				return frame;
			else
				return KStream.theEmptyStream;
		}

		public ProgramRunner(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			env = e;
			globals = g;
			type = StatementSymbols.StatementsControl;
		}
	}

	/// <summary>
	/// The init-new-block method: with no arguments, it puts a fresh block on top of the stack,
	/// with empty pre- and post-statements and log instructions, FALSE for the remove, comment and
	/// rollback queries, and the do-not-move mode.
	/// </summary>
	public class NewBlockClosure : ClosureAtom
	{
		public Flowable PushNewBlock(Environment env, Globals globals)
		{
			return env.setVariable(StatementSymbols.BlocksStack, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)Globals.FALSE).cross(Compound.consFunc, ((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.DontMove).cross(Compound.consFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.BlocksStack).cross(Compound.appendFunc, Compound.nil)), null, globals));
		}

		private int closureid = 0;
		public NewBlockClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch (closureid)
			{
				case 0:
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = PushNewBlock(env.adjoin((Frame)frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
			}
			if (frame == KStream.theEmptyStream)
				if (exp == StatementSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}
	}
}
