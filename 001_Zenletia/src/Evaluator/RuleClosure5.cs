/*
 * Implements four rewrite rules in one closure, chosen by the id passed at construction. Each rule
 * pattern-matches the argument list into a frame of bindings, then builds a new expression in an
 * environment extended with that frame. Matching runs as chains of methods that each check one
 * argument and hand the rest on through flatmap. Each continuation is a numeric label plus a saved
 * state array, which call() turns back into a method call. A match method returns the frame on
 * success and KStream.theEmptyStream on no match, so several candidate frames can flow through one
 * chain; apply() uses only the first unless the caller passes SymbolCatalog.CallXOperator.
 */
namespace Zenletia.Evaluator
{
	using VisualBasicAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.VisualBasicAtoms;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// ClosureAtom whose behaviour depends only on closureid. The environment is handed to the base
	/// constructor; globals is not stored here, since apply and call receive it on each call.
	/// </summary>
	public class RuleClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects which rule apply runs: 0, 1, 2 or 3.
		/// </summary>
		private int closureid = 0;
		
		public RuleClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{ closureid = cid; }
		
		/// <summary>
		/// Matches args into a stream of frames, then builds the rewritten expression. exp is the
		/// expression the caller is working on. Its value decides both how many frames are used and
		/// what happens when nothing matches.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res = null;
			Flowable evargs = null;
			// Each case pairs a matcher with a builder. The label given to GenericInternalFunction
			// is the call() case that runs the same builder per frame: id 3 uses label 16, id 2
			// label 6, id 1 label 3, and id 0 label 0.
			switch(closureid)
			{
				
				// Rule 3 takes exactly three arguments: a bare form headed by one of six type
				// symbols, a bare IntegerOperator form, and a MinusOperator form with one operand
				// that IsInteger does not answer FALSE for. The result is that third argument
				// unchanged, so (SbyteType) (IntegerOperator) (MinusOperator n) yields
				// (MinusOperator n).
				case 3:
					
					// Without CallXOperator only evargs.getHead() is used, so any later matching
					// frames are dropped. With it, flatmap runs label 16 on every frame and merges
					// the results.
					evargs = EvaluateSequence(args, env, globals);
					
					if (evargs != KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							res = LookupValue(env.adjoin((Frame) evargs.getHead()), globals);
						else
							res = evargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {globals}));
					break;
				
			
				// Rule 2 takes exactly three arguments: a bare IntegerOperator form, an IdOperator
				// form whose single operand is equalp to VisualBasicAtoms.IntPtrTypeName, and any
				// third expression, which is bound as Expression. The result applies ToInt32Method
				// to that expression with an empty parameter list.
				case 2:
					
					evargs = EvaluateArgs(args, env, globals);
					
