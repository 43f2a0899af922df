/*
 * Implements four compiled rewrite rules as one closure, chosen by the id given at construction: a
 * field rule, a temp-block rule, an append rule and a paren rule. apply matches the argument list
 * against the chosen rule's pattern. The Match and Bind methods add pattern variables to a Frame
 * and return a stream of frames, and a guard comparing TargetLanguage with Vb7 filters that
 * stream. Each surviving frame, adjoined to the closure's environment, goes to a Build method that
 * applies an operator looked up in that environment. Where a step must be deferred, the code wraps
 * this closure, a numeric label and saved state in a GenericInternalFunction or GenericPromise,
 * and call dispatches on that label to resume the right step.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

using Signature = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using ConditionCompound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using ResultCompound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Ids 0 to 3 select the field, temp-block, append and paren rules. Each rule owns a fixed
	/// block of continuation labels in call: 0-3, 4-7, 8-10 and 11-13.
	/// </summary>
	public class SyntaxRuleClosure:ClosureAtom
	{
		/// <summary>
		/// The globals argument is not stored; apply and call receive Globals again on every
		/// invocation.
		/// </summary>
		public SyntaxRuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		private int closureid = 0;
		/// <summary>
		/// Resumes a deferred step. label names the continuation that was created, state is the
		/// object array saved with it, and arg is the value passed in: a guard value, a matched
		/// Frame, or a stream whose head is a Frame. These label numbers must match the ones given
		/// to GenericInternalFunction and GenericPromise below.
		/// </summary>
		public override Flowable  call(int label, System.Object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				
				// Guard filter for the field rule: any guard value other than FALSE passes the
				// saved frame in state[0] through, and FALSE drops it by yielding the empty
				// stream.
				case 0: 
					if (arg != Globals.FALSE)
						retval = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Retry from the promise in MatchFieldRuleSegment. state[0] is the position where
				// the tail last matched, so resuming from its cdr moves the segment search one
				// element further. state[2] is the frame from before Slot1 was bound.
				case 1: 
					retval = MatchFieldRuleSegment((((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				// Second stage of the field rule: arg is a frame that passed the guard, and
				// state[0] is the argument list after the first element.
				case 2: 
					retval = MatchFieldRuleRest(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 3: 
					// addjoinresult is a static field on InternalFunction, so this environment is
					// stored outside the closure; in this class it is read only on the next line.
					InternalFunction.addjoinresult = this.env.adjoin(((Frame) arg.getHead()));
					retval = BuildFieldRuleResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				case 4: 
					if (arg != Globals.FALSE)
						retval = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Segment retry for the temp-block rule, with the same state layout as label 1.
				case 5: 
					retval = MatchTempBlockRuleSegment((((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				case 6: 
					retval = MatchTempBlockRuleRest(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 7: 
					InternalFunction.addjoinresult = this.env.adjoin(((Frame) arg.getHead()));
					retval = BuildTempBlockRuleResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				case 8: 
					if (arg != Globals.FALSE)
						retval = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// The append rule has no segment-retry label, because its Slot1 segment takes the
				// whole paren argument list in one step.
				case 9: 
					retval = MatchAppendRuleRest(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 10: 
					InternalFunction.addjoinresult = this.env.adjoin(((Frame) arg.getHead()));
					retval = BuildAppendRuleResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				case 11: 
					if (arg != Globals.FALSE)
						retval = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 12: 
					retval = MatchParenRuleRest(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 13: 
					InternalFunction.addjoinresult = this.env.adjoin(((Frame) arg.getHead()));
					retval = BuildParenRuleResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
			}
			return retval;
		}
		
		/// <summary>
		/// Runs the rule selected by closureid against args. When exp is
		/// SymbolCatalog.CallXOperator the caller receives every solution as a stream; otherwise
		/// only the first matching frame is built, and the result is returned directly.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable matchresult = null;
			switch (this.closureid)
			{
				
				case 3: 
					matchresult = MatchParenRule(args, this.env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						// In non-stream mode only the head frame of the match stream is built;
						// later alternatives are never looked at.
						if (exp != SymbolCatalog.CallXOperator)
							retval = BuildParenRuleResult(this.env.adjoin((Frame) matchresult.getHead()), globals);
						else
							retval = matchresult.flatmap((InternalFunction) new GenericInternalFunction(this, 13, new System.Object[]{globals}));
					}
					break;
				
				case 2: 
					matchresult = MatchAppendRule(args, this.env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							retval = BuildAppendRuleResult(this.env.adjoin((Frame) matchresult.getHead()), globals);
						else
							retval = matchresult.flatmap((InternalFunction) new GenericInternalFunction(this, 10, new System.Object[]{globals}));
					}
					break;
				
				case 1: 
					matchresult = MatchTempBlockRule(args, this.env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							retval = BuildTempBlockRuleResult(this.env.adjoin((Frame) matchresult.getHead()), globals);
						else
							retval = matchresult.flatmap((InternalFunction) new GenericInternalFunction(this, 7, new System.Object[]{globals}));
					}
					break;
				
				case 0: 
					matchresult = MatchFieldRule(args, this.env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							retval = BuildFieldRuleResult(this.env.adjoin((Frame) matchresult.getHead()), globals);
						else
							retval = matchresult.flatmap((InternalFunction) new GenericInternalFunction(this, 3, new System.Object[]{globals}));
					}
					break;
				
			}
			// No match: stream mode yields no results, and a symbol is returned unchanged so it
			// passes through unrewritten. Any other expression raises UnknownErrorException
			// carrying its text, or "Out of the language" when exp is null.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
					retval = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retval = exp;
				else
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			}
			return retval;
		}
		/// <summary>
		/// Paren rule pattern: exactly two arguments. The first is bound to X and guarded; the
		/// second must be a ParenExpr with a single argument, which is bound to Y. An empty
		/// argument list fails at once.
		/// </summary>
		public Flowable  MatchParenRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return CheckParenRuleCondition(BindParenRuleX(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 12, new System.Object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  MatchParenRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Requiring cdr to be nil means exactly one argument remains; any extra argument
				// makes the match fail.
				if (exp.cdr == Compound.nil)
					return MatchParenRuleParen(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchParenRuleParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression counts as a match and is cast to
			// Compound, whose cdr is the functor's argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParenExpr)) != null)
				return BindParenRuleY(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Y is bound only when the ParenExpr has exactly one argument; zero, two or more arguments
		/// give the empty stream.
		/// </summary>
		public Flowable  BindParenRuleY(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car));
					return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the rule's guard to one candidate frame, evaluated in the environment extended
		/// with that frame. An empty result rejects the frame. A single value keeps it unless the
		/// value is FALSE. A multi-valued stream is flatmapped through label 11, so each value is
		/// filtered on its own and the frame can come out once per non-FALSE value.
		/// </summary>
		public Flowable  CheckParenRuleCondition(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable continuation = null;
			continuation = EvalParenRuleCondition((Environment) env.adjoin((Frame) matchresult), globals);
			if (continuation == KStream.theEmptyStream)
				continuation = KStream.theEmptyStream;
			else if (continuation.isSingletonStream())
			{
				if (continuation != Globals.FALSE)
					continuation = matchresult;
				else
					continuation = KStream.theEmptyStream;
			}
			else
				continuation = continuation.flatmap((InternalFunction) new GenericInternalFunction(this, 11, new System.Object[]{matchresult}));
			return continuation;
		}
		
		public Flowable  EvalParenRuleCondition(Environment env, Globals globals)
		{
			// Calls IsEqualPredicate on the two-element list (TargetLanguage, Vb7), built by
			// crossing the looked-up values with consFunc down to nil. The guard reads none of the
			// variables this rule binds.
			return ((Flowable) env.lookupVariable(SymbolCatalog.IsEqualPredicate)).apply(((Flowable) env.lookupVariable(SymbolCatalog.TargetLanguage)).cross((InternalFunction) Compound.consFunc, ((Flowable) env.lookupVariable(SymbolCatalog.Vb7)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Starts the paren rule's frame: X takes the first argument, whatever its form.
		/// </summary>
		public Flowable  BindParenRuleX(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
			return cframe;
		}
		
		public Flowable  BuildParenRuleResult(Environment env, Globals globals)
		{
			// Builds AssignOperator(X, RemoveParen(Y)). Y is wrapped as a one-element list for
			// RemoveParen, and that result is consed after X to form the two arguments.
			return ((Flowable) env.lookupVariable(SymbolCatalog.AssignOperator)).apply(((Flowable) env.lookupVariable(SymbolCatalog.X)).cross((InternalFunction) Compound.consFunc, ((Flowable) env.lookupVariable(SymbolCatalog.RemoveParen)).apply(((Flowable) env.lookupVariable(SymbolCatalog.Y)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Append rule pattern: exactly two arguments. The first must be a ParenExpr, whose whole
		/// argument list becomes segment Slot1; the second is bound to X. Unlike the other rules,
		/// the guard runs only after the second argument is bound.
		/// </summary>
		public Flowable  MatchAppendRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return MatchAppendRuleParen(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 9, new System.Object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds X to the last argument and then runs the guard, so a FALSE guard rejects the frame
		/// after the ParenExpr has already matched.
		/// </summary>
		public Flowable  MatchAppendRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
					return CheckAppendRuleCondition(BindAppendRuleX(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard check for the append rule; it works like CheckParenRuleCondition but filters
		/// multi-valued results through label 8.
		/// </summary>
		public Flowable  CheckAppendRuleCondition(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable continuation = null;
			continuation = EvalAppendRuleCondition((Environment) env.adjoin((Frame) matchresult), globals);
			if (continuation == KStream.theEmptyStream)
				continuation = KStream.theEmptyStream;
			else if (continuation.isSingletonStream())
			{
				if (continuation != Globals.FALSE)
					continuation = matchresult;
				else
					continuation = KStream.theEmptyStream;
			}
			else
				continuation = continuation.flatmap((InternalFunction) new GenericInternalFunction(this, 8, new System.Object[]{matchresult}));
			return continuation;
		}
		
		public Flowable  EvalAppendRuleCondition(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolCatalog.IsEqualPredicate)).apply(((Flowable) env.lookupVariable(SymbolCatalog.TargetLanguage)).cross((InternalFunction) Compound.consFunc, ((Flowable) env.lookupVariable(SymbolCatalog.Vb7)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable  BindAppendRuleX(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
			return cframe;
		}
		
		public Flowable  MatchAppendRuleParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParenExpr)) != null)
				return MatchAppendRuleParenArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchAppendRuleParenArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is passed as both start and iseg. BindAppendRuleSegment ignores iseg and binds a
			// segment from exp to nil, so an empty ParenExpr still matches, with an empty Slot1.
			return BindAppendRuleSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable  BindAppendRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable  BuildAppendRuleResult(Environment env, Globals globals)
		{
			// Slot1 is joined to the one-element list (X) with appendFunc rather than consFunc,
			// because it holds a segment rather than a single element.
			return ((Flowable) env.lookupVariable(SymbolCatalog.AssignOperator)).apply(((Flowable) env.lookupVariable(SymbolCatalog.Slot1)).cross((InternalFunction) Compound.appendFunc, ((Flowable) env.lookupVariable(SymbolCatalog.X)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Temp-block rule pattern: X is bound to the first argument and guarded. Exactly one more
		/// argument must follow: a NewArray whose last argument is not a brace expression. The
		/// NewArray elements before that last one become segment Slot1.
		/// </summary>
		public Flowable  MatchTempBlockRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return CheckTempBlockRuleCondition(BindTempBlockRuleX(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 6, new System.Object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continues after the guard: exactly one argument must remain, and it must be a NewArray
		/// expression.
		/// </summary>
		public Flowable  MatchTempBlockRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
					return MatchTempBlockRuleNewArray(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchTempBlockRuleNewArray(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewArray)) != null)
				return MatchTempBlockRuleNewArrayArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchTempBlockRuleNewArrayArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTempBlockRuleSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for the end of the Slot1 segment. segm starts empty, running from iseg to exp,
		/// and is bound into cframe once; setEnd then widens that same object, so the frame sees
		/// each new end without rebinding. For NewArray arguments (a b c), the tail fails at (a b
		/// c) and at (b c) and succeeds at (c), leaving Slot1 as a b. On success, the label 5
		/// promise resumes from the next position, using the frame saved before Slot1 was added.
		/// </summary>
		public Flowable  MatchTempBlockRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame intermediate = cframe;
			Flowable nextframe = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, segm));
			while (exp != Compound.nil)
			{
				if ((nextframe = MatchTempBlockRuleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return nextframe.interleave(new GenericPromise(this, 5, new System.Object[]{exp, iseg, intermediate, env, globals}));
				segm.setEnd((Compound) (exp = exp.cdr));
			}
			// With exp at nil the tail cannot match, so an empty NewArray argument list, or a
			// finished retry, ends in the empty stream here.
			return MatchTempBlockRuleTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The tail succeeds only on a one-element list whose element fails the brace pattern. A
		/// brace match is turned into failure and its Slot2 binding is thrown away, while a
		/// non-brace element returns cframe unchanged.
		/// </summary>
		public Flowable  MatchTempBlockRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					if (MatchTempBlockRuleBrace(exp.car, cframe, env, globals) != KStream.theEmptyStream)
						return KStream.theEmptyStream;
					else
						return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchTempBlockRuleBrace(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BraceOperator)) != null)
				return MatchTempBlockRuleBraceArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchTempBlockRuleBraceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTempBlockRuleBraceSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the whole brace argument list as segment Slot2. The tail check uses only whether a
		/// frame comes back, not the binding itself.
		/// </summary>
		public Flowable  BindTempBlockRuleBraceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Guard check for the temp-block rule; it works like CheckParenRuleCondition but filters
		/// through label 4.
		/// </summary>
		public Flowable  CheckTempBlockRuleCondition(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable continuation = null;
			continuation = EvalTempBlockRuleCondition((Environment) env.adjoin((Frame) matchresult), globals);
			if (continuation == KStream.theEmptyStream)
				continuation = KStream.theEmptyStream;
			else if (continuation.isSingletonStream())
			{
				if (continuation != Globals.FALSE)
					continuation = matchresult;
				else
					continuation = KStream.theEmptyStream;
			}
			else
				continuation = continuation.flatmap((InternalFunction) new GenericInternalFunction(this, 4, new System.Object[]{matchresult}));
			return continuation;
		}
		
		public Flowable  EvalTempBlockRuleCondition(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolCatalog.IsEqualPredicate)).apply(((Flowable) env.lookupVariable(SymbolCatalog.TargetLanguage)).cross((InternalFunction) Compound.consFunc, ((Flowable) env.lookupVariable(SymbolCatalog.Vb7)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable  BindTempBlockRuleX(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
			return cframe;
		}
		
		/// <summary>
		/// The result ignores every binding: TempBlock is called with an empty argument list.
		/// </summary>
		public Flowable  BuildTempBlockRuleResult(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolCatalog.TempBlock)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Field rule pattern: the first argument is bound to Name and guarded. Exactly one
		/// NewArray argument must follow, matched like the temp-block rule's, with Slot1 holding
		/// its leading elements and a non-brace element last.
		/// </summary>
		public Flowable  MatchFieldRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return CheckFieldRuleCondition(BindFieldRuleName(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 2, new System.Object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFieldRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
					return MatchFieldRuleNewArray(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFieldRuleNewArray(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewArray)) != null)
				return MatchFieldRuleNewArrayArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFieldRuleNewArrayArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFieldRuleSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same segment search as MatchTempBlockRuleSegment; retries resume through label 1.
		/// </summary>
		public Flowable  MatchFieldRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame intermediate = cframe;
			Flowable nextframe = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, segm));
			while (exp != Compound.nil)
			{
				if ((nextframe = MatchFieldRuleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return nextframe.interleave(new GenericPromise(this, 1, new System.Object[]{exp, iseg, intermediate, env, globals}));
				segm.setEnd((Compound) (exp = exp.cdr));
			}
			return MatchFieldRuleTail(exp, cframe, env, globals);
		}
		
		public Flowable  MatchFieldRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					if (MatchFieldRuleBrace(exp.car, cframe, env, globals) != KStream.theEmptyStream)
						return KStream.theEmptyStream;
					else
						return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFieldRuleBrace(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BraceOperator)) != null)
				return MatchFieldRuleBraceArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFieldRuleBraceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFieldRuleBraceSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable  BindFieldRuleBraceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Guard check for the field rule; it works like CheckParenRuleCondition but filters
		/// through label 0.
		/// </summary>
		public Flowable  CheckFieldRuleCondition(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable continuation = null;
			continuation = EvalFieldRuleCondition((Environment) env.adjoin((Frame) matchresult), globals);
			if (continuation == KStream.theEmptyStream)
				continuation = KStream.theEmptyStream;
			else if (continuation.isSingletonStream())
			{
				if (continuation != Globals.FALSE)
					continuation = matchresult;
				else
					continuation = KStream.theEmptyStream;
			}
			else
				continuation = continuation.flatmap((InternalFunction) new GenericInternalFunction(this, 0, new System.Object[]{matchresult}));
			return continuation;
		}
		
		public Flowable  EvalFieldRuleCondition(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolCatalog.IsEqualPredicate)).apply(((Flowable) env.lookupVariable(SymbolCatalog.TargetLanguage)).cross((InternalFunction) Compound.consFunc, ((Flowable) env.lookupVariable(SymbolCatalog.Vb7)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Name accepts any first argument; its form is not checked.
		/// </summary>
		public Flowable  BindFieldRuleName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp));
			return cframe;
		}
		
		public Flowable  BuildFieldRuleResult(Environment env, Globals globals)
		{
			// Builds FieldDecl(Name). Only Name is read, so the NewArray contents bound in Slot1
			// do not reach the result.
			return ((Flowable) env.lookupVariable(SymbolCatalog.FieldDecl)).apply(((Flowable) env.lookupVariable(SymbolCatalog.Name)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
		}
	}
}
