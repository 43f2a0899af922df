namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex
{
	using StatementSymbols = Zenletia.JLCA.StatementControl.StatementSymbols;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	/// <summary>
	/// commit-log-instruction, the two clauses no file held (written for this project). The
	/// evidence: close-block (QueryClosure.ApplyBoundArgument) applies commit-log-instruction to
	/// each instruction of a block that is not rolled back; an instruction is what the migration
	/// rules hand to add-log-instruction (BlockStackClosure.PushLogInstruction keeps it):
	/// (log-ewi-params code params…) from do-print-warning (JLCA/ClosureAtoms RuleClosure
	/// RunExecutionStep/RunExecutionStepEmpty) and (log-add-support manager num flag) from
	/// add-support and add-win32api (JLCA/ClosureAtoms QueryClosure2/4/5), both builders of the
	/// node they head. This module's name list (StatementSymbols) names log-ewi-params with
	/// ewi-params and do-display-log, and log-add-support with params and crssupport-add, which
	/// nothing else in the module reads: committing a warning applies do-display-log (the rule that
	/// writes an (epair num message) entry to the migration log) to the code and its params, and
	/// committing a support entry applies the front end's crssupport-add to the manager, number and
	/// flag. Closure 0 is the warning clause, closure 1 the support clause.
	/// </summary>
	public class LogInstructionClosure : ClosureAtom
	{
		public Flowable MatchInstruction(Compound exp, SymbolAtom functor, SymbolAtom rest, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Sexp instruction;
			// Exactly one argument, an instruction headed by functor; its arguments are bound as
			// one segment.
			if (exp != Compound.nil && exp.cdr == Compound.nil && (instruction = WfeHelper.wfeFunctorCheckExpression(exp.car, functor)) != null)
				return cframe.addBinding(new Binding(rest, new SegmentAtom(((Compound) instruction).cdr, Compound.nil)));
			else
				return KStream.theEmptyStream;
		}

		public Flowable CommitWarning(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.DoDisplayLog).apply(env.lookupVariable(StatementSymbols.EwiParams).cross(Compound.appendFunc, Compound.nil), null, globals);
		}

		public Flowable CommitSupport(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.CrsSupportAdd).apply(env.lookupVariable(StatementSymbols.Params).cross(Compound.appendFunc, Compound.nil), null, globals);
		}

		private int closureid = 0;
		public LogInstructionClosure(int cid, Environment env, Globals globals) : base(env)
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
					if ((frame = MatchInstruction(args, StatementSymbols.LogEwiParams, StatementSymbols.EwiParams, env, globals)) != KStream.theEmptyStream)
						result = CommitWarning(env.adjoin(frame.getHead()), globals);
					break;
				case 1:
					if ((frame = MatchInstruction(args, StatementSymbols.LogAddSupport, StatementSymbols.Params, env, globals)) != KStream.theEmptyStream)
						result = CommitSupport(env.adjoin(frame.getHead()), globals);
					break;
			}
			// An instruction of the other kind is a failed match, answered as every closure's.
			if (frame == KStream.theEmptyStream)
				return Fail(exp);
			return result;
		}
	}
}