					if (evargs != KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							res = BuildCombinedResult(env.adjoin((Frame) evargs.getHead()), globals);
						else
							res = evargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {globals}));
					break;
				
			
				// Rule 1 takes the same first two argument shapes as rule 2 in the opposite order,
				// the IdOperator form first and the IntegerOperator form second. It wraps the
				// third argument as NewOperator(CallOperator(IdOperator(IntPtrTypeName),
				// ParamOperator(Expression))).
				case 1:
					
					evargs = EvaluateSeries(args, env, globals);
					
					if (evargs != KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							res = BuildJoinedResult(env.adjoin((Frame) evargs.getHead()), globals);
						else
							res = evargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
					break;
				
			
				// Rule 0 takes exactly three arguments. The first two are bound as TargetType and
				// SourceType with no shape check, and the third must be a TypeValueOperator form.
				// Its operands are rebuilt into a fresh TypeValueOperator call, so (A B
				// (TypeValueOperator x y)) yields TypeValueOperator applied to x and y.
				case 0:
					
					evargs = BindTwoAndRest(args, env, globals);
					
					if (evargs != KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							res = BuildSegmentResult(env.adjoin((Frame) evargs.getHead()), globals);
						else
							res = evargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals}));
					break;
				
			}
			// An empty stream here means the arguments did not fit the rule; an empty argument
			// list also lands here, because every entry matcher returns theEmptyStream for nil.
			// Under CallXOperator this just means no results. A symbol is returned as itself, and
			// anything else throws, with "Out of the language" as the message only when exp is
			// null.
			if (evargs == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					res = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null? "Out of the language" : exp.ToString());
			
			// Null comes back only when closureid is outside 0–3. In that case evargs stays null,
			// so neither the switch nor the fallback sets res.
			return res;
			
		}
		
		/// <summary>
		/// Continuation dispatcher; its labels match those given to the GenericInternalFunction and
		/// GenericPromise objects built in this class. Labels 1, 2, 4, 5, 13, 14 and 15 take arg as
		/// the frame from the previous match step. Labels 7 to 11 read all four inputs from state,
		/// and 0, 3, 6 and 16 take the frame from arg.getHead().
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch(label)
			{
				
				// Rebuild step for rule 0 under CallXOperator: extends the closure's environment
				// with one frame and builds the TypeValueOperator result.
				case 0:
					
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, which the other rebuild labels also write.
					// It is therefore read on the very next statement, before any other rebuild
					// can replace it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					res = BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				
			
				// Last step of rule 1: what remains after the IdOperator and IntegerOperator forms
				// must be exactly one expression, which is bound as Expression.
				case 1:
					
					res = BindSingleSeries(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				
			
				// Second step of rule 1: matches the next argument against a bare IntegerOperator
				// form and continues at label 1.
				case 2:
					
					res = EvaluateRestSeries(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				
			
				// Rebuild step for rule 1 under CallXOperator, producing the NewOperator form from
				// one frame.
				case 3:
					
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					res = BuildJoinedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				
			
				// Last step of rule 2: binds the single remaining argument as Expression.
				case 4:
					
					res = BindSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				
			
				// Second step of rule 2: checks for the IdOperator IntPtrTypeName form and
				// continues at label 4.
				case 5:
					
					res = EvaluateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				
			
				// Rebuild step for rule 2 under CallXOperator, producing the ToInt32Method call
				// from one frame.
				case 6:
					
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					res = BuildCombinedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				
			
				// Last of the six alternatives for the first argument of rule 3: a bare DoubleType
				// form, with nothing chained after it.
				case 7:
					
					res = MatchNested(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
					break;
				
			
				// Tries a bare FloatType form and interleaves it with the DoubleType alternative
				// at label 7, passing the same four state values along. Labels 11 down to 7 form a
				// single chain, each adding the next type symbol.
				case 8:
					
					res = MatchGroup(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new GenericPromise(this, 7, new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				
			
				// Tries a bare LongType form, then the remaining alternatives from label 8.
				case 9:
					
					res = MatchRepeat(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new GenericPromise(this, 8, new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				
			
				// Tries a bare IntegerOperator form through MatchBody, then the remaining
				// alternatives from label 9.
				case 10:
					
					res = MatchChoice(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new GenericPromise(this, 9, new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				
			
				// Tries a bare ShortType form, then the rest from label 10. InterleaveMatch has
				// already put SbyteType ahead of this label.
				case 11:
					
					res = MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new GenericPromise(this, 10, new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				
			
				// Filter used by ApplyMatchResult when IsInteger yields several values. Each value
				// other than Globals.FALSE passes the saved frame in state[0] through once, and
				// FALSE yields nothing. Two non-FALSE values therefore produce the same frame
				// twice.
				case 12:
					
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
			
				// Rule 3, third argument: once its MinusOperator form has matched, binds the whole
				// form as Expression, not just its operand.
				case 13:
					
					res = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				
			
				// Rule 3 after the second argument: requires exactly one argument to remain and
				// matches it as the MinusOperator form.
				case 14:
					
					res = MatchSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				
			
				// Rule 3 after the first argument: matches the second against a bare
				// IntegerOperator form, then continues at label 14.
				case 15:
					
					res = MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				
			
				
				// Rebuild step for rule 3 under CallXOperator: the result is the value of
				// Expression in the extended environment.
				case 16:
					
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					res = LookupValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
			}
			return res;
		}
		
		/// <summary>
		/// Entry matcher for rule 3. The first argument is tried against all six type forms,
		/// starting from an empty PairFrame. Each surviving frame goes on to MatchSequence with the
		/// rest of the list through label 15.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
				return this.InterleaveMatch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the second argument of rule 3 as a bare IntegerOperator form through
		/// MatchPrefixed. Each resulting frame goes to MatchSingle with the remainder through label
		/// 14; a missing second argument gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil)
				return this.MatchPrefixed(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the list to hold exactly one item; none, or two or more, give theEmptyStream.
		/// This enforces the three-argument length of rule 3.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchExpression(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the MinusOperator match on exp, and for each resulting frame binds the original exp
		/// through label 13. MatchFunctor's reassignment changes only its own parameter, so the
		/// whole form is what gets bound here.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Flowable matchresult = null;
			matchresult = this.MatchFunctor(exp, cframe, env, globals);
			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {exp, env, globals}));
		}
		
		/// <summary>
		/// addBinding yields the frame carrying the new binding, and that frame is returned as the
		/// successful match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp));
			return cframe;
		}
		
		/// <summary>
		/// A null from wfeFunctorCheckExpression for MinusOperator means no match. Otherwise the
		/// returned value is cast to Compound and its cdr, the operand list, goes to MatchUnary.
		/// Every Match method below that names a symbol uses this same check-then-cdr pattern.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusOperator)) != null)
				return this.MatchUnary(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one operand, binds it as Exp, and lets ApplyMatchResult test the new
		/// frame. (MinusOperator) and (MinusOperator a b) give theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnary(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.ApplyMatchResult(this.BindFirstArgument(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Keeps the frame only if IsInteger, run on Exp in an environment extended with that
		/// frame, does not answer FALSE. An empty answer rejects the frame, a single answer is
		/// compared directly, and several answers are filtered one by one at label 12.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			
			
			Flowable res = null;
			
			res = this.BuildMatchResult(env.adjoin((Frame) matchresult), globals);
			// For a singleton stream the stream itself is compared with Globals.FALSE. A single
			// FALSE rejects the frame, and any other single answer returns the frame unchanged.
			if (res == KStream.theEmptyStream)
				res = KStream.theEmptyStream;
			else if (res.isSingletonStream())
				if (res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					res = matchresult;
				else
					res = KStream.theEmptyStream;
			else
				res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {matchresult}));
			return res;
			
		}
		
		/// <summary>
		/// Looks up the IsInteger operator in env and applies it to a one-element list. The list is
		/// made by crossing Exp's value with consFunc onto nil, so with Exp bound to 5 the call
		/// receives (5).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.IsInteger).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Exp)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds the operand as Exp on top of the incoming frame and returns the new frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, exp));
			return cframe;
		}
		
		/// <summary>
		/// Second-argument check of rule 3: the expression must be headed by IntegerOperator, and
		/// MatchEnd then requires its argument list to be empty.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerOperator)) != null)
				return this.MatchEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the frame through only when nothing follows the functor, so (IntegerOperator)
		/// matches and (IntegerOperator x) does not. MatchListEnd, MatchCallEnd, MatchQuoteEnd,
		/// MatchBodyEnd, MatchLambdaEnd, MatchDefineEnd, MatchArgumentEnd and MatchSeriesEnd follow
		/// the same rule.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries the six bare type forms for one expression. MatchDefine's SbyteType result comes
		/// first, interleaved with a GenericPromise at label 11 that carries on through ShortType,
		/// IntegerOperator, LongType, FloatType and DoubleType. Every alternative starts from the
		/// same incoming frame, saved as cframe2.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame cframe2 = cframe;
			Flowable matchresult = null;
			matchresult = this.MatchDefine(exp, cframe, env, globals);
			return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] {exp, cframe2, env, globals}));
		}
		
		/// <summary>
		/// Link in the alternative chain; the DoubleType check itself is in MatchHead.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.MatchHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Link for the FloatType alternative; the check is in MatchCall.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.MatchCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Link for the LongType alternative; the check is in MatchQuote.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.MatchQuote(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Link for the IntegerOperator alternative; the check is in MatchBody.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.MatchBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Link for the ShortType alternative; the check is in MatchLambda.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.MatchLambda(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// DoubleType check; MatchListEnd then accepts only an empty argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleType)) != null)
				return this.MatchListEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// FloatType check; MatchCallEnd then accepts only an empty argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FloatType)) != null)
				return this.MatchCallEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// LongType check; MatchQuoteEnd then accepts only an empty argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuote(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LongType)) != null)
				return this.MatchQuoteEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuoteEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IntegerOperator check as one of the six alternatives; MatchBodyEnd then accepts only an
		/// empty argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerOperator)) != null)
				return this.MatchBodyEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ShortType check; MatchLambdaEnd then accepts only an empty argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambda(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ShortType)) != null)
				return this.MatchLambdaEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// SbyteType check, the first alternative InterleaveMatch tries; MatchDefineEnd then
		/// accepts only an empty argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SbyteType)) != null)
				return this.MatchDefineEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result builder of rule 3: the value bound to Expression, which BindExpression set to the
		/// whole third argument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.Expression);
		}
		
		/// <summary>
		/// Entry matcher for rule 2. The first argument must be a bare IntegerOperator form,
		/// matched from an empty PairFrame, and each frame goes on to EvaluateRest with the rest of
		/// the list through label 5.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
				return this.MatchArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the second argument of rule 2 against the IdOperator IntPtrTypeName form and
		/// passes the remainder to BindSingle through label 4. A list with fewer than two arguments
		/// gives theEmptyStream here.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil)
				return this.MatchLiteral(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same length rule as MatchSingle: exactly one item must remain, and it is bound as
		/// Expression. (a b) or an empty list give theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an IdOperator form; the operand check is in MatchLiteralEnd.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null)
				return this.MatchLiteralEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The form needs exactly one operand, and it must be equalp to
		/// VisualBasicAtoms.IntPtrTypeName. (IdOperator), (IdOperator a b) and any other single
		/// operand give theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicAtoms.IntPtrTypeName))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Bare IntegerOperator check for the first argument of rule 2; MatchArgumentEnd then
		/// demands an empty argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerOperator)) != null)
				return this.MatchArgumentEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result of rule 2, built inside out. DotOperator is applied to (Expression,
		/// ToInt32Method) and ParamOperator to an empty list. CallOperator is then applied to the
		/// two-element list of those results, and each cross with consFunc adds one element to the
		/// list being built.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCombinedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.CallOperator).apply(env.lookupVariable(SymbolCatalog.DotOperator).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Expression)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VisualBasicAtoms.ToInt32Method).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ParamOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry matcher for rule 1. The first argument must be the IdOperator IntPtrTypeName form,
		/// checked from an empty PairFrame, with the rest going to EvaluateRestSeries through label
		/// 2.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeries(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
				return this.MatchSeriesItem(exp.car, cframe2, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The second argument of rule 1 must be a bare IntegerOperator form; each frame goes on to
		/// BindSingleSeries through label 1.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestSeries(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil)
				return this.MatchSeries(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 1's version of BindSingle: exactly one item must remain, and it is bound as
		/// Expression.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSeries(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Bare IntegerOperator check for the second argument of rule 1.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeries(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerOperator)) != null)
				return this.MatchSeriesEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only when the IntegerOperator form has no operands.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeriesEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an IdOperator form as rule 1's first argument; the operand check follows in
		/// MatchSeriesItemEnd.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeriesItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null)
				return this.MatchSeriesItemEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same check as MatchLiteralEnd: exactly one operand, equalp to
		/// VisualBasicAtoms.IntPtrTypeName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeriesItemEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicAtoms.IntPtrTypeName))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result of rule 1, built inside out. IdOperator is applied to (IntPtrTypeName) and
		/// ParamOperator to (Expression). CallOperator is applied to those two results, and
		/// NewOperator to the one-element list holding that call.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.NewOperator).apply(env.lookupVariable(SymbolCatalog.CallOperator).apply(env.lookupVariable(SymbolCatalog.IdOperator).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VisualBasicAtoms.IntPtrTypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ParamOperator).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Expression)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Entry matcher for rule 0, binding by position: the first argument as TargetType, the
		/// second as SourceType, and the third passed to MatchLast. Each early return covers a list
		/// that runs out, and a fourth argument fails the final check. Frames grow from
		/// PairFrame.nil by addBinding alone, so at most one frame results.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TargetType, exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SourceType, exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchLast(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The third argument must be headed by TypeValueOperator. Its argument list, of any length
		/// including zero, is captured next.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLast(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeValueOperator)) != null)
				return this.MatchLastEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the argument list as both exp and iseg; BindSegment builds the segment from exp.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom running over the whole argument list up to Compound.nil, so
		/// all operands are held as one value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Result of rule 0: Rest is joined onto nil with appendFunc rather than consFunc, so its
		/// items become TypeValueOperator's argument list instead of a single nested argument. With
		/// Rest covering x and y, the call receives (x y), not ((x y)).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.TypeValueOperator).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Rest)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
	}
}
