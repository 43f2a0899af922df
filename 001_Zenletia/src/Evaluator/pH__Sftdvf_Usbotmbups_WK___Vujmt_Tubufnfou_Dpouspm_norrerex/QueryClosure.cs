/*
 * Runs one query step over a stack of blocks held in environment variables. It matches the top of
 * BlocksStack against a segment whose first element is a Bag form, binds LogInstructions,
 * RollbackLogInstructionsQuery and RestBlocks into a frame, and runs the rule chain in an
 * environment extended with that frame. Matching is lazy: flatmap and interleave call back into
 * call() by label, and ifinternalfunction calls back into ifmethod by label. Instances differ only
 * by closureid, which apply uses to pick the behaviour after checking the argument list.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex
{
	using StatementSymbols = Zenletia.JLCA.StatementControl.StatementSymbols;
	
	using System;
	
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	
	public class QueryClosure:ClosureAtom
	{
		/// <summary>
		/// Callback target for the two ifinternalfunction stages in ExecuteRules. Labels 3433 to
		/// 3435 return constants, 3436 builds closure 1 and passes it with LogInstructions to
		/// MapSegment, and any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 3435: result = Globals.TRUE; break;
				
				// Closure 1 is built over the current env, so each Instruction binding it makes
				// extends the environment that holds the matched frame.
				case 3436: result = env.lookupVariable(StatementSymbols.MapSegment).apply(new QueryClosure(1, env, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.LogInstructions).cross(Compound.consFunc, Compound.nil)), null, globals); break;
				
				case 3433: result = Globals.TRUE; break;
				
				case 3434: result = Globals.FALSE; break;
				}
			return result;
		}
		
		/// <summary>
		/// Body of closure 3: clears InhibitRequestsQuery.
		/// </summary>
		public Flowable SetFailure(Environment env, Globals globals)
		{
			return env.setVariable(StatementSymbols.InhibitRequestsQuery, Globals.FALSE);
		}
		
		/// <summary>
		/// Body of closure 2: sets InhibitRequestsQuery.
		/// </summary>
		public Flowable SetSuccess(Environment env, Globals globals)
		{
			return env.setVariable(StatementSymbols.InhibitRequestsQuery, Globals.TRUE);
		}
		
		public Flowable CollectSolutions(Environment env, Globals globals)
		{
			// Forces every solution eagerly so matching and rule side effects finish before
			// BlocksStack is replaced below.
			TryMatchGoal(env, globals).forceAllSolutions();
			// BlocksStack becomes the result of calling SegmentRest with the old stack as its only
			// argument.
			return env.setVariable(StatementSymbols.BlocksStack, env.lookupVariable(StatementSymbols.SegmentRest).apply(env.lookupVariable(StatementSymbols.BlocksStack).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		
		public Flowable TryMatchGoal(Environment env, Globals globals)
		{
			Sexp e = env.lookupVariable(StatementSymbols.BlocksStack).getHead();
			
			Flowable m = null;
			// Only the first frame of the match stream is used; later solutions are dropped.
			if ((m = MatchSegment(e, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return ExecuteRules(env.adjoin(m.getHead()), globals);
			}
			else if ((m = PassFrame(e, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(m.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame it is given unchanged.
			return cframe;
		}
		
		public Flowable ExecuteRules(Environment env, Globals globals)
		{
			// Runs RollbackLogInstructionsQuery through two conditional stages in turn, mapping
			// each value to FALSE or TRUE and then to TRUE or to the MapSegment call.
			// forceAllSolutions drives the chain because nothing else consumes it.
			env.lookupVariable(StatementSymbols.RollbackLogInstructionsQuery).flatmap(new ifinternalfunction(3434, 3433, this, env, globals)).flatmap(new ifinternalfunction(3436, 3435, this, env, globals)).forceAllSolutions();

			// RestBlocks was bound by BindSegment to the blocks after the matched first element.
			return env.lookupVariable(StatementSymbols.RestBlocks);
		}
		
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Accepts exactly one argument, binding it as Instruction; a nil or longer list fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Instruction, exp.car));
				return cframe;
			}
			else
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyBoundArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.CommitLogInstruction).apply(env.lookupVariable(StatementSymbols.Instruction).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any non-segment value fails the match.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				// Each frame from the head's match is passed to call label 1, with the tail, env
				// and globals saved as state.
				return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFromExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The rest segment runs from exp to the end of the list, because Compound.nil is its
			// end.
			cframe = cframe.addBinding(new Binding(StatementSymbols.RestBlocks, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));

			return cframe;
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check yields null when exp is not a Bag form; otherwise the cdr skips the head
			// and keeps its arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.Bag)) != null)
				return MatchBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleaved(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;	
			Flowable cframe2 = null;
			
			// Rest is bound to this atom before the loop, and setEnd mutates it afterwards, so the
			// bound value tracks the prefix before the current position.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(StatementSymbols.Rest, segAtom));
			
			// For Bag arguments (a b c d e), (a b c d e) and (b c d e) fail, and (c d e) matches
			// with Rest covering (a b).
			for (; exp != Compound.nil; exp = exp.cdr, segAtom.setEnd(exp))
			{
				if ((cframe2 = BindRuleParts(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f = cframe2;
					
					QueryClosure ij = this;
					int kl = 0;
					// Yields this match first, then lazily resumes at exp.cdr through call label
					// 0, starting from cframe1, the frame from before Rest was added.
					return f.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(ij, kl, new object[]{exp, iseg, cframe1, env, globals}));
				}
			}
			
			// Reached only when no suffix matched.
			return BindRuleParts(exp, cframe, env, globals);
		}
		
		public Flowable BindRuleParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly three elements: the first is bound to LogInstructions and the second
			// to RollbackLogInstructionsQuery. The third is stepped over without a binding.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.LogInstructions, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(StatementSymbols.RollbackLogInstructionsQuery, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				// Continuation from interleave: the scan resumes one element further along with
				// the saved frame.
				case 0: result = MatchInterleaved(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				
				// Continuation from MatchSequence's flatmap: arg is a frame produced by
				// MatchFunctor.
				case 1: result = MatchFromExpression(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				}
			return result;
		}
		/// <summary>
		/// Selects the behaviour in apply: 0 collects solutions, 1 commits one instruction, 2 and 3
		/// set or clear InhibitRequestsQuery.
		/// </summary>
		private int closureid = 0;
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each case checks the argument count, extends env with the resulting frame and runs the
		/// body. An id outside 0 to 3 leaves frame and result null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch (closureid)
			{
				
				case 1: 
					if ((frame = BindSingleArgument(args, env, globals)) != KStream.theEmptyStream)
						result = ApplyBoundArgument(env.adjoin(frame.getHead()), globals);
					break;
				
				case 2: 
					
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = SetSuccess(env.adjoin(frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
				
				case 3: 
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = SetFailure(env.adjoin(frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
				
				case 0: 
					
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = CollectSolutions(env.adjoin(frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
				}
			// On an argument mismatch, the CallXOperator context gets an empty stream and a symbol
			// context gets the symbol back. Anything else throws, with a fixed message when exp is
			// null.
			if (frame == KStream.theEmptyStream)
				if (exp == StatementSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
			return result;
		}
	}
}
