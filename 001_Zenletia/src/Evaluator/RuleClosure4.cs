/*
 * Rewrites an assignment-like form held in the environment by pattern-matching its right side and
 * left side and choosing a rewrite for each shape. For example, a right side of shape
 * CallOperator(DotOperator(class, CloneAtom)) can become a PercentNewArray pre-statement plus a
 * PercentCall on CopyToAtom. One closure class covers four entry bodies, and closureid picks among
 * them in apply. The bodies read and define variables such as LeftSide, FullRightSide,
 * LeftSideTrans, Temp, Dims and NewName in the captured Environment, so each step depends on what
 * earlier steps defined. Matchers check a functor and an argument count and return a Frame of
 * bindings or KStream.theEmptyStream, and callers adjoin the first frame before building the
 * result.
 */
namespace Zenletia.Evaluator
{
	using TranslatorSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols;
	using LiteralAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.LiteralAtoms;
	using Zenletia.Kablok.Runtime;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// A ClosureAtom over the captured env. apply runs the body chosen by closureid. call and
	/// ifmethod are re-entry points that the runtime's stream helpers invoke with labels created
	/// inside this class.
	/// </summary>
	public class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Selects apply's body: 0 runs ResolveRootQuery, 1 runs ResolveBaseQuery, 2 binds one
		/// argument and then runs RunWithClosure, and 3 runs EnumerateGoal. Any other value matches
		/// no case and leaves gen1 and mcf null, so apply returns null.
		/// </summary>
		private int closureid = 0;
		public  RuleClosure4(int cid, Environment env, Globals globals):
					base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each body first matches args. Ids 0, 1 and 3 accept only an empty argument list; the
		/// empty PairFrame then adds no bindings. Id 2 accepts exactly one argument. A failed match
		/// leaves mcf as the empty stream, and the result then depends on exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable gen1 = null;
			Flowable mcf = null;
			switch(this.closureid)
			{
				case 3: 
					{
						if (args == Compound.nil)
						{
							mcf = PairFrame.nil;
							gen1 = EnumerateGoal(this.env.adjoin((Frame) mcf.getHead()), globals);
						}
						else
						{
							mcf = KStream.theEmptyStream;
						}
						break;
					}
				case 2: 
					{
						// Binds the single argument to Tl. Zero arguments, or two or more, give
						// the empty stream, and the body is skipped.
						mcf = BindOneArgument(args, this.env, globals);
						if (mcf != KStream.theEmptyStream)
						{
							gen1 = RunWithClosure(this.env.adjoin((Frame) mcf.getHead()), globals);
						}
						break;
					}
				case 1: 
					{
						if (args == Compound.nil)
						{
							mcf = PairFrame.nil;
							gen1 = ResolveBaseQuery(this.env.adjoin((Frame) mcf.getHead()), globals);
						}
						else
						{
							mcf = KStream.theEmptyStream;
						}
						break;
					}
				case 0: 
					{
						if (args == Compound.nil)
						{
							mcf = PairFrame.nil;
							gen1 = ResolveRootQuery(this.env.adjoin((Frame) mcf.getHead()), globals);
						}
						else
						{
							mcf = KStream.theEmptyStream;
						}
						break;
					}
			}
			
			// Fallback when the arguments did not fit. A CallXOperator caller gets the empty
			// stream and a symbol is returned unchanged. Anything else raises
			// UnknownErrorException with exp's text, or with a fixed message when exp is null.
			if (mcf == KStream.theEmptyStream)
			{
				if (exp == TranslatorSymbols.CallXOperator)
					gen1 = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					gen1 = exp;
				else
					throw new UnknownErrorException((exp == null)?"Out of the language":((Sexp)exp).ToString());
			}
			
