/*
 * Implements a closure that takes a three-element argument list, binds each element to a fixed
 * symbol, and evaluates a fixed sequence of clauses in the extended environment. The third
 * argument is pattern-matched. When WfeHelper accepts it as a compound whose first element equals
 * one of three keyword symbols, that element and the remaining segment are bound, and ClassifyForm
 * picks a TranslationConstants value for that keyword; otherwise the expression is bound whole.
 * Matching returns streams of frames, with KStream.theEmptyStream meaning failure, and
 * alternatives are combined through interleave and flatmap. Deferred steps re-enter the object
 * through call and ifmethod, keyed by integer labels whose state arrays must match the layout each
 * case casts.
 */
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ClosureRules
{
	public class EvaluationClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply: only 0 runs argument binding and clause evaluation, and any
		/// other value leaves the result null.
		/// </summary>
		private int closureid = 0;
		
		public EvaluationClosure(int cid, Environment env, Globals globals)
            : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the clauses when the arguments bind. When they don't, it falls back on exp: the
		/// symbol z129273 yields the empty stream, any other SymbolAtom is returned as is, and
		/// anything else throws, with a fixed message when exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable t0 = null;
			int stateMachine = this.closureid;
			
			switch (stateMachine)
			{
				case 0: 
					t0 = BindArguments(args, this.env, globals);
					// The frame is joined to the closure's environment with adjoin, so the three
					// argument names are visible to every clause.
					if (t0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = EvaluateClauses(this.env.adjoin(t0.getHead()), globals);
					break;
				
				default: 
					break;
				
			}
			
			// t0 is still null for a nonzero closure id, so this fallback runs only after a failed
			// binding.
			if (t0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == QuerySymbols.z129273)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			return result;
		}
		
		/// <summary>
		/// Target of the ifinternalfunction objects built in EvaluateClauses, each carrying a pair
		/// of labels (3488/3487, 3490/3489, 3492/3491, 3494/3493); this switch maps each label to a
		/// fixed value or a call, and an unknown label yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 3493: 
					result = Globals.TRUE;
					break;
				
				case 3494: 
					// Finds the closure for the head m29336 under the value of m29328 and applies
					// it with no arguments.
					result = MUtils.theexecuting(new Compound(QuerySymbols.m29336, Compound.nil), env.lookupVariable(QuerySymbols.m29328)).apply(Compound.nil, null, globals);
					break;
				
				case 3491: 
					result = Globals.FALSE;
					break;
				
				case 3492: 
					result = env.lookupVariable(QuerySymbols.m29330);
					break;
				
				case 3489: 
					result = Globals.TRUE;
					break;
				
				case 3490: 
					// Same lookup with head z129327, applied to a one-element list holding
					// TranslationConstants.z129371.
					result = MUtils.theexecuting(new Compound(QuerySymbols.z129327, Compound.nil), env.lookupVariable(QuerySymbols.m29328)).apply(TranslationConstants.z129371.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				
				case 3487: 
					result = Globals.FALSE;
					break;
				
				case 3488: 
					result = env.lookupVariable(QuerySymbols.m29330);
					break;
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Succeeds only for exactly three elements and binds them in order, so (a b c) gives
		/// z129287=a, z129289=b, m29334=c. Any other length, including the empty list, returns the
		/// empty stream, which apply treats as failure; on success the frame itself is returned as
		/// the stream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(QuerySymbols.z129287, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.z129289, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.m29334, exp.car));
				exp = exp.cdr; 
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs five steps in a fixed order and forces each one, so its effect on env happens
		/// before the next step. m29290 must be defined before the third step reads it, and z129335
		/// before the return.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			env.defineVariable(QuerySymbols.m29290, EvaluateHead(env, globals)).forceAllSolutions();
			// Flatmaps the value of z129331 through two conditionals in turn; ifmethod resolves
			// the labels in each pair.
			env.lookupVariable(QuerySymbols.z129331).flatmap(new ifinternalfunction(3488, 3487, this, env, globals)).flatmap(new ifinternalfunction(3490, 3489, this, env, globals)).forceAllSolutions();
			// Applies z129253 to the list (z129287 z129289 m29290), then applies m29332 to that
			// result followed by z129285; each cross with Compound.consFunc conses one value
			// stream onto the tail.
			env.lookupVariable(QuerySymbols.m29332).apply(env.lookupVariable(QuerySymbols.z129253).apply(env.lookupVariable(QuerySymbols.z129287).cross(Compound.consFunc, env.lookupVariable(QuerySymbols.z129289).cross(Compound.consFunc, env.lookupVariable(QuerySymbols.m29290).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(QuerySymbols.z129285).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// The value of m29332 applied to (m29334 z129285) is stored under z129335, which is
			// what the closure finally returns.
			env.defineVariable(QuerySymbols.z129335, env.lookupVariable(QuerySymbols.m29332).apply(env.lookupVariable(QuerySymbols.m29334).cross(Compound.consFunc, env.lookupVariable(QuerySymbols.z129285).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.lookupVariable(QuerySymbols.z129331).flatmap(new ifinternalfunction(3492, 3491, this, env, globals)).flatmap(new ifinternalfunction(3494, 3493, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(QuerySymbols.z129335);
		}
		
		/// <summary>
		/// Classifies the third argument: a well-formed match goes to ClassifyForm; otherwise
		/// BindExpression binds the whole expression under z129369 and m29288 is returned.
		/// </summary>
		public Flowable EvaluateHead(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(QuerySymbols.m29334).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if ((r = MatchWellFormed(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// adjoin returns a new environment; the reassigned local is what ClassifyForm
				// sees, carrying the m29352 and m29358 bindings made during matching.
				env = env.adjoin(r.getHead());
				return ClassifyForm(env, globals);
			}
			else if ((r = BindExpression(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(r.getHead());
				return TranslationConstants.m29288;
			}
			return Globals.FALSE;
		}
		
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.z129369, expr));
			return cframe;
		}
		
		/// <summary>
		/// Checks the matched first element against three keywords in order (m29344, m29346, then
		/// z129345) and returns m29364, m29366 or m29368 for the first hit; no hit gives
		/// Globals.FALSE.
		/// </summary>
		public Flowable ClassifyForm(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(QuerySymbols.m29352).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if ((r = MatchFirstKeyword(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(r.getHead());
				return TranslationConstants.m29364;
			}
			else if ((r = MatchSecondKeyword(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(r.getHead());
				return TranslationConstants.m29366;
			}
			else if ((r = MatchThirdKeyword(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(r.getHead());
				return TranslationConstants.m29368;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Each keyword test accepts the symbol itself or a typed expression whose inner expression
		/// equals it, and returns the frame unchanged; anything else gives the empty stream.
		/// </summary>
		public Flowable MatchThirdKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(QuerySymbols.z129345))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(QuerySymbols.z129345))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSecondKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(QuerySymbols.m29346))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(QuerySymbols.m29346))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFirstKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(QuerySymbols.m29344))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(QuerySymbols.m29344))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// wfeCheckExpression returns null on rejection; a non-null result is cast to Compound
		/// before matching its elements.
		/// </summary>
		public Flowable MatchWellFormed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return ApplyEachArgument((Compound) exp, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches only the first element as an operand; for each frame that match yields, label 3
		/// in call binds the rest (exp.cdr) as a segment. An empty compound fails with the empty
		/// stream. For example, (k x y) with k a keyword gives m29352=k and m29358 bound to a
		/// segment over (x y).
		/// </summary>
		public Flowable ApplyEachArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable at0 = EvaluateOperand(exp.car, cframe, env, globals);
				GenericInternalFunction itFnc = new GenericInternalFunction(this, 3, new System.Object[]{exp.cdr, env, globals});
				//Applying the flatMap function
				return at0.flatmap(itFnc);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable ForwardSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds m29358 to a SegmentAtom over exp ending at Compound.nil.
			cframe = cframe.addBinding(new Binding(QuerySymbols.m29358, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Matches the operand against the keyword alternatives, then label 2 in call binds m29352
		/// to the operand in each resulting frame.
		/// </summary>
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable t0 = null;
			t0 = InterleaveOperand(exp, cframe, env, globals);
			
			GenericInternalFunction itFnc = new GenericInternalFunction(this, 2, new System.Object[]{exp, env, globals});
			//Applying the flatMap function
			return t0.flatmap(itFnc);
		}
		
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m29352, exp));
			return cframe;
		}
		
		/// <summary>
		/// Tries m29344 first and interleaves it with a promise (label 1) that tries z129345, which
		/// in turn defers m29346 through label 0. The incoming frame is kept in temp so the promise
		/// receives it.
		/// </summary>
		public Flowable InterleaveOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame temp = cframe; Flowable et0 = null;
			et0 = MatchThirdKeywordAlt(exp, cframe, env, globals);
			
			GenericPromise LazyTemp = new GenericPromise(this, 1, new System.Object[]{exp, temp, env, globals});
			//Applying the interleaveFunction function
			return et0.interleave(LazyTemp);
		}
		
		public Flowable MatchSecondKeywordAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QuerySymbols.m29346))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(QuerySymbols.m29346))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFirstKeywordAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QuerySymbols.z129345))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(QuerySymbols.z129345))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchThirdKeywordAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QuerySymbols.m29344))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(QuerySymbols.m29344))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Re-entry point for the promises and internal functions built above. Labels 0 and 1
		/// expect state [expression, frame, environment, globals] and ignore arg. Labels 2 and 3
		/// expect state [expression, environment, globals] and take the frame from arg, the element
		/// being flatmapped. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					result = MatchSecondKeywordAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 1: 
					Flowable t0 = MatchFirstKeywordAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					GenericPromise LazyTemp0 = new GenericPromise(this, 0, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]});
					result = t0.interleave(LazyTemp0);
					break;
				
				case 2: 
					result = AddExpressionBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					result = ForwardSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			
			return result;
		}
	}
}
