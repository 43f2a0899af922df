/*
 * Implements four operations on a stack of blocks held in the environment variable BlocksStack,
 * and the closure id given at construction picks which one apply runs: return a Stats argument,
 * append a log instruction to the top block, replace the top block's last element with a case
 * value, or mark the top block for rollback. apply matches the call's arguments into a frame,
 * adjoins it to the closure environment and runs the chosen operation; push and rollback first
 * read InhibitRequestsQuery and branch through ifmethod. Each stack rewrite matches the stack as a
 * segment whose first block is a Bag expression. It splits the Bag's arguments into a prefix
 * (Rest) and a fixed-length tail and binds the blocks after the first as RestBlocks, then builds a
 * new segment that setVariable stores back. Deferred matching steps are GenericPromise or
 * GenericInternalFunction objects carrying an integer label and a state array, and they come back
 * through call.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex
{
	using StatementSymbols = Zenletia.JLCA.StatementControl.StatementSymbols;
	/// <summary>
	/// apply reads env, which is not one of its parameters and so comes from the base class. The
	/// labels handed to callback objects must match the cases in ifmethod and call, so renumbering
	/// one side means renumbering the other.
	/// </summary>
	public class BlockStackClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the operation apply performs: 0 marks rollback, 1 sets the case, 2 pushes a log
		/// instruction and 3 returns Stats. Any other value leaves cframe null, so apply skips its
		/// fallback and returns null.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Only the id is kept here; env goes to the base constructor and globals is not stored.
		/// </summary>
		public  BlockStackClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			
			closureid = cid;
		}
		/// <summary>
		/// Callback target for the ifinternalfunction objects built in
		/// CheckInhibitAndPushLogInstruction and CheckInhibitAndMarkRollback. Labels 3447 and 3445
		/// rewrite the stack and store it in BlocksStack, 3448 and 3446 leave the stack untouched
		/// and yield nil, and any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null ;
			switch (label)
			{
				// setVariable stores whatever PushLogInstruction returns, including Globals.FALSE
				// when the stack does not have the expected shape.
				case 3447:  result = env.setVariable(StatementSymbols.BlocksStack, PushLogInstruction(env, globals)); break;
				
				// Branch that makes no change: the push is skipped and nil is the result.
				case 3448:  result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; break;
				
				// Same pattern as the push: MarkRollback's result, FALSE included, becomes the new
				// BlocksStack.
				case 3445:  result = env.setVariable(StatementSymbols.BlocksStack, MarkRollback(env, globals)); break;
				
				// Branch that makes no change: the rollback mark is skipped and nil is the result.
				case 3446:  result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; break;
				
			}
			return result;
		}
		/// <summary>
		/// Runs when the closure is called: args is the argument list and exp is the expression
		/// used by the fallback when the arguments do not match. Each Match*Args helper returns a
		/// frame with one binding or theEmptyStream. On success the frame is adjoined to the
		/// closure environment, so the operation body finds the argument by name.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null ;
			// Stays null for an unknown closureid, which is what keeps the fallback check below
			// from firing in that case.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null ;
			switch (closureid)
			{
				// Stats operation: with args (s), Stats is bound to s and then looked up in env
				// extended by that frame.
				case 3:  cframe = MatchStatsArgs(args, env, globals); if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = LookupStats(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals); break;
				
				// Push operation: the single argument becomes NewLogInstruction before the inhibit
				// check runs.
				case 2:  cframe = MatchNewLogInstructionArgs(args, env, globals); if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = CheckInhibitAndPushLogInstruction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals); break;
				
				// Case operation: the single argument becomes Case, and the top block is rewritten
				// without any inhibit check.
				case 1:  cframe = MatchCaseArgs(args, env, globals); if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = SetCaseInTopBlock(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals); break;
				
				// Rollback takes no arguments, so only the empty list matches. Any argument sets
				// cframe to theEmptyStream and sends control to the fallback below.
				case 0:  if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; result = CheckInhibitAndMarkRollback(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals); }else cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
				
			}
			// Fallback when the arguments did not fit. If exp is CallXOperator the result is an
			// empty stream, a symbol exp is returned as it is, and anything else throws
			// UnknownErrorException with exp's text or "Out of the language" when exp is null.
			if(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if(exp == StatementSymbols.CallXOperator) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp; else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}
		/// <summary>
		/// Accepts exactly one argument: (x) binds Stats to x, while () or (x y) give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Stats, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Once apply has adjoined the frame, this yields the argument passed to the call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupStats(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(StatementSymbols.Stats);
		}
		/// <summary>
		/// Same one-argument rule as MatchStatsArgs, binding NewLogInstruction instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewLogInstructionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.NewLogInstruction, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads InhibitRequestsQuery and flatmaps its values into an ifinternalfunction holding
		/// labels 3448 and 3447. Those labels route back into ifmethod with this environment, where
		/// 3448 yields nil and 3447 performs the push.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckInhibitAndPushLogInstruction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(StatementSymbols.InhibitRequestsQuery).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3448, 3447, this, env, globals));
		}
		/// <summary>
		/// Takes the first value of BlocksStack and matches it as a segment whose first block has
		/// the form Bag(... logs rollbackQuery moveQuery); only the first match is used. Example:
		/// stack [Bag(a b L R M), B2] with NewLogInstruction n gives Rest (a b) and RestBlocks
		/// (B2), and the result is Segment[Bag(a b Segment(L ++ (n)) R M), B2]. With no match FALSE
		/// is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PushLogInstruction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parseRes = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable envf = null ;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((envf = MatchBlocksForPush(parseRes, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the first match frame makes LogInstructions,
				// RollbackLogInstructionsQuery, MoveToCodeBehindQuery, Rest and RestBlocks visible
				// to lookupVariable.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envf.getHead());
				// Built from the inside out. LogInstructions with NewLogInstruction appended is
				// passed to the Segment value, and that result is consed before the two queries.
				// Rest is appended in front and the list is passed to the Bag value. The new block
				// is then consed onto RestBlocks appended with nil and passed to Segment again,
				// with every step joined through cross with appendFunc or consFunc.
				return  env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.Rest).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.LogInstructions).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.NewLogInstruction).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.RollbackLogInstructionsQuery).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.MoveToCodeBehindQuery).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.RestBlocks).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Only a SegmentAtom head can match; its segment value is the list of blocks, with the top
		/// block first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlocksForPush(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)return MatchBlocksListForPush(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first block against the Bag pattern. For each frame that produces, call with
		/// label 5 binds the later blocks (exp.cdr) as RestBlocks. An empty block list cannot
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlocksListForPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchBagForPush(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds RestBlocks to a SegmentAtom that spans every remaining block up to nil. It always
		/// succeeds, so any number of later blocks, zero included, is accepted and carried over
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBlocksForPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestBlocksSegmentForPush(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBlocksSegmentForPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.RestBlocks, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// A non-null result is treated as a compound whose cdr is the Bag's argument list, and
		/// that list goes on to the split search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagForPush(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.Bag)) != null)return MatchBagArgsForPush(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagArgsForPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBagSegmentForPush(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds every split of the Bag's arguments into a prefix bound as Rest and a three-element
		/// tail. Results arrive as a stream: the first split found is returned at once and later
		/// positions are deferred.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagSegmentForPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without the Rest binding, kept so that a resumed search starts clean and binds
			// a fresh Rest.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null ;
			// tseg is the prefix segment from iseg up to exp; in the loop setEnd moves its end
			// forward as exp advances.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Rest, tseg));
			// Tries each split point in order. Example: args (a b L R M) fail with tails of length
			// 5 and 4, then match at (L R M) with Rest (a b). The match is interleaved with a
			// GenericPromise for label 4, which restarts at exp.cdr with cframe1 and a new tseg;
			// reusing this tseg would move the end of the Rest already bound in the returned
			// frame.
			for(; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, tseg.setEnd(exp))if((env1 = MatchBagTailForPush(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return env1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[]{exp, iseg, cframe1, env, globals}));
			// Reached with exp at nil when no split matched, so the last try is on the empty tail.
			return MatchBagTailForPush(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagTailForPush(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly three trailing elements bind, in order, LogInstructions,
			// RollbackLogInstructionsQuery and MoveToCodeBehindQuery. Only one suffix of a list
			// has length three, so a Bag yields at most one split.
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.LogInstructions, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.RollbackLogInstructionsQuery, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.MoveToCodeBehindQuery, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-argument rule as MatchStatsArgs, binding Case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Case, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Stores the rewritten stack in BlocksStack. Unlike push and rollback there is no
		/// InhibitRequestsQuery check, and a failed match stores FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetCaseInTopBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(StatementSymbols.BlocksStack, ReplaceTailWithCase(env, globals));
		}
		/// <summary>
		/// Example: stack [Bag(a b M), B2] with Case c becomes Segment[Bag(a b c), B2]. The matched
		/// last element is dropped and Case takes its place, while Rest and RestBlocks are kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceTailWithCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parseRes = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable envf = null ;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((envf = MatchBlocksForCase(parseRes, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envf.getHead());
				// Same shape as the push rewrite, except the Bag's new tail is just the Case value
				// consed onto nil.
				return  env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.Rest).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.Case).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.RestBlocks).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Only a SegmentAtom stack can match; other values give theEmptyStream and lead
		/// ReplaceTailWithCase to return FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlocksForCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)return MatchBlocksListForCase(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 3 in call binds the blocks after the first as RestBlocks for each frame the Bag
		/// match produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlocksListForCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchBagForCase(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Case counterpart of BindRestBlocksForPush, reached through label 3; the later blocks are
		/// bound unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBlocksForCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestBlocksSegmentForCase(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBlocksSegmentForCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.RestBlocks, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Requires the top block to be a Bag expression before its argument list is searched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagForCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.Bag)) != null)return MatchBagArgsForCase(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagArgsForCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBagSegmentForCase(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Example: args (a b M) match at (M) with Rest (a b), and label 2 resumes at the nil after
		/// M, where nothing more matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagSegmentForCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without Rest, handed to the resumed search so that it binds a fresh Rest.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null ;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Rest, tseg));
			// As in the push search, the first match is returned interleaved with a deferred
			// search from exp.cdr rather than scanning every position up front.
			for(; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, tseg.setEnd(exp))if((env1 = MatchBagTailForCase(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return env1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[]{exp, iseg, cframe1, env, globals}));
			return MatchBagTailForCase(exp, cframe, env, globals);
		}
		/// <summary>
		/// The tail must be exactly one element, bound to MoveToCodeBehindQuery. The explicit nil
		/// check makes the final try with an empty tail fail without calling Length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagTailForCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.MoveToCodeBehindQuery, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Labels 3446 and 3445 route back into ifmethod, where 3446 yields nil and 3445 runs
		/// MarkRollback and stores its result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckInhibitAndMarkRollback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(StatementSymbols.InhibitRequestsQuery).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3446, 3445, this, env, globals));
		}
		/// <summary>
		/// Example: stack [Bag(a L R M), B2] becomes Segment[Bag(a L TRUE M), B2]. The two-element
		/// tail is matched, the rollback query is replaced by Globals.TRUE and the move query is
		/// kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MarkRollback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parseRes = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable envf = null ;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((envf = MatchBlocksForRollback(parseRes, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envf.getHead());
				// The new Bag tail is TRUE consed before MoveToCodeBehindQuery, appended after
				// Rest, then consed onto RestBlocks as in the other rewrites.
				return  env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Bag).apply(env.lookupVariable(StatementSymbols.Rest).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.MoveToCodeBehindQuery).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.RestBlocks).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Only a SegmentAtom stack can match; otherwise MarkRollback returns FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlocksForRollback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)return MatchBlocksListForRollback(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 1 in call binds the blocks after the first as RestBlocks for each frame the Bag
		/// match produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlocksListForRollback(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchBagForRollback(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Rollback counterpart of BindRestBlocksForPush, reached through label 1; the later blocks
		/// are bound unchanged, so only the top block is rewritten.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBlocksForRollback(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestBlocksSegmentForRollback(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBlocksSegmentForRollback(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.RestBlocks, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Requires the top block to be a Bag expression before its argument list is searched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagForRollback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.Bag)) != null)return MatchBagArgsForRollback(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagArgsForRollback(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBagSegmentForRollback(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Example: args (a L R M) match at (R M) with Rest (a L), and label 0 resumes at (M),
		/// where no further two-element tail fits.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagSegmentForRollback(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without Rest, handed to the resumed search so that it binds a fresh Rest.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null ;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Rest, tseg));
			// The first match is returned interleaved with a deferred GenericPromise (label 0)
			// that continues the scan from exp.cdr.
			for(; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, tseg.setEnd(exp))if((env1 = MatchBagTailForRollback(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return env1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[]{exp, iseg, cframe1, env, globals}));
			return MatchBagTailForRollback(exp, cframe, env, globals);
		}
		/// <summary>
		/// Exactly two trailing elements: the first becomes RollbackLogInstructionsQuery, which the
		/// rewrite replaces with TRUE, and the second MoveToCodeBehindQuery, which is kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagTailForRollback(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.RollbackLogInstructionsQuery, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.MoveToCodeBehindQuery, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatcher for the GenericPromise and GenericInternalFunction objects created above.
		/// Labels 0, 2 and 4 resume the rollback, case and push split search one position past the
		/// saved exp; state holds exp, iseg, the frame without Rest, env and globals. Labels 1, 3
		/// and 5 receive a frame from the Bag match as arg and bind RestBlocks from state[0], the
		/// blocks after the first.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null ;
			switch (label)
			{
				// state[0].cdr moves one position past the split that was already returned, so no
				// split is produced twice.
				case 0:  result = MatchBagSegmentForRollback(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
				
				// arg is the frame from the Bag match, and RestBlocks is added to it.
				case 1:  result = BindRestBlocksForRollback((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				
				case 2:  result = MatchBagSegmentForCase(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
				
				case 3:  result = BindRestBlocksForCase((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				
				case 4:  result = MatchBagSegmentForPush(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
				
				case 5:  result = BindRestBlocksForPush((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				
			}
			// An unknown label returns null.
			return result;
		}
	}
	
}
