/*
 * Runs five pattern-directed rewrite rules over s-expression statements, with the rule picked by
 * the closure id fixed at construction. apply runs that id's matcher against the argument list;
 * each matcher returns either KStream.theEmptyStream or a Frame of bindings, and on success the
 * frame is adjoined to the environment and a body method builds the rewritten form by applying
 * evaluator functions looked up by symbol. Matches that need several frames or deferred
 * alternatives continue through call, which GenericInternalFunction and GenericPromise objects
 * invoke with a label and a saved state array, while ifinternalfunction calls back into ifmethod
 * by label. The numeric labels passed to those constructors must stay in step with the switch
 * cases in call and ifmethod. When the pattern fails, apply falls back on its exp argument.
 */
#pragma warning disable 108
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	
	
	/// <summary>
	/// Ids 0 to 4 select the rules handled in apply; AppendRuleResults itself creates instances
	/// with id 4 to serve as its per-statement mapper.
	/// </summary>
	public class RuleClosure6 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Chooses the case in apply. Any value outside 0 to 4 leaves tmp_0 null there, so neither
		/// the match branch nor the fallback runs and apply returns null.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; env is handed to the ClosureAtom base, and apply and
		/// call read an inherited env member rather than a parameter.
		/// </summary>
		public RuleClosure6(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Branch bodies for closure 0's conditional steps. SolveGoalChain passes the label pairs
		/// 3542/3541 and 3544/3543 to ifinternalfunction, and InitSolutionSet passes 3540/3539. A
		/// label not listed here returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				// Builds TempBlock with two items: PrintWarning applied to the result of
				// LogInvalidStat1002 called with no arguments, followed by the matched Exp
				// unchanged.
				case 3543: result = env.lookupVariable(SymbolCatalog.TempBlock).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogInvalidStat1002).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Exp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals); break;
				
				// Builds FieldsDeclOperator with two arguments: ArrowSymbol applied to
				// GetTypeOf(CurrentStatement), and FieldDeclOperator applied to the NameKeyword
				// member taken through MUtils.theexecuting on a fresh variable from
				// GetNewVar(GeneratedAuxName), plus the matched Exp. GetTypeOf is evaluated again
				// here instead of reading ExpressionType.
				case 3544: result = env.lookupVariable(SymbolCatalog.FieldsDeclOperator).apply(env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.GetTypeOf).apply(env.lookupVariable(SymbolCatalog.CurrentStatement).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.FieldDeclOperator).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.NameKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.GetNewVar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.GeneratedAuxName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Exp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals); break;
				
				// The other branch of the 3542 test: FALSE is produced instead of running
				// InitSolutionSet.
				case 3541: result = Globals.FALSE; break;
				
				// Runs the second test, which also stores the statement's type in ExpressionType
				// as a side effect.
				case 3542: result = this.InitSolutionSet(env, globals); break;
				
				// 3539 and 3540 turn the IsEqual result from InitSolutionSet into a plain TRUE or
				// FALSE for the outer 3542/3541 step.
				case 3539: result = Globals.TRUE; break;
				
				case 3540: result = Globals.FALSE; break;
			}
			return result;
		}
		
		/// <summary>
		/// exp serves two roles: the CallXOperator reference asks for every matching frame, and any
		/// other value asks for the first frame only and is also what apply falls back on when the
		/// pattern fails. The comparisons use reference equality.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null for closures 0 and 4 when their match fails, since the fallback below
			// then sets it or throws.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Holds the matcher's result; it is compared with the shared empty-stream instance to
			// decide between the body and the fallback.
			Flowable tmp_0 = null;
			switch (this.closureid)
			{
				
				// Closure 4: a one-element argument list binds X, and the body applies
				// CorrectStatement to it. Only the head frame is used here, whatever exp is.
				case 4: tmp_0 = this.BindSingleArgument(args, env, globals); if (tmp_0 != KStream.theEmptyStream) result = this.ApplyBoundRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_0.getHead()), globals); break;
				
				// Closure 3: a single Seq form. Without CallXOperator the first frame is run
				// through AppendRuleResults; with it, every frame is flatmapped through call label
				// 12, which runs the same body per frame.
				case 3: tmp_0 = this.MatchSingleClause(args, env, globals); if (tmp_0 != KStream.theEmptyStream) if (exp != SymbolCatalog.CallXOperator) result = this.AppendRuleResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_0.getHead()), globals); else result = tmp_0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{globals})); break;
				
				// Closure 2: a single DotnetNewExpression that passes the target-language guard.
				// One frame goes to RunDisjunction, or all frames go through call label 11 in
				// CallXOperator mode.
				case 2: tmp_0 = this.MatchAndExpand(args, env, globals); if (tmp_0 != KStream.theEmptyStream) if (exp != SymbolCatalog.CallXOperator) result = this.RunDisjunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_0.getHead()), globals); else result = tmp_0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{globals})); break;
				
				// Closure 1: a single (Call (Id f) (Param e)) form with f a conversion-function
				// atom; the body returns e. All frames go through call label 9 in CallXOperator
				// mode.
				case 1: tmp_0 = this.MatchPairSingle(args, env, globals); if (tmp_0 != KStream.theEmptyStream) if (exp != SymbolCatalog.CallXOperator) result = this.ReturnBoundValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_0.getHead()), globals); else result = tmp_0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{globals})); break;
				
				// Closure 0: a single WrongStatement argument bound to Exp; SolveGoalChain runs
				// the type checks and picks the replacement, again from the head frame only.
				case 0: tmp_0 = this.MatchSingleVariable(args, env, globals); if (tmp_0 != KStream.theEmptyStream) result = this.SolveGoalChain(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_0.getHead()), globals); break;
			}
			// Reached only when the matcher failed. Example: closure 4 called with two arguments
			// gets the empty stream from BindSingleArgument. If exp is CallXOperator the caller
			// then sees no solutions; if it is a SymbolAtom that symbol is returned; otherwise
			// UnknownErrorException carries exp's text, or "Out of the language" when exp is null.
			if (tmp_0 == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			return result;
		}
		
		/// <summary>
		/// Continuation entry point for GenericPromise and GenericInternalFunction. Labels 0 to 7
		/// form the conversion-atom test chain, 8 completes closure 1's pattern after its Id
		/// element, 9, 11 and 12 are the per-frame bodies for closures 1, 2 and 3, and 10 is
		/// ExpandMatchResult's per-value guard. Each case casts state entries in the order its
		/// creator stored them, so the two must change together.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				// End of the chain: only CTypeFunction is tested, and no further promise follows.
				case 0: result = this.MatchLiteralOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
				
				// Labels 1 to 7 each test one atom now and interleave the result with a promise
				// for the next lower label, passing the same four state entries on. Starting from
				// MatchInterleaved, the atoms are tried as CByte, CShort, CInt, CLng, CSng, CDbl,
				// CChar, CBool, then CType.
				case 1: Flowable tmp_1 = this.MatchLiteralTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); result = tmp_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])})); break;
				
				case 2: Flowable tmp_2 = this.MatchLiteralThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); result = tmp_2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])})); break;
				
				case 3: Flowable tmp_3 = this.MatchLiteralFour((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); result = tmp_3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])})); break;
				
				case 4: Flowable tmp_4 = this.MatchLiteralFive((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); result = tmp_4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])})); break;
				
				case 5: Flowable tmp_5 = this.MatchLiteralSix((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); result = tmp_5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])})); break;
				
				case 6: Flowable tmp_6 = this.MatchLiteralSeven((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); result = tmp_6.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])})); break;
				
				case 7: Flowable tmp_7 = this.MatchLiteralEight((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); result = tmp_7.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])})); break;
				
				// arg is the frame the conversion-atom chain produced for the Id element; state
				// holds the remaining call elements, env and globals as MatchSequence stored them.
				// What remains must be exactly one Param form.
				case 8: result = this.MatchSingleSlot((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				
				// Adjoins the frame's head to the inherited env and returns the bound Expression.
				// InternalFunction.addjoinresult is a static field written by labels 9, 11 and 12
				// alike, so it only holds the most recently built environment.
				case 9: InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = this.ReturnBoundValue(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
				
				// Used by ExpandMatchResult when the guard yields several values: any value other
				// than FALSE maps to the saved match frame in state[0], and FALSE maps to no
				// solution. The early return gives the same result as the shared return below.
				case 10: if (arg != Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; else return KStream.theEmptyStream; break;
				
				// Per-frame version of closure 2's body for CallXOperator mode; globals is the
				// only state entry.
				case 11: InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = this.RunDisjunction(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
				
				// Per-frame version of closure 3's body for CallXOperator mode; globals is the
				// only state entry.
				case 12: InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = this.AppendRuleResults(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
			}
			return result;
		}
		
		/// <summary>
		/// Closure 3's pattern: exactly one argument, which must be a SeqOperator form whose whole
		/// tail binds Stats. For (Seq a b c), Stats becomes a segment over (a b c); an empty list
		/// or one with several arguments gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every match starts from the empty PairFrame, so no bindings leak between calls.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not headed by the given functor.
		/// Otherwise its return value replaces exp and is cast to Compound, so the tail after the
		/// functor can be taken.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SeqOperator)) != null)
				return this.MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The tail is passed both as the segment to bind and as iseg; BindSegment reads only the
		/// first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Stats to a SegmentAtom running from the start of the tail up to nil, so a Seq
			// with no statements still matches, with an empty segment. The assignment to cframe is
			// only local.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builds Seq over MapSegment applied to a new closure 4 and Stats, so each statement is
		/// passed through CorrectStatement. The mapped list is joined with appendFunc rather than
		/// consFunc, so its elements become Seq's arguments instead of a single nested list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendRuleResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SeqOperator).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure6(4, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Stats).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Closure 4's pattern: one argument of any kind, bound to X. (s) binds X = s, while () or
		/// (s t) gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					return cframe;
				}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result is whatever CorrectStatement returns for the bound statement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CorrectStatement).apply(env.lookupVariable(SymbolCatalog.X).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Closure 2's pattern: one argument of type DotnetNewExpression bound to Exp, kept only if
		/// ExpandMatchResult's guard passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndExpand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.ExpandMatchResult(this.BindTypedArgument(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates CheckGoalStream with the match frame adjoined and reduces the result to the
		/// frame or nothing. The empty stream gives nothing, a single value gives the frame unless
		/// it is FALSE, and several values are flatmapped through call label 10. Example: a guard
		/// stream of TRUE, FALSE, TRUE yields matchresult for the first and third values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A failed type test stops here without evaluating the guard.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
				{
					Flowable temp = null;
					// The frame has to be adjoined so the guard is evaluated in the environment
					// the rule body will see.
					temp = this.CheckGoalStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					// Compared by reference, so only the shared empty-stream instance counts as no
					// result.
					if (temp == KStream.theEmptyStream)
						temp = KStream.theEmptyStream;
					else if (temp.isSingletonStream())
						if (temp != Globals.FALSE)
							temp = matchresult;
						else
							temp = KStream.theEmptyStream;
					else
						temp = temp.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{matchresult}));
					// Either the empty stream, the match frame itself, or a stream built from it.
					return temp;
				}
		}
		
		/// <summary>
		/// Guard for closure 2: IsEqual applied to the current values of TargetLanguage and
		/// Vb7Target, both looked up in env, so the rule fires only when they compare equal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Vb7Target).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// AMHelper.isType performs the type test in env; on success Exp holds the argument,
		/// otherwise there is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.DotnetNewExpression, exp, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
				return KStream.theEmptyStream;
			// Returns the frame with Exp added; the Frame doubles as the Flowable result.
			return cframe;
		}
		
		/// <summary>
		/// Closure 2's body; it only forwards to RunAnswerQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.RunAnswerQuery(env, globals);
		}
		
		/// <summary>
		/// Applies SolveNewAsStat to Exp and inspects only the first result. If that is a Bag form,
		/// its elements, bound as Stats, become TempBlock's arguments; any other shape returns
		/// FALSE rather than the empty stream. Example: a first result of (Bag s1 s2) produces
		/// TempBlock applied to s1 and s2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAnswerQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead keeps the first result only; any further results of SolveNewAsStat are
			// ignored.
			Sexp exp = env.lookupVariable(SymbolCatalog.SolveNewAsStat).apply(env.lookupVariable(SymbolCatalog.Exp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Flowable temp = null;
			// cframe is not read; the Bag matcher below starts from it but with the empty
			// PairFrame passed directly.
			Frame cframe = PairFrame.nil;
			// The Bag matcher yields a single frame, so its head holds the Stats binding.
			if ((temp = this.MatchFunctorHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The Bag frame is adjoined so the Stats lookup below sees it; env is
					// reassigned only within this method.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
					// appendFunc splices the Bag's elements in as TempBlock's argument list.
					return env.lookupVariable(SymbolCatalog.TempBlock).apply(env.lookupVariable(SymbolCatalog.Stats).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Same shape as MatchExpression, but the functor must be Bag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Bag)) != null)
				return this.MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The tail is passed twice; BindFunctorSegment reads only the first copy.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Stats to a SegmentAtom over the Bag's whole tail, so an empty Bag also matches
		/// with an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Closure 1's pattern: one argument of the form (Call (Id f) (Param e)), where f equals
		/// one of nine conversion-function atoms, and e binds Expression. Example: (Call (Id
		/// CIntFunction) (Param x)) binds Expression = x, and the body returns x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchNestedFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the CallOperator functor; its tail holds the Id element and the Param element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallOperator)) != null)
				return this.MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first call element as an Id form and, for each frame that yields, continues
		/// through call label 8 with the remaining elements. A call form with no elements gives no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return this.MatchListFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one element must remain after the Id form; missing or extra elements give no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSlot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchSlotFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the ParamOperator functor on that last element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSlotFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamOperator)) != null)
				return this.BindSingleSlot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The Param form must carry exactly one item, which is bound to Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSlot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					return cframe;
				}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the IdOperator functor on the call's first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdOperator)) != null)
				return this.MatchListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The Id form must carry exactly one item, which goes to the conversion-atom tests.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchInterleaved(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the equality tests on the Id's single item: CByteFunction is tested here and the
		/// rest through promise label 7 down to 0. A match returns the incoming frame unchanged,
		/// since these tests bind nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is saved for the promise so each deferred test starts from the
			// same bindings.
			Frame tmpatom = cframe;
			Flowable result = null;
			// The empty stream when exp differs from CByteFunction; interleave still pulls in the
			// deferred tests.
			result = this.MatchLiteralNine(exp, cframe, env, globals);
			// State order is exp, frame, env, globals, matching the casts in call labels 0 to 7.
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, tmpatom, env, globals}));
		}
		
		/// <summary>
		/// equalp compares exp with the atom; on equality the frame comes back as is, otherwise the
		/// result is the empty stream. The eight methods below follow the same rule for their own
		/// atoms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CTypeFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CBoolFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CCharFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CDblFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CSngFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CLngFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CIntFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralEight(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CShortFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralNine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.CByteFunction))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Closure 1's body: the result is the Param item itself, so the conversion call is
		/// replaced by its argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Expression);
		}
		
		/// <summary>
		/// Closure 0's pattern: one argument of type WrongStatement, bound to Exp. The argument
		/// count is checked before the type test, so an empty or longer list never reaches isType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.WrongStatement, exp.car, env, globals))
					return KStream.theEmptyStream;
				else
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						return cframe;
					}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 0's body. It first defines ExpressionType as nil in env and forces that, then
		/// chains three steps: TestFirstClause, then labels 3542/3541 choosing between
		/// InitSolutionSet and FALSE, then labels 3544/3543 choosing between the field-declaration
		/// form and the warning block. Defining ExpressionType first gives InitSolutionSet's
		/// setVariable a binding in this env to update.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)).forceAllSolutions();
			// Each flatmap runs its ifinternalfunction on every value of the preceding stream, so
			// several test results would produce several rewrites.
			return this.TestFirstClause(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3542, 3541, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3544, 3543, this, env, globals));
		}
		
		/// <summary>
		/// Yields TRUE only when CurrentStatement's first value has type VjExpression. The
		/// PassThroughFrame branch and the final else both yield FALSE, so the answer depends on
		/// that one type test. The frames adjoined here go into the local env only and do not reach
		/// the caller.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of CurrentStatement is examined.
			Sexp expr = env.lookupVariable(SymbolCatalog.CurrentStatement).getHead();
			Flowable temp = null;
			// cframe is not read; both matchers receive the empty PairFrame directly.
			Frame cframe = PairFrame.nil;
			if ((temp = this.RejectNonType(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// The adjoined env is local to this method; only the TRUE result leaves it.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
					return Globals.TRUE;
				}
			else if ((temp = this.PassThroughFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// Reached for any statement that is not a VjExpression, because
					// PassThroughFrame matches everything.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
					return Globals.FALSE;
				}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches any expression and returns the frame it received, unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame when expr has type VjExpression in env, otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectNonType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VjExpression, expr, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Stores GetTypeOf(CurrentStatement) in ExpressionType, then calls GetHandle on that value
		/// with no arguments and compares the result with VisualBasicAtoms.Code0 through IsEqual.
		/// Labels 3540 and 3539 map each comparison result to FALSE or TRUE for the outer step in
		/// SolveGoalChain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitSolutionSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Relies on the ExpressionType binding that SolveGoalChain defined; forceAllSolutions
			// makes the type value fully evaluated before GetHandle reads it.
			env.setVariable(SymbolCatalog.ExpressionType, env.lookupVariable(SymbolCatalog.GetTypeOf).apply(env.lookupVariable(SymbolCatalog.CurrentStatement).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// The handle call goes through MUtils.theexecuting with a one-element GetHandle
			// compound, and the result is then applied to an empty argument list.
			return env.lookupVariable(SymbolCatalog.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.GetHandle,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.ExpressionType)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.Code0).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3540, 3539, this, env, globals));
		}
	}
}
