/*
 * Pattern-matches an argument list and returns a result stream, with closureid choosing the rule
 * that runs. In apply, closure 3 binds a single expression as Exp and rewrites it according to its
 * head token. Closures 2, 1 and 0 bind the first argument as Var and require a second argument
 * headed by DoubleToken, FloatToken or LongToken with nothing after it, then run RunFirstPass,
 * RunSecondPass or RunThirdPass. Each pass sets TType from Var through a pair of ifmethod labels,
 * then tests TType's head against a fixed list of primitive type tokens and returns TRUE or FALSE.
 * Every matcher signals failure with KStream.theEmptyStream and success with a frame of bindings,
 * which the caller adjoins to the environment before it looks variables up.
 */
namespace Zenletia.JLCA.Evaluation
{
	using System;
	
	/// <summary>
	/// Subclass of ClosureAtom with one instance field, closureid, besides the env handed to the
	/// base constructor. apply, call and ifmethod all read that env. The matcher methods use only
	/// their parameters and return frames, so one instance can serve repeated apply calls. The one
	/// static write is the assignment to InternalFunction.addjoinresult in call.
	/// </summary>
	public class RuleClosure6:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary> Method to call when the function has been delayed
		/// </summary>
		/// <param name="label">The label of the delayed function call
		/// </param>
		/// <param name="env">The environment where the call is performed
		/// </param>
		/// <param name="globals">An Object with useful information
		/// </param>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null for any label other than the six handled below, so an unrecognised label
			// returns null rather than throwing.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The labels come in pairs, one pair per pass: 3127 and 3128 are passed by
			// RunFirstPass, 3125 and 3126 by RunSecondPass, and 3123 and 3124 by RunThirdPass. In
			// each pair the odd label stores FetchType applied to Var in TType and the even label
			// stores Var unchanged. Either way TType holds a value before the pass's select step
			// reads it.
			switch (label)
			{
				
				// First-pass odd label: builds a one-element argument list by crossing the Var
				// value with consFunc onto Compound.nil, applies the FetchType closure to that
				// list with a null expression argument, and stores the result in TType.
				case 3127: 
					result = env.setVariable(Symbols.TType, env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Var).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
					break;
				
				// First-pass even label: TType receives the Var value itself, with no FetchType
				// call.
				case 3128: 
					result = env.setVariable(Symbols.TType, env.lookupVariable(Symbols.Var));
					break;
				
				// Same body as 3127, but RunSecondPass is the one that passes this label.
				case 3125: 
					result = env.setVariable(Symbols.TType, env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Var).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
					break;
				
				// Second-pass even label, same body as 3128: copies Var into TType.
				case 3126: 
					result = env.setVariable(Symbols.TType, env.lookupVariable(Symbols.Var));
					break;
				
				// Third-pass odd label, same body as 3127 and 3125, passed by RunThirdPass.
				case 3123: 
					result = env.setVariable(Symbols.TType, env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Var).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
					break;
				
				// Third-pass even label: copies Var into TType, like 3124's siblings 3126 and
				// 3128.
				case 3124: 
					result = env.setVariable(Symbols.TType, env.lookupVariable(Symbols.Var));
					break;
				
			}
			// Returns whatever setVariable produced for the chosen label, or null when the label
			// did not match any case.
			return result;
		}
		
		/// <summary>
		/// Argument matcher for closure 3. It succeeds only when args has exactly one element and
		/// binds Exp to that element in a fresh frame. An empty list, or one with two or more
		/// elements, returns theEmptyStream. Example: args (x) gives a frame with Exp = x, while
		/// args (x y) fails because its cdr is not nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame.nil, so the returned frame holds only the Exp
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// The first test rejects an empty list before car is read. The second test rejects
				// any list with a second element.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, exp.car));
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point that apply uses for closure 3 after Exp has been bound in the adjoined
		/// environment. It passes straight through to EvaluateRuleBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateRuleBody(env, globals);
		}
		
		/// <summary>
		/// Rewrites the value of Exp according to its head token, trying forms in a fixed order:
		/// ParenthesisToken, CastToken, ArrayAccessToken, CallToken, NewToken, DotToken, then a
		/// catch-all. The first matcher that returns a frame wins, and its bindings are adjoined
		/// before any lookup. The five forms before DotToken apply ExtractRef to the bound EMarker,
		/// DotToken applies IdToken instead, and the catch-all returns Exp unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value of Exp's stream, and only that value is matched
			// against the forms below.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_encoupled = null;
			// Each matcher below receives this same empty frame and returns either a filled frame
			// or theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// Example: Exp = (ParenthesisToken a b) matches here, binding EMarker = a and
				// SSymbol to the segment (b). The result is ExtractRef applied to the list (a).
				if ((cframe_encoupled = MatchCompoundForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The adjoin has to come before the lookups on the next line, because EMarker
					// is bound only in the matched frame.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					// Crossing EMarker's value with consFunc onto nil gives the one-element
					// argument list for ExtractRef, and apply is called with a null expression
					// argument.
					return env.lookupVariable(Symbols.ExtractRef).apply(env.lookupVariable(Symbols.EMarker).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else if ((cframe_encoupled = MatchPairForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached for (CastToken T E), where MatchPairForm binds TSymbol = T and
					// EMarker = E. Only EMarker's value goes into the ExtractRef argument list.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return env.lookupVariable(Symbols.ExtractRef).apply(env.lookupVariable(Symbols.EMarker).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else if ((cframe_encoupled = MatchIndexedForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached for an ArrayAccessToken expression with at least one operand: the
					// first operand becomes EMarker and the rest become the SSymbol segment. The
					// result again depends only on EMarker.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return env.lookupVariable(Symbols.ExtractRef).apply(env.lookupVariable(Symbols.EMarker).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else if ((cframe_encoupled = MatchInnerForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached for a CallToken expression with at least one operand. The bindings
					// have the same shape as the ArrayAccessToken form: EMarker first, SSymbol for
					// the rest.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return env.lookupVariable(Symbols.ExtractRef).apply(env.lookupVariable(Symbols.EMarker).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else if ((cframe_encoupled = MatchPrefixForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached for a NewToken expression with at least one operand. The first
					// operand is EMarker and the rest are bound as Block rather than SSymbol.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return env.lookupVariable(Symbols.ExtractRef).apply(env.lookupVariable(Symbols.EMarker).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else if ((cframe_encoupled = MatchDirectForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The only form sent to IdToken rather than ExtractRef. It needs exactly two
					// operands after DotToken, the first accepted by the EnclosingInstanceSequence
					// type check, and it passes the second on as EMarker.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return env.lookupVariable(Symbols.IdToken).apply(env.lookupVariable(Symbols.EMarker).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else if ((cframe_encoupled = KeepFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// KeepFrame returns the frame it is given, here the empty PairFrame.nil, so an
					// Exp that no earlier form matched comes back unchanged. The FALSE branch
					// below is reached only if that frame compares equal to theEmptyStream.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return env.lookupVariable(Symbols.Exp);
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all matcher: accepts any expression and returns the given frame without adding
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches an expression that WfeHelper.wfeFunctorCheckExpression accepts for DotToken. A
		/// non-null result is cast to Compound, and its cdr (the elements after the head) goes to
		/// the body matcher. A null result means no match and returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checker's result, so the cast on the next line works on
			// that returned value and not on the raw input.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotToken)) != null)
			{
				return MatchDirectFormBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands. The first must pass AMHelper.isType for
		/// EnclosingInstanceSequence and is not bound; the second becomes EMarker. Example: (q e)
		/// with q of that type yields EMarker = e, while (e) or (q e f) fails on the length test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The type check runs before any binding, so a rejection returns theEmptyStream
				// with nothing added.
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.EnclosingInstanceSequence, exp.car, env, globals))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				exp = exp.cdr;
				// Having stepped past the checked first operand, exp.car is now the second
				// operand, the one bound as EMarker.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EMarker, exp.car));
				
				exp = exp.cdr;
				
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches an expression headed by NewToken and hands its operands to
		/// MatchPrefixSegmentBody. On no match it returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NewToken)) != null)
			{
				return MatchPrefixSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one operand. The first becomes EMarker and the rest, possibly none, go to
		/// BindPrefixSegment. An empty operand list returns theEmptyStream before anything is
		/// bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EMarker, exp.car));
				
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp has already moved past the first operand, so the segment covers only the
			// trailing operands. The same list is passed twice, as exp and as iseg.
			return BindPrefixSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Block to a SegmentAtom running from exp to Compound.nil, that is, every remaining
		/// operand. With nothing left the segment runs from nil to nil. This step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Block, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Matches an expression headed by CallToken. The operands are bound by MatchInnerFormBody,
		/// and any other head returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallToken)) != null)
			{
				return MatchInnerFormBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as MatchPrefixSegmentBody: the first operand becomes EMarker and the rest go
		/// to BindTailSegment. An empty operand list fails before any binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EMarker, exp.car));
				
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SSymbol to a SegmentAtom over the remaining operands up to Compound.nil, and
		/// always succeeds. Example: the operands (f x y) leave exp at (x y), so SSymbol spans x
		/// and y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Matches an expression headed by ArrayAccessToken and passes its operands to
		/// MatchIndexedFormBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIndexedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArrayAccessToken)) != null)
			{
				return MatchIndexedFormBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first operand is bound as EMarker and the rest go to BindOuterSegment. At least one
		/// operand is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIndexedFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EMarker, exp.car));
				
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindOuterSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SSymbol to the trailing operands as a SegmentAtom ending at Compound.nil. For a
		/// single-operand expression the segment is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOuterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Matches an expression headed by CastToken and passes its operands to MatchPairFormBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CastToken)) != null)
			{
				return MatchPairFormBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two operands: the first is bound as TSymbol and the second as EMarker, in
		/// that order. Any other count returns theEmptyStream with no bindings. Example: (T E)
		/// gives TSymbol = T and EMarker = E.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TSymbol, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EMarker, exp.car));
				
				exp = exp.cdr;
				
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches an expression headed by ParenthesisToken. It is the first form EvaluateRuleBody
		/// tries, so it takes priority over every other form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenthesisToken)) != null)
			{
				return MatchCompoundFormBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first operand is bound as EMarker and the rest go to BindLeadSegment. An empty
		/// operand list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EMarker, exp.car));
				
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindLeadSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SSymbol to a SegmentAtom over the remaining operands up to Compound.nil. It always
		/// returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Argument parser for closure 2. args must have exactly two elements. The first is bound
		/// as Var without any check; the second must be a bare DoubleToken expression, which
		/// MatchTrailer checks. Example: (v (DoubleToken)) succeeds with Var = v, while (v), (v
		/// (FloatToken)) or (v (DoubleToken) w) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFirstTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// An empty args list fails here before anything is bound.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Var, exp.car));
					exp = exp.cdr;
				}
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// What remains after the first element must hold exactly one element. That
				// element's car is the expression tested against DoubleToken.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return MatchTrailer(exp.car, cframe, env, globals);
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts the second argument only when its head is DoubleToken, then checks through
		/// MatchEmptyTail that no operands follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailer(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DoubleToken)) != null)
			{
				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns the frame unchanged when nothing follows the head token; a token with any
		/// operand fails. Each MatchEmptyTail variant below uses this same test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Pass run for closure 2, in a fixed order with each step forced by forceAllSolutions.
		/// First TType is defined as nil in this environment. Next, CollectFirstMatches is
		/// flatmapped through an ifinternalfunction carrying labels 3128 and 3127, the two ifmethod
		/// cases that write TType for this pass. Last, SelectFirstMatch reads TType, so it must
		/// come after that write.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstPass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.TType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// Labels are passed as even then odd, 3128 before 3127. RunSecondPass and RunThirdPass
			// use the same order with their own pairs.
			CollectFirstMatches(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3128, 3127, this, env, globals)).forceAllSolutions();
			return SelectFirstMatch(env, globals);
		}
		
		/// <summary>
		/// Tests TType's head against seven tokens in order: ByteToken, CharToken, ShortToken,
		/// IntegerToken, LongToken, FloatToken, DoubleToken. Each test needs the bare token with no
		/// operands. A hit returns TRUE and anything else returns FALSE. Example: TType =
		/// (DoubleToken) is TRUE here but FALSE in SelectSecondMatch and SelectThirdMatch, which
		/// stop at FloatToken and LongToken.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of TType is tested. RunFirstPass sets that value just before
			// calling this method.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.TType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_encoupled = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				if ((cframe_encoupled = MatchFirstOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// A matched option binds nothing, so the adjoined frame is empty and only the
					// TRUE result matters.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchSecondOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchThirdOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchFourthOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchFifthOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchSixthOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchSeventhOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = PassThroughSeventh(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// PassThroughSeventh accepts any expression, so a TType matching none of the
					// seven tokens returns FALSE here. The final else also returns FALSE, so the
					// result is the same either way.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for SelectFirstMatch: returns the given frame unchanged whatever the expression
		/// is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughSeventh(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Seventh and last token option of the first pass, DoubleToken. The same token is required
		/// for closure 2's second argument in MatchTrailer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DoubleToken)) != null)
			{
				return MatchEmptyTailSeven(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Fails when DoubleToken has any operand and otherwise returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Sixth option of the first pass, FloatToken. MatchSingleArgument requires the same token
		/// for closure 1's second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FloatToken)) != null)
			{
				return MatchEmptyTailSix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Fifth option of the first pass, LongToken. MatchOptionalTail requires the same token for
		/// closure 0's second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LongToken)) != null)
			{
				return MatchEmptyTailFive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Fourth option, IntegerToken, which all three select steps include.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerToken)) != null)
			{
				return MatchEmptyTailFour(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third option, ShortToken.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShortToken)) != null)
			{
				return MatchEmptyTailThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second option, CharToken.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CharToken)) != null)
			{
				return MatchEmptyTailTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First option tried, ByteToken. It leads the token order in all three select steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteToken)) != null)
			{
				return MatchEmptyTailOne(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a bare ByteToken and returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Looks up the current Var value and returns TRUE when AMHelper.isType accepts it as
		/// VjPrimitiveType, FALSE otherwise. RunFirstPass flatmaps this boolean through the
		/// ifinternalfunction that holds labels 3128 and 3127. Neither branch binds anything.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirstMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Var).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_encoupled = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// RejectFirstIfType returns theEmptyStream when the type check fails, and control
				// then moves to the fallback branch.
				if ((cframe_encoupled = RejectFirstIfType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = PassThroughFirst(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// PassThroughFirst returns its frame for any value, so a Var that fails the
					// type check returns FALSE here.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for CollectFirstMatches: returns the given frame for any expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame unchanged when AMHelper.isType accepts expr as VjPrimitiveType and
		/// theEmptyStream when it does not. Nothing is bound either way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectFirstIfType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VjPrimitiveType, expr, env, globals))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// Argument parser for closure 1. It needs exactly two elements: Var is bound to the first,
		/// and the second must be a bare FloatToken expression. Example: (v (FloatToken)) succeeds,
		/// while (v (DoubleToken)) or (v) returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// Var is bound before the second element is checked. On failure the whole
					// frame is dropped, because theEmptyStream is returned instead.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Var, exp.car));
					exp = exp.cdr;
				}
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// Exactly one element must remain after Var, and it is tested through
				// MatchSingleArgument.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return MatchSingleArgument(exp.car, cframe, env, globals);
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts closure 1's second argument only when its head is FloatToken and, through
		/// MatchEmptyTailEight, it has no operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FloatToken)) != null)
			{
				return MatchEmptyTailEight(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns the frame when FloatToken stands alone, and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailEight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Pass run for closure 1, with the same three ordered steps as RunFirstPass. TType is
		/// reset to nil, CollectSecondMatches is flatmapped with ifmethod labels 3126 and 3125 so
		/// that TType is written, and then SelectSecondMatch reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondPass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.TType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			CollectSecondMatches(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3126, 3125, this, env, globals)).forceAllSolutions();
			return SelectSecondMatch(env, globals);
		}
		
		/// <summary>
		/// Same scheme as SelectFirstMatch with one token fewer: ByteToken, CharToken, ShortToken,
		/// IntegerToken, LongToken and FloatToken give TRUE, and a TType headed by DoubleToken
		/// falls through to FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectSecondMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads the TType that RunSecondPass set through label 3125 or 3126.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.TType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_encoupled = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				if ((cframe_encoupled = MatchSecondFirstOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchSecondSecondOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchSecondThirdOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchSecondFourthOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchSecondFifthOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchSecondSixthOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = PassThroughSecond(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// PassThroughSecond accepts any expression, so an unmatched TType returns
					// FALSE here, the same as the final else.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for SelectSecondMatch: returns the given frame for any expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Last option of the second pass, FloatToken. Because no DoubleToken option follows, this
		/// pass accepts fewer tokens than the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSixthOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FloatToken)) != null)
			{
				return MatchEmptyTailFourteen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailFourteen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// LongToken option of the second pass. The same token is the last one SelectThirdMatch
		/// accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFifthOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LongToken)) != null)
			{
				return MatchEmptyTailThirteen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailThirteen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IntegerToken option of the second pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFourthOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerToken)) != null)
			{
				return MatchEmptyTailTwelve(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailTwelve(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ShortToken option of the second pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondThirdOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShortToken)) != null)
			{
				return MatchEmptyTailEleven(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailEleven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// CharToken option of the second pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSecondOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CharToken)) != null)
			{
				return MatchEmptyTailTen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailTen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ByteToken, the first option tried in the second pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFirstOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteToken)) != null)
			{
				return MatchEmptyTailNine(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailNine(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same test as CollectFirstMatches on the current Var value: TRUE when it is of type
		/// VjPrimitiveType, FALSE otherwise. RunSecondPass feeds the result to its own label pair,
		/// 3126 and 3125.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSecondMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Var).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_encoupled = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				if ((cframe_encoupled = RejectSecondIfType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = PassThroughSecondOnly(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached when the type check fails, because PassThroughSecondOnly accepts
					// anything.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for CollectSecondMatches: returns the given frame whatever the expression is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughSecondOnly(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with the given frame only when expr is of type VjPrimitiveType and returns
		/// theEmptyStream otherwise. The body is the same as RejectFirstIfType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectSecondIfType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VjPrimitiveType, expr, env, globals))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// Argument parser for closure 0, with the same two-element layout as the other parsers.
		/// The first element becomes Var, and the second must be a bare LongToken expression.
		/// Example: (v (LongToken)) binds Var = v, and (v (LongToken) w) fails because a third
		/// element is present.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Var, exp.car));
					exp = exp.cdr;
				}
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// After Var is bound, exactly one element may remain. It goes to
				// MatchOptionalTail.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return MatchOptionalTail(exp.car, cframe, env, globals);
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts closure 0's second argument only when its head is LongToken with no operands,
		/// the check being done in MatchEmptyTailFifteen.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LongToken)) != null)
			{
				return MatchEmptyTailFifteen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns the frame for a bare LongToken and theEmptyStream if any operand follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailFifteen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Pass run for closure 0, with the same ordered steps as the other passes. TType is reset
		/// to nil, CollectThirdMatches is flatmapped with ifmethod labels 3124 and 3123, and then
		/// SelectThirdMatch reads the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdPass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.TType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			CollectThirdMatches(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3124, 3123, this, env, globals)).forceAllSolutions();
			return SelectThirdMatch(env, globals);
		}
		
		/// <summary>
		/// The narrowest of the three select steps: only ByteToken, CharToken, ShortToken,
		/// IntegerToken and LongToken give TRUE. A TType headed by FloatToken or DoubleToken
		/// returns FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectThirdMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.TType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_encoupled = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// Options are tried in order and the first bare-token match returns TRUE. Each
				// option binds nothing.
				if ((cframe_encoupled = MatchThirdFirstOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchThirdSecondOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchThirdThirdOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchThirdFourthOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = MatchThirdFifthOption(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = PassThroughThird(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// PassThroughThird accepts anything, so every TType outside the five tokens
					// ends here with FALSE.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for SelectThirdMatch: returns the given frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Last option of the third pass, LongToken. No FloatToken or DoubleToken option follows
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFifthOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LongToken)) != null)
			{
				return MatchEmptyTailTwenty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailTwenty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IntegerToken option of the third pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFourthOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerToken)) != null)
			{
				return MatchEmptyTailNineteen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailNineteen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ShortToken option of the third pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdThirdOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShortToken)) != null)
			{
				return MatchEmptyTailEighteen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailEighteen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// CharToken option of the third pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSecondOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CharToken)) != null)
			{
				return MatchEmptyTailSeventeen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailSeventeen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ByteToken, the first option of the third pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFirstOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteToken)) != null)
			{
				return MatchEmptyTailSixteen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTailSixteen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The third pass's copy of the Var type test. It returns TRUE when Var's first value is of
		/// type VjPrimitiveType and FALSE otherwise, and RunThirdPass feeds the result to labels
		/// 3124 and 3123.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectThirdMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Var).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_encoupled = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				if ((cframe_encoupled = RejectThirdIfType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else if ((cframe_encoupled = PassThroughFourth(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached whenever RejectThirdIfType fails, because PassThroughFourth accepts
					// any expression.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_encoupled.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for CollectThirdMatches: returns the given frame for any expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame only when expr is of type VjPrimitiveType and theEmptyStream
		/// otherwise. The body is the same as RejectFirstIfType and RejectSecondIfType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectThirdIfType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VjPrimitiveType, expr, env, globals))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// Deferred entry for the passes. apply gives GenericInternalFunction the labels 2, 1 and
		/// 0, and these are the cases here that run RunFirstPass, RunSecondPass and RunThirdPass.
		/// Each case adjoins the head of arg, the frame produced by the argument parser, to this
		/// closure's env before the pass runs. Any other label returns null.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				case 0: 
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before use. That field is shared by every
					// user of InternalFunction and is overwritten on each call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// state[0] must hold the Globals instance. apply builds state as a one-element
					// array containing globals.
					result = RunThirdPass(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 1: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// Label 1 matches apply's case 1, so the frame here comes from
					// ParseSingleArgument.
					result = RunSecondPass(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// Label 2 matches apply's case 2, so the frame here comes from
					// ParseFirstTwoArguments.
					result = RunFirstPass(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Chooses which rule apply runs. Only 0, 1, 2 and 3 have cases there.
		/// </summary>
		private int closureid = 0;
		
		/// <summary> Constructor that allows the definition of an environment</summary>
		public RuleClosure6(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			// cid selects the rule: 3 for Exp rewriting, and 2, 1 and 0 for the first, second and
			// third passes. The env given to base is the environment that apply and call later
			// adjoin frames onto.
			closureid = cid;
		}
		
		/// <summary> Main method for rule execution as a closure<br>
		/// Provides the arguments for pattern matching</summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// result stays null unless a case sets it. For a closureid outside 0 to 3, exprstream
			// also stays null, so the failure handling at the end is skipped and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exprstream = null;
			// Each case runs its own argument parser on args. On success the resulting frame is
			// adjoined to env and the rule runs. It runs at once unless exp is
			// Symbols.CallXOperator, in which case it is deferred by flatmapping exprstream
			// through a GenericInternalFunction whose label equals the case in call that runs the
			// same pass.
			switch (closureid)
			{
				
				// Unlike cases 2 to 0, this case never checks for CallXOperator and always
				// evaluates directly.
				case 3: 
					// Example: args (e) binds Exp = e, and EvaluateRule rewrites e according to
					// its head token. With args () or (e f), exprstream is theEmptyStream and the
					// failure handling applies.
					exprstream = MatchSingleBinding(args, env, globals);
					if (exprstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = EvaluateRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exprstream.getHead()), globals);
					break;
				
				case 2: 
					// Example: args (v (DoubleToken)) binds Var = v. Without CallXOperator,
					// RunFirstPass runs at once and returns TRUE or FALSE from SelectFirstMatch.
					exprstream = ParseFirstTwoArguments(args, env, globals);
					if (exprstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.CallXOperator)
							result = RunFirstPass(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exprstream.getHead()), globals);
						else
							result = exprstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[]{globals}));
					break;
				
				case 1: 
					// Example: args (v (FloatToken)) binds Var = v, and the second pass then
					// accepts type tokens only up to FloatToken.
					exprstream = ParseSingleArgument(args, env, globals);
					if (exprstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.CallXOperator)
							result = RunSecondPass(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exprstream.getHead()), globals);
						else
							result = exprstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[]{globals}));
					break;
				
				case 0: 
					// Example: args (v (LongToken)) binds Var = v, and the third pass accepts type
					// tokens only up to LongToken.
					exprstream = ParseOneArgument(args, env, globals);
					if (exprstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.CallXOperator)
							result = RunThirdPass(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exprstream.getHead()), globals);
						else
							result = exprstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{globals}));
					break;
				
			}
			// Handles a failed argument match. With CallXOperator the failure becomes an empty
			// stream, and a SymbolAtom expression is returned unchanged. Any other expression
			// raises UnknownErrorException with exp's text, or with "Out of the language" when exp
			// is null.
			if (exprstream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == Symbols.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			// On a successful match this is the pass result, the rewritten Exp, or the deferred
			// stream from flatmap.
			return result;
		}
	}
}
