/*
 * Implements four rewrite closures over s-expression arguments, chosen by the closure id passed to
 * the constructor. Each closure matches its argument list against a fixed pattern, collecting
 * bindings in a frame, then evaluates a body in the closure's environment adjoined with that
 * frame. Matching is a chain of small methods: a functor check accepts one form, a Conjoin method
 * matches the head of an argument list and flatmaps the rest through call with a numeric label,
 * and Bind methods add a binding and return the frame addBinding gives back. Guard steps evaluate
 * a predicate against the partial frame and keep the frame only for answers other than
 * Globals.FALSE. Any failure yields KStream.theEmptyStream, which apply turns into an empty
 * stream, the symbol itself, or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	/// <summary>
	/// Behaviour is fixed by closureid. apply picks one matcher and one body, and call is the
	/// single continuation entry that every flatmap step re-enters with a label, so a label number
	/// and the state array its caller builds must stay in step.
	/// </summary>
	public class JoinStream
		: ClosureAtom
	{
		/// <summary>
		/// Matcher for closure 3, for args of the shape (CharType form with no arguments, source,
		/// CharOctOperator form with any arguments). The head is checked here against an empty
		/// frame, and each frame that match yields continues at label 25 (BindQueryTail) with the
		/// remaining args.
		/// </summary>
		public Flowable ConjoinGoals(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame; later steps see bindings only through the
			// frames that earlier steps return.
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				// A head that fails the CharType check gives the empty stream, and flatmapping
				// that stream produces no frames.
				Flowable nextStep = MatchHeadPattern(
					exp.car, cframe, env, globals);
				// The state array holds the remaining args, env and globals in the order call
				// unpacks them as state[0], state[1] and state[2].
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 25, new object[] { exp.cdr, env, 
						globals }));
			}
			// An empty argument list cannot match; apply then falls back to its no-match handling.
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Handles the second and third arguments of closure 3. It binds SourceType to the next arg
		/// and then requires exactly one more. For example, tail (s (CharOctOperator a b)) binds
		/// SourceType to s and passes the last form on, while a tail of (s) or (s x y) yields the
		/// empty stream.
		/// </summary>
		public Flowable BindQueryTail(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The reassigned frame is the only route by which this binding reaches the later
				// steps.
				cframe = cframe.addBinding(
					new Binding(SymbolCatalog.SourceType, 
						exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// exp.cdr == nil makes the CharOctOperator form the last argument, so a fourth
			// argument fails the match.
			if (exp != Compound.nil && 
				exp.cdr == Compound.nil)
			{
				return MatchQueryPattern(
					exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a form that passes the functor check for CharOctOperator and hands on its
		/// argument list (the cdr after the functor). Any other form is no match.
		/// </summary>
		public Flowable MatchQueryPattern(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			// The check's result replaces exp and is then cast to Compound, so the cast runs only
			// on a non-null result.
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CharOctOperator)) != null)
			{
				return MatchSegmentTail(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts any argument list, nil included; the whole list is captured as one segment.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, 
				globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom that wraps the argument list, so QueryCompoundFrames can
		/// splice it back. This step never fails, so a CharOctOperator form with no arguments still
		/// matches.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, 
			Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
				new Binding(SymbolCatalog.Rest, 
					new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The first argument of closure 3 must pass the CharType functor check and must carry no
		/// arguments of its own.
		/// </summary>
		public Flowable MatchHeadPattern(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp,
					SymbolCatalog.CharType)) != null)
			{
				return MatchEmptyTail(((Compound) exp).cdr, 
					cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only on nil and returns the frame unchanged, so a CharType form that has
		/// arguments fails.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 3, run in env adjoined with a match frame. It applies CastOperator to a
		/// two-element list: the result of calling CharType with no arguments, and ParenOperator
		/// applied to a one-element list holding CharOctOperator applied to Rest. Rest is joined
		/// with appendFunc rather than consFunc, so the captured segment supplies the argument
		/// list. The nested cross calls build each nil-terminated argument list.
		/// </summary>
		public Flowable QueryCompoundFrames(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CastOperator).apply(
				env.lookupVariable(SymbolCatalog.CharType).apply(
					Compound.nil, null, globals
				).cross(Compound.consFunc, 
					env.lookupVariable(SymbolCatalog.ParenOperator).apply(
						env.lookupVariable(SymbolCatalog.CharOctOperator).apply(
							env.lookupVariable(SymbolCatalog.Rest).cross(
								Compound.appendFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							Compound.nil
						), null, globals
					).cross(Compound.consFunc, 
						Compound.nil
					)
				), null, globals
			);
		}
		
		/// <summary>
		/// Matcher for closure 2. It uses the same head check as closure 3 (CharType with no
		/// arguments) through MatchPatternHead, but the rest continues at label 23 into
		/// BindPatternGoals, which adds an IsNumber guard on the last argument.
		/// </summary>
		public Flowable ConjoinHeadGoals(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchPatternHead(exp.car, cframe, env, 
					globals);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 23, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds SourceType to the second arg and Expression to the third, requiring exactly three
		/// args in total. The candidate frame is then passed through FilterMatchResults before it
		/// can reach the body.
		/// </summary>
		public Flowable BindPatternGoals(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(
					new Binding(SymbolCatalog.SourceType, 
						exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && 
				exp.cdr == Compound.nil)
			{
				return FilterMatchResults(BindPatternValue(exp.car, 
					cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A guard step; four other Filter methods have the same shape. It evaluates a predicate in
		/// env adjoined with the candidate frame and maps each answer back to that frame. An empty
		/// answer stream drops the frame, a singleton keeps it unless it is Globals.FALSE, and a
		/// longer stream is flatmapped through label 22, which yields the frame once for each
		/// element other than FALSE.
		/// </summary>
		public Flowable FilterMatchResults(Flowable matchresult, 
			Environment env, Globals globals)
		{
			// An empty match has no frame to adjoin, so it is rejected before the cast to Frame.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable tmp = null;
				// The predicate reads Expression, which BindPatternValue has just bound, so the
				// match must be adjoined before the lookup runs.
				tmp = LookupSatisfiedFrames(
					env.adjoin(
						(Frame) matchresult
					), globals
				);
				if (tmp == KStream.theEmptyStream)
				{
					tmp = KStream.theEmptyStream;
				}
				else if (tmp.isSingletonStream())
				{
					// The singleton stream itself is compared by reference with Globals.FALSE;
					// only that object rejects the frame.
					if (tmp != Globals.FALSE)
					{
						tmp = matchresult;
					}
					else
					{
						tmp = KStream.theEmptyStream;
					}
				}
				else
				{
					// The candidate frame rides in state[0] so each answer can be turned back into
					// it.
					tmp = tmp.flatmap(
						new GenericInternalFunction(
							this, 22, 
							new object[] { matchresult }
						)
					);
				}
				return tmp;
			}
		}

		/// <summary>
		/// Predicate for closure 2: applies IsNumber to the one-element list holding the value
		/// bound to Expression.
		/// </summary>
		public Flowable LookupSatisfiedFrames(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, 
					Compound.nil),
				null, globals
			);
		}

		/// <summary>
		/// Always succeeds. It records the third argument as Expression for both the guard and the
		/// body.
		/// </summary>
		public Flowable BindPatternValue(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp));
			return cframe;
		}

		/// <summary>
		/// First argument of closure 2: the CharType functor with an empty argument list, checked
		/// by MatchEmptyRemainder.
		/// </summary>
		public Flowable MatchPatternHead(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CharType)) != null)
			{
				return MatchEmptyRemainder(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame only for nil; a CharType form with arguments gives the empty stream.
		/// </summary>
		public Flowable MatchEmptyRemainder(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 2: applies CastOperator to the list (result of CharType with no
		/// arguments, ParenOperator applied to the Expression value). The matched expression is
		/// thus wrapped by ParenOperator and paired with a fresh CharType result.
		/// </summary>
		public Flowable QueryNegatedFrames(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.CharType).apply(Compound.nil, null, globals
				).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParenOperator).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc,
						Compound.nil
					),
					null, globals
				).cross(Compound.consFunc,
					Compound.nil
				)
			),
			null, globals
			);
		}

		/// <summary>
		/// Matcher for closure 1, for args (ArrayOperator(ByteType(), d),
		/// ArrayOperator(SbyteType(), d), e). The first form binds Dimensions to d, label 20 checks
		/// the second form against that same d, and label 19 binds Expression to e, which must be
		/// the last arg.
		/// </summary>
		public Flowable ConjoinSecondGoals(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchRuleHead(exp.car, cframe, env, globals);
				return nextStep.flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for the second arg of closure 1. It receives the frame that already holds
		/// Dimensions and passes the args after it to label 19.
		/// </summary>
		public Flowable ConjoinThirdGoals(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchAssertHead(exp.car, cframe, env, 
					globals);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 19, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one remaining arg. Remaining (e) binds Expression to e; remaining () or
		/// (e f) is no match.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil)
				&& (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(
					new Binding(SymbolCatalog.Expression, exp.car)
				);
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The second argument of closure 1 must pass the functor check for ArrayOperator; its own
		/// argument list is then matched element by element.
		/// </summary>
		public Flowable MatchAssertHead(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayOperator)) != null)
			{
				return ConjoinFourthGoals(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Inside the second ArrayOperator form, the first element must be SbyteType with no
		/// arguments. Label 18 then compares the single remaining element with Dimensions.
		/// </summary>
		public Flowable ConjoinFourthGoals(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchFunctorTail(exp.car, cframe, env, 
					globals);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 18, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks a value rather than binding one: the one remaining element must be equalp to the
		/// Dimensions value bound from the first form. ArrayOperator(ByteType(), 4) followed by
		/// ArrayOperator(SbyteType(), 4) matches; a second size of 5 does not. Dimensions is bound
		/// by BindSingleFrame before this step can run.
		/// </summary>
		public Flowable MatchSingleEqualFrame(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))
				&& cframe.getBinding(SymbolCatalog.Dimensions).firstValue().equalp(
					exp.car
				))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Element-type check inside the second ArrayOperator form of closure 1: SbyteType with no
		/// arguments.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SbyteType)) != null)
			{
				return MatchEmptyTailFrame(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame only for nil, so SbyteType with arguments fails.
		/// </summary>
		public Flowable MatchEmptyTailFrame(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First argument of closure 1: an ArrayOperator form whose inner list is matched by
		/// ConjoinFifthGoals.
		/// </summary>
		public Flowable MatchRuleHead(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayOperator)) != null)
			{
				return ConjoinFifthGoals(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first element inside the form must be ByteType with no arguments; label 17 binds the
		/// element after it.
		/// </summary>
		public Flowable ConjoinFifthGoals(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchNotHead(exp.car, cframe, env, 
					globals);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 17, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one element must follow ByteType, and it becomes Dimensions, which the second
		/// form is later checked against.
		/// </summary>
		public Flowable BindSingleFrame(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(
					new Binding(SymbolCatalog.Dimensions, exp.car)
				);
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Element-type check for the first ArrayOperator form of closure 1: ByteType with no
		/// arguments.
		/// </summary>
		public Flowable MatchNotHead(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByteType)) != null)
			{
				return MatchEmptyRest(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame only when ByteType carried no arguments.
		/// </summary>
		public Flowable MatchEmptyRest(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 1. AddSupport is applied to the SuppToByteArray value and drained with
		/// forceAllSolutions; its stream result is not kept. This happens before EvaluateFirstQuery
		/// builds the rewritten call.
		/// </summary>
		public Flowable ForceSolutionsAndRun(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.AddSupport).apply(env.lookupVariable(SymbolCatalog.SuppToByteArray).cross(Compound.consFunc, 
					Compound.nil
				),
				null, globals
			).forceAllSolutions();
			return EvaluateFirstQuery(env, globals);
		}

		/// <summary>
		/// Rewrites the head value of Expression. It first tries
		/// CallOperator(DotOperator(IdOperator(N), ToSByteArrayMethod),
		/// ParamOperator(CallOperator(DotOperator(IdOperator(N), ToByteArrayMethod),
		/// ParamOperator(x)))), where N must equal GetSupportClassname(). On success the outer
		/// conversion is dropped and it builds CallOperator(DotOperator(IdOperator(class),
		/// ToByteArrayMethod), ParamOperator(x)) from Exp. Otherwise the whole Expression is
		/// wrapped in that ToByteArrayMethod call.
		/// </summary>
		public Flowable EvaluateFirstQuery(Environment env, Globals globals)
		{
			// Only the head of the Expression stream is rewritten.
			Sexp e1 = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchedResult = null;
			// Matching the expression restarts from an empty frame; bindings from the argument
			// match are reached only through env.
			Frame digit1 = PairFrame.nil;
			matchedResult = MatchQueryFunctor(e1, digit1, env, globals);
			if (matchedResult != KStream.theEmptyStream)
			{
				// Only the first frame of the match is adjoined, so Exp in the built call comes
				// from that frame.
				env = env.adjoin(
					(Frame) matchedResult.getHead()
				);
				// The call target is DotOperator applied to (IdOperator applied to the support
				// class name, ToByteArrayMethod), and the argument is ParamOperator applied to
				// Exp.
				return env.lookupVariable(SymbolCatalog.CallOperator).apply(
					env.lookupVariable(SymbolCatalog.DotOperator).apply(
						env.lookupVariable(SymbolCatalog.IdOperator).apply(
							env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(
								Compound.nil, null, globals
							).cross(Compound.consFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							((Sexp) VisualBasicAtoms.ToByteArrayMethod).cross(Compound.consFunc, 
								Compound.nil
							)
						), null, globals
					).cross(Compound.consFunc, 
						env.lookupVariable(SymbolCatalog.ParamOperator).apply(
							env.lookupVariable(SymbolCatalog.Exp).cross(Compound.consFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							Compound.nil
						)
					), null, globals
				);
			}
			// Fallback match: ReturnFrame returns the frame it is given without looking at e1, so
			// this branch adjoins PairFrame.nil and reads the unchanged Expression from env.
			matchedResult = ReturnFrame(e1, 
				PairFrame.nil, env, globals);
			if (matchedResult != KStream.theEmptyStream)
			{
				env = env.adjoin(
					(Frame) matchedResult.getHead()
				);
				return env.lookupVariable(SymbolCatalog.CallOperator).apply(
					env.lookupVariable(SymbolCatalog.DotOperator).apply(
						env.lookupVariable(SymbolCatalog.IdOperator).apply(
							env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(
								Compound.nil, null, globals
							).cross(Compound.consFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							((Sexp) VisualBasicAtoms.ToByteArrayMethod).cross(Compound.consFunc, 
								Compound.nil
							)
						), null, globals
					).cross(Compound.consFunc, 
						env.lookupVariable(SymbolCatalog.ParamOperator).apply(
							env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							Compound.nil
						)
					), null, globals
				);
			}
			else
			{
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Accepts any expression by returning cframe as it is.
		/// </summary>
		public Flowable ReturnFrame(Sexp expr, Frame cframe, 
			Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Outer layer of the closure 1 rewrite pattern: a CallOperator form whose first argument
		/// is matched by MatchNotFunctor and whose second and last argument, through label 16, is a
		/// ParamOperator form.
		/// </summary>
		public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp,
					SymbolCatalog.CallOperator)) != null)
			{
				return ConjoinQueryGoals(((Compound) exp).cdr, 
					cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the call target first; label 16 requires exactly one call argument after it.
		/// </summary>
		public Flowable ConjoinQueryGoals(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchNotFunctor(exp.car, cframe, env, 
					globals);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 16, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The outer call must have exactly one argument after its target.
		/// </summary>
		public Flowable MatchUnaryQuery(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchUnaryOperand(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// That argument must be a ParamOperator form.
		/// </summary>
		public Flowable MatchUnaryOperand(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamOperator)) != null)
			{
				return MatchUnaryOperandTail(((Compound) exp).cdr, 
					cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// ParamOperator must hold exactly one element, the inner call.
		/// </summary>
		public Flowable MatchUnaryOperandTail(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchBodyQuery(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Inner CallOperator form inside ParamOperator. Its target is matched by
		/// MatchSecondFunctor, and its single argument, through label 15, is bound as Exp.
		/// </summary>
		public Flowable MatchBodyQuery(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallOperator)) != null)
			{
				return ConjoinBodyGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target first; label 15 then handles the inner call's argument list.
		/// </summary>
		public Flowable ConjoinBodyGoals(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchSecondFunctor(exp.car, cframe, env, globals);
				return nextStep.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The inner call must have exactly one argument after its target.
		/// </summary>
		public Flowable MatchSingleOperand(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchOperandFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The inner call's argument must be a ParamOperator form.
		/// </summary>
		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamOperator)) != null)
			{
				return BindOperandFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Exp to x, the operand of the inner call; EvaluateFirstQuery puts Exp into the
		/// rebuilt call.
		/// </summary>
		public Flowable BindOperandFrame(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Inner call target: DotOperator(IdOperator(N), m), with m checked at label 14.
		/// </summary>
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotOperator)) != null)
			{
				return ConjoinSecondBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the IdOperator part, then passes the remaining DotOperator elements to label 14.
		/// </summary>
		public Flowable ConjoinSecondBody(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchThirdFunctor(exp.car, cframe, env, globals);
				return nextStep.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The inner method must be equalp to ToByteArrayMethod and must be the last DotOperator
		/// element.
		/// </summary>
		public Flowable MatchIdentityFrame(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)
				&& exp.car.equalp(VisualBasicAtoms.ToByteArrayMethod))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The inner target must name the class through an IdOperator form.
		/// </summary>
		public Flowable MatchThirdFunctor(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null)
			{
				return ResolveMatchedClause(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The inner IdOperator takes exactly one element. CheckBoundValue compares it with the
		/// NameKeyword bound from the outer form, and then the support-class guard runs again.
		/// </summary>
		public Flowable ResolveMatchedClause(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return FilterClauseResults(CheckBoundValue(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same guard shape as FilterMatchResults, with label 13 mapping each answer other than
		/// FALSE back to the frame.
		/// </summary>
		public Flowable FilterClauseResults(Flowable matchresult, Environment env,
			Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmp = null;
			tmp = LookupClauseFrames(env.adjoin((Frame) matchresult), globals);
			if (tmp == KStream.theEmptyStream)
			{
				tmp = KStream.theEmptyStream;
			}
			else if (tmp.isSingletonStream())
			{
				if (tmp != Globals.FALSE)
				{
					tmp = matchresult;
				}
				else
				{
					tmp = KStream.theEmptyStream;
				}
			}
			else
			{
				tmp = tmp.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
			}
			return tmp;
		}

		/// <summary>
		/// Guard: IsEqual applied to (NameKeyword value, result of GetSupportClassname with no
		/// arguments). GetSupportClassname is called again each time the guard runs.
		/// </summary>
		public Flowable LookupClauseFrames(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NameKeyword).cross(Compound.consFunc,
					env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(
						Compound.nil, null, globals
					).cross(Compound.consFunc, 
						Compound.nil
					)
				),
				null, globals
			);
		}

		/// <summary>
		/// Requires NameKeyword to be bound in cframe already. Both IdOperator forms must name the
		/// same value N, otherwise the match fails.
		/// </summary>
		public Flowable CheckBoundValue(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (!cframe.getBinding(SymbolCatalog.NameKeyword).firstValue().equalp(exp)
			)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Outer call target: DotOperator(IdOperator(N), m), with m checked at label 12.
		/// </summary>
		public Flowable MatchNotFunctor(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp,
					SymbolCatalog.DotOperator)) != null)
			{
				return ConjoinNotGoals(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the IdOperator part first; label 12 checks the method that follows.
		/// </summary>
		public Flowable ConjoinNotGoals(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchFourthFunctor(exp.car, cframe, env, globals);
				return nextStep.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The outer method must be equalp to ToSByteArrayMethod and must be the last DotOperator
		/// element.
		/// </summary>
		public Flowable MatchConstantFrame(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)
				&& exp.car.equalp(VisualBasicAtoms.ToSByteArrayMethod))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The outer target must name the class through an IdOperator form.
		/// </summary>
		public Flowable MatchFourthFunctor(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null)
			{
				return ResolveSecondClause(((Compound) exp).cdr, cframe,
					env, globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The outer IdOperator binds NameKeyword to its only element, which must then equal
		/// GetSupportClassname(). Because this binding comes first, the inner form can only check
		/// against it.
		/// </summary>
		public Flowable ResolveSecondClause(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return FilterSecondResults(BindCheckedValue(exp.car, cframe, env,
						globals
					),
					env, globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard for the outer class name; label 11 maps answers back to the frame.
		/// </summary>
		public Flowable FilterSecondResults(Flowable matchresult, Environment env,
			Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable tmp = null;
				tmp = LookupSecondFrames(
					env.adjoin((Frame) matchresult),
					globals
				);
				if (tmp == KStream.theEmptyStream)
				{
					tmp = KStream.theEmptyStream;
				}
				else if (tmp.isSingletonStream())
				{
					if (tmp != Globals.FALSE)
					{
						tmp = matchresult;
					}
					else
					{
						tmp = KStream.theEmptyStream;
					}
				}
				else
				{
					tmp = tmp.flatmap(
						new GenericInternalFunction(
							this, 11, 
							new object[] { matchresult }
						)
					);
				}
				return tmp;
			}
		}

		/// <summary>
		/// Same IsEqual test as LookupClauseFrames, run on the frame made by BindCheckedValue.
		/// </summary>
		public Flowable LookupSecondFrames(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NameKeyword).cross(Compound.consFunc, 
					env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(
						Compound.nil, null, globals
					).cross(Compound.consFunc, 
						Compound.nil
					)
				),
				null, globals
			);
		}

		/// <summary>
		/// Always succeeds; it records the class name for the guard and for the inner IdOperator
		/// check.
		/// </summary>
		public Flowable BindCheckedValue(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
				new Binding(
					SymbolCatalog.NameKeyword, exp)
			);
			return cframe;
		}

		/// <summary>
		/// Matcher for closure 0, for args (ArrayOperator(SbyteType(), d),
		/// ArrayOperator(ByteType(), d), e). This mirrors closure 1 with the two element-type forms
		/// swapped. Label 9 carries on with the remaining args.
		/// </summary>
		public Flowable ConjoinEntryGoals(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchAssertFunctor(exp.car, cframe, env,
					globals
				);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 9, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the second ArrayOperator form against the frame that already holds Dimensions;
		/// label 8 binds the last arg.
		/// </summary>
		public Flowable ConjoinDeepGoals(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchSecondQueryFunctor(exp.car, cframe, env, 
					globals
				);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 8, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one arg must remain, and it becomes Expression for RunRuleQuery.
		/// </summary>
		public Flowable BindRuleEntry(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil)
				&& (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(
					new Binding(SymbolCatalog.Expression, exp.car)
				);
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The second argument of closure 0 must be an ArrayOperator form.
		/// </summary>
		public Flowable MatchSecondQueryFunctor(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayOperator)) != null)
			{
				return ConjoinAfterFunctor(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first element must be ByteType with no arguments; label 7 checks the size that
		/// follows.
		/// </summary>
		public Flowable ConjoinAfterFunctor(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchGuardFunctor(exp.car, cframe, env, 
					globals);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 7, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The element after ByteType must be equalp to the Dimensions bound from the SbyteType
		/// form, and it must be the last element.
		/// </summary>
		public Flowable MatchGuardedFrame(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))
				&& cframe.getBinding(SymbolCatalog.Dimensions).firstValue().equalp(
					exp.car
				))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Element-type check for the second form of closure 0: ByteType with no arguments.
		/// </summary>
		public Flowable MatchGuardFunctor(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByteType)) != null)
			{
				return MatchEmptyGuard(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame only for nil.
		/// </summary>
		public Flowable MatchEmptyGuard(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument of closure 0 must be an ArrayOperator form.
		/// </summary>
		public Flowable MatchAssertFunctor(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayOperator)) != null)
			{
				return ConjoinAssertGoals(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first element must be SbyteType with no arguments; label 6 binds the size.
		/// </summary>
		public Flowable ConjoinAssertGoals(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchAssertBody(exp.car, cframe, env, 
					globals);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 6, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one element must follow SbyteType, and it becomes Dimensions.
		/// </summary>
		public Flowable BindAssertValue(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil)
				&& (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(
					new Binding(SymbolCatalog.Dimensions, exp.car)
				);
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Element-type check for the first form of closure 0: SbyteType with no arguments.
		/// </summary>
		public Flowable MatchAssertBody(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp,
					SymbolCatalog.SbyteType)) != null)
			{
				return MatchEmptyAssert(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame only when SbyteType carried no arguments.
		/// </summary>
		public Flowable MatchEmptyAssert(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 0. It drains AddSupport applied to SuppToSByteArray before rewriting, as
		/// ForceSolutionsAndRun does with SuppToByteArray.
		/// </summary>
		public Flowable RunRuleQuery(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.AddSupport).apply(env.lookupVariable(SymbolCatalog.SuppToSByteArray).cross(Compound.consFunc,
					Compound.nil),
				null, globals
			).forceAllSolutions();
			return EvaluateRuleHead(env, globals);
		}

		/// <summary>
		/// Mirror of EvaluateFirstQuery with the two methods swapped. It collapses
		/// CallOperator(DotOperator(IdOperator(N), ToByteArrayMethod),
		/// ParamOperator(CallOperator(DotOperator(IdOperator(N), ToSByteArrayMethod),
		/// ParamOperator(x)))) into a ToSByteArrayMethod call on x. Otherwise it wraps the whole
		/// Expression in a ToSByteArrayMethod call on the support class.
		/// </summary>
		public Flowable EvaluateRuleHead(Environment env, Globals globals)
		{
			Sexp e1 = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchedResult = null;
			Frame digit1 = PairFrame.nil;
			matchedResult = MatchRuleFunctor(e1, digit1, env, 
				globals
			);
			if (matchedResult != KStream.theEmptyStream)
			{
				env = env.adjoin(
					(Frame) matchedResult.getHead()
				);
				// Built from Exp, the inner operand bound by BindRuleValue.
				return env.lookupVariable(SymbolCatalog.CallOperator).apply(
					env.lookupVariable(SymbolCatalog.DotOperator).apply(
						env.lookupVariable(SymbolCatalog.IdOperator).apply(
							env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(
								Compound.nil, null, globals
							).cross(Compound.consFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							((Sexp) VisualBasicAtoms.ToSByteArrayMethod).cross(Compound.consFunc, 
								Compound.nil
							)
						), null, globals
					).cross(Compound.consFunc, 
						env.lookupVariable(SymbolCatalog.ParamOperator).apply(
							env.lookupVariable(SymbolCatalog.Exp).cross(Compound.consFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							Compound.nil
						)
					), null, globals
				);
			}
			// Fallback: ReturnRuleFrame accepts any e1, so the unchanged Expression is wrapped
			// instead.
			matchedResult = ReturnRuleFrame(e1, 
				PairFrame.nil, env, globals);
			if (matchedResult != KStream.theEmptyStream)
			{
				env = env.adjoin(
					(Frame) matchedResult.getHead()
				);
				return env.lookupVariable(SymbolCatalog.CallOperator).apply(
					env.lookupVariable(SymbolCatalog.DotOperator).apply(
						env.lookupVariable(SymbolCatalog.IdOperator).apply(
							env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(
								Compound.nil, null, globals
							).cross(Compound.consFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							((Sexp) VisualBasicAtoms.ToSByteArrayMethod).cross(Compound.consFunc, 
								Compound.nil
							)
						), null, globals
					).cross(Compound.consFunc, 
						env.lookupVariable(SymbolCatalog.ParamOperator).apply(
							env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, 
								Compound.nil
							), null, globals
						).cross(Compound.consFunc, 
							Compound.nil
						)
					), null, globals
				);
			}
			else
			{
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Accepts any expression by returning cframe as it is.
		/// </summary>
		public Flowable ReturnRuleFrame(Sexp expr, Frame cframe, 
			Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Outer CallOperator layer of the closure 0 rewrite pattern.
		/// </summary>
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp,
					SymbolCatalog.CallOperator)) != null)
			{
				return ConjoinRuleGoals(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target first; label 5 requires exactly one call argument after it.
		/// </summary>
		public Flowable ConjoinRuleGoals(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchRuleFunctorSecond(exp.car, cframe, env, 
					globals);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 5, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The outer call's single argument, which must be last.
		/// </summary>
		public Flowable MatchRuleSingle(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil
				&& exp.cdr == Compound.nil)
			{
				return MatchRuleOperand(exp.car, cframe, env, 
					globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// That argument must be a ParamOperator form.
		/// </summary>
		public Flowable MatchRuleOperand(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamOperator)) != 
				null)
			{
				return MatchRuleOperandTail(((Compound) exp).cdr, cframe, 
					env, globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// ParamOperator must hold exactly the inner call.
		/// </summary>
		public Flowable MatchRuleOperandTail(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchRuleFunctorInner(exp.car, cframe, env, 
					globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The inner call is a CallOperator form; its target is matched by MatchRuleSource.
		/// </summary>
		public Flowable MatchRuleFunctorInner(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallOperator)) != 
				null)
			{
				return ConjoinRuleTail(((Compound) exp).cdr, cframe, 
					env, globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 4 binds the inner call's single argument.
		/// </summary>
		public Flowable ConjoinRuleTail(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchRuleSource(exp.car, cframe, 
					env, globals
				);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 4, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument after the inner target.
		/// </summary>
		public Flowable MatchRuleBinding(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchRuleValue(exp.car, cframe, env, 
					globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The inner argument must be a ParamOperator form.
		/// </summary>
		public Flowable MatchRuleValue(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamOperator)) != 
				null)
			{
				return BindRuleValue(((Compound) exp).cdr, cframe, 
					env, globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Exp to the inner operand x for EvaluateRuleHead.
		/// </summary>
		public Flowable BindRuleValue(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(
					new Binding(SymbolCatalog.Exp, exp.car)
				);
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Inner call target: DotOperator(IdOperator(N), m), with m checked at label 3.
		/// </summary>
		public Flowable MatchRuleSource(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotOperator)) != null)
			{
				return ConjoinRuleSource(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// IdOperator part first, then the method at label 3.
		/// </summary>
		public Flowable ConjoinRuleSource(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchRuleHeadFunctor(exp.car, cframe, env, 
					globals
				);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 3, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The inner method must be equalp to ToSByteArrayMethod and must be the last element.
		/// </summary>
		public Flowable MatchRuleKeyword(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)
				&& exp.car.equalp(VisualBasicAtoms.ToSByteArrayMethod))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The inner target must name the class through an IdOperator form.
		/// </summary>
		public Flowable MatchRuleHeadFunctor(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null)
			{
				return MatchRuleFilter(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one element, compared with the NameKeyword bound by the outer form and then
		/// guarded.
		/// </summary>
		public Flowable MatchRuleFilter(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return FilterRuleResults(CheckRuleBoundValue(exp.car, cframe, env,
						globals
					),
					env, globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard for the inner class name; label 2 maps answers back to the frame.
		/// </summary>
		public Flowable FilterRuleResults(Flowable matchresult, Environment env,
			Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return
					KStream.theEmptyStream;
			}
			else
			{
				Flowable tmp = null;
				tmp = LookupRuleFrames(
					env.adjoin(
						(Frame) matchresult
					), globals
				);
				if (tmp == KStream.theEmptyStream)
				{
					tmp = KStream.theEmptyStream;
				}
				else if (tmp.isSingletonStream())
				{
					if (tmp != Globals.FALSE)
					{
						tmp = matchresult;
					}
					else
					{
						tmp = KStream.theEmptyStream;
					}
				}
				else
				{
					tmp = tmp.flatmap(
						new GenericInternalFunction(
							this, 2, 
							new object[] { matchresult }
						)
					);
				}
				return tmp;
			}
		}

		/// <summary>
		/// IsEqual of the NameKeyword value against GetSupportClassname().
		/// </summary>
		public Flowable LookupRuleFrames(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NameKeyword).cross(Compound.consFunc, 
					env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(
						Compound.nil, null, globals
					).cross(Compound.consFunc, 
						Compound.nil
					)
				),
				null, globals
			);
		}
		/// <summary>
		/// Fails unless the inner name is equalp to the NameKeyword already in cframe.
		/// </summary>
		public Flowable CheckRuleBoundValue(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (!cframe.getBinding(SymbolCatalog.NameKeyword).firstValue().equalp(exp)
			)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Outer call target: DotOperator(IdOperator(N), m), with m checked at label 1.
		/// </summary>
		public Flowable MatchRuleFunctorSecond(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp,
					SymbolCatalog.DotOperator)) != null)
			{
				return ConjoinRuleSecond(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// IdOperator part first; label 1 checks the method.
		/// </summary>
		public Flowable ConjoinRuleSecond(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable nextStep = MatchRuleFirst(exp.car, cframe, env, 
					globals
				);
				return nextStep.flatmap(
					new GenericInternalFunction(
						this, 1, new object[] { exp.cdr, env, 
						globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The outer method must be equalp to ToByteArrayMethod and must be the last element.
		/// </summary>
		public Flowable MatchRuleKeywordTail(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil) && 
				exp.car.equalp(VisualBasicAtoms.ToByteArrayMethod)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The outer target must name the class through an IdOperator form.
		/// </summary>
		public Flowable MatchRuleFirst(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if ((exp = 
				 WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null)
			{
				return MatchRuleFirstTail(
					((Compound) exp).cdr, cframe, env, 
					globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The outer IdOperator binds NameKeyword to its only element and guards it against the
		/// support class name.
		/// </summary>
		public Flowable MatchRuleFirstTail(Compound exp, Frame cframe, 
			Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return FilterRuleFirstResults(BindRuleFirstValue(exp.car, cframe,
						env, globals
					),
					env, globals
				);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard for the outer class name; label 0 maps answers back to the frame.
		/// </summary>
		public Flowable FilterRuleFirstResults(Flowable matchresult, Environment env,
			Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable tmp = null;
				tmp = LookupRuleFirstFrames(
					env.adjoin(
						(Frame) matchresult
					), globals
				);
				if (tmp == KStream.theEmptyStream)
				{
					tmp = KStream.theEmptyStream;
				}
				else if (tmp.isSingletonStream())
				{
					if (tmp != Globals.FALSE)
					{
						tmp = matchresult;
					}
					else
					{
						tmp = KStream.theEmptyStream;
					}
				}
				else
				{
					tmp = tmp.flatmap(
						new GenericInternalFunction(
							this, 0, 
							new object[] { matchresult }
						)
					);
				}
				return tmp;
			}
		}

		/// <summary>
		/// IsEqual of NameKeyword against GetSupportClassname(), evaluated on the frame made by
		/// BindRuleFirstValue.
		/// </summary>
		public Flowable LookupRuleFirstFrames(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NameKeyword).cross(Compound.consFunc,
					env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(
						Compound.nil, null, globals
					).cross(Compound.consFunc, 
						Compound.nil
					)
				),
				null, globals
			);
		}

		/// <summary>
		/// Always succeeds; it records the outer class name for the guard and for the inner check.
		/// </summary>
		public Flowable BindRuleFirstValue(Sexp exp, Frame cframe, 
			Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NameKeyword, exp));
			return cframe;
		}

		/// <summary>
		/// Continuation entry for every flatmap step. Labels 0, 2, 11, 13 and 22 turn a guard
		/// answer back into the candidate frame in state[0], or drop it on Globals.FALSE. Labels
		/// 10, 21, 24 and 26 run a closure body for one frame. The other labels resume matching
		/// with state[0] as the remaining args, arg as the current frame, and env and globals from
		/// state[1] and state[2].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable @return = null;
			switch (label)
			{
			case 0:
				// The answer is compared by reference with Globals.FALSE; a FALSE answer returns
				// the empty stream at once instead of breaking.
				if (arg != Globals.FALSE)
				{
					@return = (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			// Labels 1 to 9 continue the closure 0 match: 1, 3, 4 and 5 belong to the rewrite
			// pattern, and 6 to 9 belong to the argument pattern.
			case 1:
				@return = MatchRuleKeywordTail((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 2:
				if (arg != Globals.FALSE)
				{
					@return = (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			case 3:
				@return = MatchRuleKeyword((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 4:
				@return = MatchRuleBinding((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 5:
				@return = MatchRuleSingle((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 6:
				@return = BindAssertValue((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 7:
				@return = MatchGuardedFrame((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 8:
				@return = BindRuleEntry((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 9:
				@return = ConjoinDeepGoals((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 10:
				// Runs the closure 0 body for one frame from apply's flatmap. The head of the
				// element is adjoined to the closure's own env field, not a parameter, and stored
				// in the static InternalFunction.addjoinresult before use; state holds only
				// globals here.
				InternalFunction.addjoinresult = env.adjoin((Frame) 
						arg.getHead());
				@return = RunRuleQuery(
					InternalFunction.addjoinresult, 
					(Globals) state[0]
				);
				break;
			case 11:
				if (arg != Globals.FALSE)
				{
					@return = (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			// Labels 12 to 16 continue the closure 1 rewrite pattern, and 17 to 20 continue its
			// argument pattern.
			case 12:
				@return = MatchConstantFrame((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 13:
				if (arg != Globals.FALSE)
				{
					@return = (Flowable) 
						state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			case 14:
				@return = MatchIdentityFrame((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 15:
				@return = MatchSingleOperand((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 16:
				@return = MatchUnaryQuery((Compound) state[0], 
					(Frame) arg, (Environment) state[1],
					(Globals) state[2]
				);
				break;
			case 17:
				@return = BindSingleFrame((Compound) state[0], 
					(Frame) arg, (Environment) state[1],
					(Globals) state[2]
				);
				break;
			case 18:
				@return = MatchSingleEqualFrame((Compound) state[0], 
					(Frame) arg, (Environment) state[1],
					(Globals) state[2]
				);
				break;
			case 19:
				@return = BindSingleValue((Compound) state[0], 
					(Frame) arg, (Environment) state[1],
					(Globals) state[2]
				);
				break;
			case 20:
				@return = ConjoinThirdGoals((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]
				);
				break;
			case 21:
				// Body step for closure 1, shaped like label 10.
				InternalFunction.addjoinresult = env.adjoin((Frame) 
						arg.getHead());
				@return = ForceSolutionsAndRun(
					InternalFunction.addjoinresult, 
					(Globals) state[0]
				);
				break;
			case 22:
				if (arg != Globals.FALSE)
				{
					@return = (Flowable) 
						state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			case 23:
				// Label 23 continues closure 2 and label 25 continues closure 3 after their head
				// checks.
				@return = BindPatternGoals((Compound) state[0], 
					(Frame) arg, (Environment) state[1],
					(Globals) state[2]
				);
				break;
			case 24:
				// Body step for closure 2, shaped like label 10.
				InternalFunction.addjoinresult = env.adjoin((Frame) 
						arg.getHead());
				@return = QueryNegatedFrames(
					InternalFunction.addjoinresult, 
					(Globals) state[0]
				);
				break;
			case 25:
				@return = BindQueryTail((Compound) state[0], 
					(Frame) arg, (Environment) state[1],
					(Globals) state[2]
				);
				break;
			case 26:
				// Body step for closure 3, shaped like label 10.
				InternalFunction.addjoinresult = env.adjoin((Frame) 
						arg.getHead());
				@return = QueryCompoundFrames(
					InternalFunction.addjoinresult, 
					(Globals) state[0]
				);
				break;
			}
			return @return;
		}

		/// <summary>
		/// Selects which matcher and body apply runs. The constructor sets it once, and apply has
		/// cases only for 0 to 3.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// env is passed to the base class; the matchers, guards and bodies read it and adjoin
		/// frames onto it.
		/// </summary>
		public JoinStream(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args with the selected closure's matcher. When exp is not CallXOperator, only
		/// the first match frame is used and the body runs once, directly. When exp is
		/// CallXOperator, each frame is flatmapped through the body label, giving a stream of
		/// results.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
			{
			case 3:
				frames = ConjoinGoals(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					// exp is compared by reference with SymbolCatalog.CallXOperator.
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = QueryCompoundFrames(
							env.adjoin((Frame) frames.getHead()), globals);
					}
					else
					{
						// The body label adjoins each frame separately, so each match gives its
						// own rewritten result.
						result = frames.flatmap(
							new GenericInternalFunction(
								this, 26, new object[] { globals }));
					}
				}
				break;
			case 2:
				frames = ConjoinHeadGoals(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = QueryNegatedFrames(
							env.adjoin((Frame) frames.getHead()), globals);
					}
					else
					{
						result = frames.flatmap(
							new GenericInternalFunction(
								this, 24, new object[] { globals }));
					}
				}
				break;
			case 1:
				frames = ConjoinSecondGoals(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = ForceSolutionsAndRun(
							env.adjoin((Frame) frames.getHead()), globals);
					}
					else
					{
						result = frames.flatmap(
							new GenericInternalFunction(
								this, 21, new object[] { globals }));
					}
				}
				break;
			case 0:
				frames = ConjoinEntryGoals(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = RunRuleQuery(
							env.adjoin((Frame) frames.getHead()), globals);
					}
					else
					{
						result = frames.flatmap(
							new GenericInternalFunction(
								this, 10, new object[] { globals }));
					}
				}
				break;
			}
			// No match. A CallXOperator request yields the empty stream, a SymbolAtom exp is
			// returned as the result, and any other exp raises UnknownErrorException carrying
			// exp's text, or a fixed message when exp is null.
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new UnknownErrorException(
						exp == null ? "Out of the language" : exp.ToString());
				}
			}
			return result;
		}
	}
}