			return gen1;
		}
		
		/// <summary>
		/// Resumes deferred match alternatives by label, unpacking the state array in the order its
		/// creator packed it. Label 0 comes from BindAssertionSegment's promise, label 1 from
		/// ExpandGoalSequence's flatmap, and label 2 from MatchAnyPattern's promise. Any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable cl = null;
			switch(label)
			{
				case 0: 
					// state[0] is the list position that just succeeded, so its cdr is where the
					// next split begins. state[2] is the frame from before the Rest binding, and
					// the retry binds Rest again on top of it.
					cl = BindAssertionSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 1: 
					// Unlike the other labels, this one takes the frame from arg, the solution
					// produced by MatchGoalHead, so the CType and Dims bound there carry into the
					// remaining checks.
					cl = RequireSingleGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					// Tries the ParenthesisOperator-wrapped conditional that MatchAnyPattern
					// deferred.
					cl = DispatchPatternHead((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return cl;
		}
		
		/// <summary>
		/// Branch bodies for the conditionals built in this class. Each flatmap(new
		/// ifinternalfunction(a, b, ...)) site passes two labels, and the predicate's stream
		/// decides which one runs here with that site's env. The pairs come from these sources:
		/// 2107/2108 ResolveRootQuery, 2109–2112 FinishAssertion, 2113–2116 ResolveAssertionTail,
		/// 2117/2118 ExpandQueryClauses, 2119–2124 ResolveRuleBody and its nested tests, 2125/2126
		/// MatchClause, 2127/2128 ResumeGoal, and 2129/2130 EnumerateGoal. An unknown label returns
		/// null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable cl = null;
			{
				switch(label)
				{
					case 2129: 
						// Returns Temp as MtMap computed it in EnumerateGoal.
						cl = env.lookupVariable(TranslatorSymbols.Temp);
						break;
					
					case 2130: 
						// The other branch of EnumerateGoal's test, which recomputes Temp from the
						// right side.
						cl = ResumeGoal(env, globals);
						break;
					
					case 2127: 
						cl = env.lookupVariable(TranslatorSymbols.Temp);
						break;
					
					case 2128: 
						// Assigns the MatchClause rewrite of the right side to LeftSideTrans
						// through PercentAssign.
						cl = env.lookupVariable(TranslatorSymbols.PercentAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideTrans).cross(Compound.consFunc, MatchClause(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
						break;
					
					case 2125: 
						// The two InsideFlowControlStatement branches differ only in whether
						// ArrowOperator also receives LeftSide as a second argument after
						// FullRightSide.
						cl = env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.FullRightSide).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil)), null, globals);
						break;
					
					case 2126: 
						cl = env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.FullRightSide).cross(Compound.consFunc, Compound.nil), null, globals);
						break;
					
					case 2123: 
						// The second test in ResolveRuleBody: GreaterThanOperator on Dims and
						// OneAtom picks between labels 2122 and 2121.
						cl = env.lookupVariable(TranslatorSymbols.GreaterThanOperator).apply(env.lookupVariable(TranslatorSymbols.Dims).cross(Compound.consFunc, LiteralAtoms.OneAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2122, 2121, this, env, globals));
						break;
					
					case 2124: 
						// The array-clone rewrite. ResolveRuleBody's EqualPredicate on Dims and
						// OneAtom chooses between this branch and 2123.
						cl = TranslateArrayClone(env, globals);
						break;
					
					case 2121: 
						// Tests Globals.TRUE again, routing to 2120, which gives the empty list,
						// or 2119, which gives FALSE.
						cl = Globals.TRUE.flatmap(new ifinternalfunction(2120, 2119, this, env, globals));
						break;
					
					case 2122: 
						// Assigns to LeftSideTrans the ArrowOperator translation of
						// CallOperator(DotOperator(ClassName, CloneAtom)), which is the matched
						// call rebuilt from its bound parts.
						cl = env.lookupVariable(TranslatorSymbols.PercentAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideTrans).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.CallOperator).apply(env.lookupVariable(TranslatorSymbols.DotOperator).apply(env.lookupVariable(TranslatorSymbols.ClassName).cross(Compound.consFunc, LiteralAtoms.CloneAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
						break;
					
					case 2119: 
						cl = Globals.FALSE;
						break;
					
					case 2120: 
						cl = Compound.nil;
						break;
					
					case 2117: 
						// Builds LeftSideTrans = PercentCast(ArrowOperator(ArrayOperator(CType,
						// Dims)), ArrowOperator(CallOperator(DotOperator(ClassName, CloneAtom)))),
						// so the rebuilt call is cast to the translated array type with its
						// matched dimensions.
						cl = env.lookupVariable(TranslatorSymbols.PercentAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideTrans).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.PercentCast).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.ArrayOperator).apply(env.lookupVariable(TranslatorSymbols.CType).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Dims).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.CallOperator).apply(env.lookupVariable(TranslatorSymbols.DotOperator).apply(env.lookupVariable(TranslatorSymbols.ClassName).cross(Compound.consFunc, LiteralAtoms.CloneAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
						break;
					
					case 2118: 
						// The other branch of ExpandQueryClauses' test of Dims against OneAtom.
						cl = ResolveRuleGoal(env, globals);
						break;
					
					case 2115: 
						cl = env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals);
						break;
					
					case 2116: 
						// Rebuilds the left side as a DotOperator over the Rest elements joined by
						// appendFunc with the single NName from ResolveTailForm, then translates
						// it. For DotOperator(a, b, c) with NewName PercentId(n), this gives
						// ArrowOperator of DotOperator(a, b, n).
						cl = env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.DotOperator).apply(env.lookupVariable(TranslatorSymbols.RestSymbol).cross(Compound.appendFunc, ResolveTailForm(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
						break;
					
					case 2113: 
						cl = Globals.TRUE;
						break;
					
					case 2114: 
						cl = Globals.FALSE;
						break;
					
					case 2111: 
						cl = env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals);
						break;
					
					case 2112: 
						// Returns the GetHash result that FinishAssertion bound to NewName.
						cl = env.lookupVariable(TranslatorSymbols.NewName);
						break;
					
					case 2109: 
						cl = Globals.TRUE;
						break;
					
					case 2110: 
						cl = Globals.FALSE;
						break;
					
					case 2107: 
						cl = env.lookupVariable(TranslatorSymbols.TypeSymbol);
						break;
					
					case 2108: 
						// Stores CalcType's result (called with no arguments) in TypeSymbol and
						// returns whatever setVariable returns.
						cl = env.setVariable(TranslatorSymbols.TypeSymbol, env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil, null, globals));
						break;
					
				}
				return cl;
			}
		}
		
		/// <summary>
		/// Matches an argument list of exactly one element and binds it to Tl. For example, (x)
		/// binds Tl = x, while nil or (x y) gives the empty stream.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Tl, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 2. It defines LeftType from GetTypeSymbol on LeftSide, then
		/// LeftSideTrans from ResolveQueryForms, which reads LeftType, so this order must hold.
		/// Each definition is forced with forceAllSolutions before the next step reads it.
		/// </summary>
		public Flowable RunWithClosure(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.LeftType, env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TranslatorSymbols.LeftSideTrans, ResolveQueryForms(env, globals))).forceAllSolutions();
			// The id-3 closure runs EnumerateGoal over this environment, which now holds LeftType
			// and LeftSideTrans, with an empty argument list.
			return ((Sexp)new RuleClosure4(3, env, globals)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Stores MtMap of SelfSymbol in Temp first. NullPredicate on Temp then selects between
		/// returning Temp (label 2129) and ResumeGoal (label 2130).
		/// </summary>
		public Flowable EnumerateGoal(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.Temp, env.lookupVariable(TranslatorSymbols.MtMap).apply(env.lookupVariable(TranslatorSymbols.SelfSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2130, 2129, this, env, globals));
		}
		
		/// <summary>
		/// Overwrites Temp with setVariable, because EnumerateGoal already defined Temp in this
		/// environment. The same NullPredicate test then returns Temp (2127) or builds a default
		/// assignment through MatchClause (2128).
		/// </summary>
		public Flowable ResumeGoal(Environment env, Globals globals)
		{
			env.setVariable(TranslatorSymbols.Temp, ExpandQueryClauses(env, globals)).forceAllSolutions();
			return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2128, 2127, this, env, globals));
		}
		
		/// <summary>
		/// Classifies the right side after RemoveParen, trying shapes in this order: a
		/// ConditionalOperator form, bare or inside ParenthesisOperator; NewArrayOperator with any
		/// arguments; IdOperator with one argument; SuperSymbol with no arguments; and finally
		/// anything, through BindExpressionFrame. The catch-all must stay last, because it always
		/// matches and would shadow every later case.
		/// </summary>
		public Flowable MatchClause(Environment env, Globals globals)
		{
			Sexp vars = env.lookupVariable(TranslatorSymbols.RemoveParen).apply(env.lookupVariable(TranslatorSymbols.FullRightSide).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable mcf = null;
			Frame cframe = PairFrame.nil;
			if ((mcf = MatchAnyPattern(vars, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match is adjoined, so any further solutions of the
				// interleaved match are not consumed.
				env = env.adjoin((Frame) mcf.getHead());
				return env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.FullRightSide).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((mcf = MatchThirdFunctor(vars, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return env.lookupVariable(TranslatorSymbols.InsideFlowControlStatement).flatmap(new ifinternalfunction(2126, 2125, this, env, globals));
			}
			else if ((mcf = MatchSecondFunctor(vars, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.FullRightSide).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((mcf = MatchFirstFunctor(vars, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				// SuperSymbol form: ArrowOperator translates the right side's type, and
				// PercentCast then casts ThisSymbol's value to it.
				return env.lookupVariable(TranslatorSymbols.PercentCast).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.FullRightSide).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.ThisSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((mcf = BindExpressionFrame(vars, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				// Catch-all: ForceType receives LeftSide's type and the right side.
				return env.lookupVariable(TranslatorSymbols.ForceType).apply(env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.FullRightSide).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Binds the whole expression to XSymbol and always succeeds, which makes it the default
		/// case.
		/// </summary>
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.XSymbol, expr));
			return cframe;
		}
		
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null for a different functor. Otherwise its result
			// is treated as a Compound whose cdr is the argument list, as in every matcher below.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SuperSymbol)) != null)
				return RequireEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds, with the incoming frame unchanged, only for an empty list.
		/// </summary>
		public Flowable RequireEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches IdOperator with exactly one argument, which is bound to Exp.
		/// </summary>
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.IdOperator)) != null)
				return BindSingleSegment(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Exp, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches NewArrayOperator with any number of arguments, including none, and binds them
		/// all to Rest.
		/// </summary>
		public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.NewArrayOperator)) != null)
				return BindSegmentTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The SegmentAtom runs from exp to Compound.nil, so Rest covers every argument; for
		/// example, the arguments (2 3) give Rest = 2 3.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Yields solutions for a bare ConditionalOperator form and, lazily through a
		/// GenericPromise resumed by call label 2, for one wrapped in ParenthesisOperator.
		/// interleave merges both streams. The original frame is saved so that the deferred branch
		/// starts without the first branch's bindings.
		/// </summary>
		public Flowable MatchAnyPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oldcframe = cframe;
			Flowable gen1 = null;
			gen1 = MatchTermHead(exp, cframe, env, globals);
			return gen1.interleave(new GenericPromise(this, 2, new System.Object[]{exp, oldcframe, env, globals}));
		}
		
		public Flowable DispatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPatternHead(exp, cframe, env, globals);
		}
		
		public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.ParenthesisOperator)) != null)
				return RequireSingleTerm(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The parenthesis must hold exactly one term, and that term must itself be a
		/// ConditionalOperator form.
		/// </summary>
		public Flowable RequireSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchTermPattern(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTermPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.ConditionalOperator)) != null)
				return BindTermTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTermTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTermSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S1 to every argument of the conditional.
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same shape as MatchTermPattern, used for the unwrapped conditional.
		/// </summary>
		public Flowable MatchTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.ConditionalOperator)) != null)
				return BindTermRest(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTermRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTermRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTermRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Classifies FullRightSide. A CastOperator whose arguments are ArrayOperator(CType, Dims)
		/// followed by exactly one CallOperator(DotOperator(ClassName, CloneAtom)) leads to an
		/// EqualPredicate test of Dims against OneAtom. A bare CallOperator(DotOperator(ClassName,
		/// CloneAtom)) goes to ResolveRuleBody. Anything else matches ReturnFrame.
		/// </summary>
		public Flowable ExpandQueryClauses(Environment env, Globals globals)
		{
			Sexp msg = env.lookupVariable(TranslatorSymbols.FullRightSide).getHead();
			Flowable mcf = null;
			Frame cframe = PairFrame.nil;
			if ((mcf = MatchGoalFunctor(msg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				// Dims here is the second ArrayOperator argument that BindGoalSegment bound.
				return env.lookupVariable(TranslatorSymbols.EqualPredicate).apply(env.lookupVariable(TranslatorSymbols.Dims).cross(Compound.consFunc, LiteralAtoms.OneAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2118, 2117, this, env, globals));
			}
			else if ((mcf = MatchBodyFunctor(msg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return ResolveRuleBody(env.adjoin((Frame) mcf.getHead()), globals);
			}
			else if ((mcf = ReturnFrame(msg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				// The empty list goes back to ResumeGoal as Temp, where NullPredicate tests it.
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Always succeeds with the frame it is given.
		/// </summary>
		public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Defines TypeExp from ClassName's type, then Dims from ResolveHeadPattern; this order is
		/// required because ResolveHeadPattern reads TypeExp. EqualPredicate on Dims and OneAtom
		/// then selects TranslateArrayClone (2124) or the GreaterThanOperator test (2123).
		/// </summary>
		public Flowable ResolveRuleBody(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.TypeExp, env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.ClassName).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TranslatorSymbols.Dims, ResolveHeadPattern(env, globals))).forceAllSolutions();
			return env.lookupVariable(TranslatorSymbols.EqualPredicate).apply(env.lookupVariable(TranslatorSymbols.Dims).cross(Compound.consFunc, LiteralAtoms.OneAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2124, 2123, this, env, globals));
		}
		
		/// <summary>
		/// Defines ClassNameTranslation first, because both the pre-statement and the returned call
		/// read it.
		/// </summary>
		public Flowable TranslateArrayClone(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.ClassNameTranslation, env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.ClassName).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			// The pre-statement is passed to the AddPreStats operation obtained through
			// MUtils.theexecuting on StatementsControl. It assigns to LeftSideTrans a
			// PercentNewArray with three arguments: the translated type of LeftSide,
			// PercentDot(ClassNameTranslation, LengthAtom) and ZeroAtom. forceAllSolutions runs it
			// here, before the returned call is built.
			MUtils.theexecuting(new Compound(TranslatorSymbols.AddPreStats, Compound.nil), env.lookupVariable(TranslatorSymbols.StatementsControl)).apply(env.lookupVariable(TranslatorSymbols.PercentAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideTrans).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.PercentNewArray).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.PercentDot).apply(env.lookupVariable(TranslatorSymbols.ClassNameTranslation).cross(Compound.consFunc, LiteralAtoms.LengthAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, LiteralAtoms.ZeroAtom.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns PercentCall of PercentDot(ClassNameTranslation, CopyToAtom) with one
			// PercentParam holding LeftSideTrans cast to the translated TypeExp, followed by
			// ZeroAtom.
			return env.lookupVariable(TranslatorSymbols.PercentCall).apply(env.lookupVariable(TranslatorSymbols.PercentDot).apply(env.lookupVariable(TranslatorSymbols.ClassNameTranslation).cross(Compound.consFunc, LiteralAtoms.CopyToAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.PercentParam).apply(env.lookupVariable(TranslatorSymbols.PercentCast).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.TypeExp).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.LeftSideTrans).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, LiteralAtoms.ZeroAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Reads the head of TypeExp. ArrayOperator with exactly two arguments yields the second
		/// one, bound to Dim, with the first going to CType; any other shape yields ZeroAtom. For
		/// example, ArrayOperator(t, 2) gives 2 and a plain type gives 0.
		/// </summary>
		public Flowable ResolveHeadPattern(Environment env, Globals globals)
		{
			Sexp msg = env.lookupVariable(TranslatorSymbols.TypeExp).getHead();
			Flowable mcf = null;
			Frame cframe = PairFrame.nil;
			if ((mcf = MatchHeadFunctor(msg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return env.lookupVariable(TranslatorSymbols.Dim);
			}
			else if ((mcf = BindExpressionTail(msg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return LiteralAtoms.ZeroAtom;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all like BindExpressionFrame: it binds XSymbol and always succeeds.
		/// </summary>
		public Flowable BindExpressionTail(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.XSymbol, expr));
			return cframe;
		}
		
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.ArrayOperator)) != null)
				return BindHeadArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments; one or three fail. The cdr steps walk the list in
		/// argument order.
		/// </summary>
		public Flowable BindHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.CType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.CallOperator)) != null)
				return RequireSingleBody(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable RequireSingleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchBodyPattern(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchBodyPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.DotOperator)) != null)
				return BindBodyArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. The first becomes ClassName, and the second must be
			// equalp to CloneAtom, or the match fails and the local frame holding ClassName is
			// dropped.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.ClassName, exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp(LiteralAtoms.CloneAtom))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Counterpart of TranslateArrayClone for the CastOperator form. The new array's element
		/// type is the translated CType bound in ExpandQueryClauses, not LeftSide's type. The class
		/// translation goes into ClassNameTransAlt, and the CopyTo parameter is LeftSideTrans
		/// without a cast.
		/// </summary>
		public Flowable ResolveRuleGoal(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.ClassNameTransAlt, env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.ClassName).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			MUtils.theexecuting(new Compound(TranslatorSymbols.AddPreStats, Compound.nil), env.lookupVariable(TranslatorSymbols.StatementsControl)).apply(env.lookupVariable(TranslatorSymbols.PercentAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideTrans).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.PercentNewArray).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.CType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.PercentDot).apply(env.lookupVariable(TranslatorSymbols.ClassNameTransAlt).cross(Compound.consFunc, LiteralAtoms.LengthAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, LiteralAtoms.ZeroAtom.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(TranslatorSymbols.PercentCall).apply(env.lookupVariable(TranslatorSymbols.PercentDot).apply(env.lookupVariable(TranslatorSymbols.ClassNameTransAlt).cross(Compound.consFunc, LiteralAtoms.CopyToAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.PercentParam).apply(env.lookupVariable(TranslatorSymbols.LeftSideTrans).cross(Compound.consFunc, LiteralAtoms.ZeroAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.CastOperator)) != null)
				return ExpandGoalSequence(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first cast argument must be an ArrayOperator form. Each frame it produces is passed
		/// through GenericInternalFunction label 1 to call, which checks that exactly one argument
		/// remains. An empty argument list fails at once.
		/// </summary>
		public Flowable ExpandGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchGoalHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one remaining argument is required, and it must be CallOperator over a single
		/// DotOperator form.
		/// </summary>
		public Flowable RequireSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchGoalPattern(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.CallOperator)) != null)
				return RequireSingleGoalTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable RequireSingleGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchGoalTail(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.DotOperator)) != null)
				return BindGoalArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same rule as BindBodyArguments: two arguments, with the second equalp to CloneAtom.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.ClassName, exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp(LiteralAtoms.CloneAtom))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.ArrayOperator)) != null)
				return BindGoalSegment(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindGoalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds CType and Dims from exactly two arguments.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.CType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dims, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies StInheritsPredicate to the handle obtained from LeftType through GetHandle and
		/// to ComDllCallbackHandle, and keeps only the first value. A TRUE result sends LeftSide to
		/// ResolveAssertion; any other value goes to ReturnFrameArgument, which always matches and
		/// translates LeftSide with ArrowOperator.
		/// </summary>
		public Flowable ResolveQueryForms(Environment env, Globals globals)
		{
			Sexp pname = env.lookupVariable(TranslatorSymbols.StInheritsPredicate).apply(MUtils.theexecuting(new Compound(TranslatorSymbols.GetHandle, Compound.nil), env.lookupVariable(TranslatorSymbols.LeftType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.ComDllCallbackHandle).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
			Flowable mcf = null;
			Frame cframe = PairFrame.nil;
			if ((mcf = CheckTrueValue(pname, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return ResolveAssertion(env, globals);
			}
			else if ((mcf = ReturnFrameArgument(pname, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable ReturnFrameArgument(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Classifies LeftSide. IdOperator with one argument binds NameSymbol and goes to
		/// FinishAssertion. DotOperator binds Rest to all but the last argument and NameSymbol to
		/// the last, then goes to ResolveAssertionTail. Otherwise LeftSide is translated with
		/// ArrowOperator.
		/// </summary>
		public Flowable ResolveAssertion(Environment env, Globals globals)
		{
			Sexp msg = env.lookupVariable(TranslatorSymbols.LeftSide).getHead();
			Flowable mcf = null;
			Frame cframe = PairFrame.nil;
			if ((mcf = MatchAssertionFunctor(msg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return FinishAssertion(env, globals);
			}
			else if ((mcf = MatchAssertionHead(msg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return ResolveAssertionTail(env, globals);
			}
			else if ((mcf = MatchEmptyFrame(msg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Defines NewName as GetHash of NameSymbol and CallbackChanged. The first conditional
		/// turns EqualPredicate(nil, NewName) into FALSE (2114) or TRUE (2113). That value then
		/// picks between rebuilding the dot expression with the renamed last part (2116) and
		/// translating LeftSide unchanged (2115).
		/// </summary>
		public Flowable ResolveAssertionTail(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.NewName, env.lookupVariable(TranslatorSymbols.GetHash).apply(env.lookupVariable(TranslatorSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.CallbackChanged).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(TranslatorSymbols.EqualPredicate).apply(Compound.nil.cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.NewName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2114, 2113, this, env, globals)).flatmap(new ifinternalfunction(2116, 2115, this, env, globals));
		}
		
		/// <summary>
		/// Extracts n from a NewName of shape PercentId(n) and returns it; any other shape returns
		/// Globals.FALSE.
		/// </summary>
		public Flowable ResolveTailForm(Environment env, Globals globals)
		{
			Sexp args = env.lookupVariable(TranslatorSymbols.NewName).getHead();
			Flowable mcf = null;
			Frame cframe = PairFrame.nil;
			if ((mcf = MatchTailPattern(args, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mcf.getHead());
				return env.lookupVariable(TranslatorSymbols.NName);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches PercentId with exactly one argument, which is bound to NName.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.PercentId)) != null)
				return BindTailVariable(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTailVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.NName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAssertionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.DotOperator)) != null)
				return RequireAssertionArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable RequireAssertionArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssertionSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits a list into Rest, a prefix, and NameSymbol, one final element. segmov is shared
		/// with the binding and moved by setEnd as exp advances, so Rest always ends where exp
		/// starts. For (a b c), matching fails at (a b c) and (b c) and succeeds at (c), giving
		/// Rest = a b and NameSymbol = c. The label-0 retry from nil yields nothing.
		/// </summary>
		public Flowable BindAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oldcframe = cframe;
			Flowable gen1 = null;
			SegmentAtom segmov = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.RestSymbol, segmov));
			while (exp != Compound.nil)
			{
				if ((gen1 = BindAssertionTerm(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gen1.interleave(new GenericPromise(this, 0, new System.Object[]{exp, iseg, oldcframe, env, globals}));
				}
				exp = exp.cdr;
				segmov.setEnd(exp);
			}
			
			// Reached only after exp has become nil, so this returns the empty stream; in
			// particular, an empty argument list never matches.
			return BindAssertionTerm(exp, cframe, env, globals);
		}
		
		public Flowable BindAssertionTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on a one-element list, binding its element to NameSymbol.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.NameSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same as ResolveAssertionTail, except that the renamed branch (2112) returns NewName
		/// itself, since an IdOperator left side has no Rest prefix to keep.
		/// </summary>
		public Flowable FinishAssertion(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.NewName, env.lookupVariable(TranslatorSymbols.GetHash).apply(env.lookupVariable(TranslatorSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.CallbackChanged).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(TranslatorSymbols.EqualPredicate).apply(Compound.nil.cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.NewName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2110, 2109, this, env, globals)).flatmap(new ifinternalfunction(2112, 2111, this, env, globals));
		}
		
		public Flowable MatchAssertionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches IdOperator with exactly one argument, which is bound to NameSymbol.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.IdOperator)) != null)
				return BindAssertionArgument(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindAssertionArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.NameSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when expr is equalp to Globals.TRUE.
		/// </summary>
		public Flowable CheckTrueValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(Globals.TRUE))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Body for closureid 1: GetTypeSymbol applied to LeftSide.
		/// </summary>
		public Flowable ResolveBaseQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Body for closureid 0. NullPredicate on the stored TypeSymbol selects between returning
		/// it (2107) and computing it with CalcType and storing it (2108).
		/// </summary>
		public Flowable ResolveRootQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2108, 2107, this, env, globals));
		}
	}
}
