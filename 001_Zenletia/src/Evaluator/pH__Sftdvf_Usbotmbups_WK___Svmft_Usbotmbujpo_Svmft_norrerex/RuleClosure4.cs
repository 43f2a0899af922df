/*
 * Implements four pattern-matching closures, chosen by closureid. Each matches a three-element
 * argument list: the first element against one fixed functor symbol, the second against a set of
 * allowed functors, and the third is bound to SymbolCatalog.Expression. The match is then
 * rewritten into a CastOperator call evaluated in the captured env. In apply, a head matcher
 * produces a frame stream, which is flatmapped through a tail matcher that tries its alternatives
 * as a lazy interleave chain, and then through a binder that needs exactly one remaining element.
 * Deferred steps are GenericPromise and GenericInternalFunction objects that call back into call
 * with a numeric label and a packed state array, so labels, state layouts and the target
 * signatures must stay in step. Adjoined environments pass through the static
 * InternalFunction.addjoinresult, which is shared with any other code that writes it.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	
	/// <summary>
	/// closureid picks the variant in apply, while label picks the continuation in call. Variant 0
	/// accepts LongType, then FloatType or DoubleType. Variant 1 accepts IntegerOperator, then
	/// LongType, FloatType or DoubleType. Variant 2 accepts ShortType, then IntegerOperator,
	/// LongType, FloatType or DoubleType. Variant 3 accepts SbyteType, then ShortType,
	/// IntegerOperator, LongType, FloatType or DoubleType. The rewritten call starts with the
	/// variant's own first functor.
	/// </summary>
	public class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// cid selects which of the four matcher chains apply runs; env becomes the captured
		/// environment that matched frames are adjoined to.
		/// </summary>
		public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Only the values 0 to 3 have a case in apply.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Resumes a deferred step. Promise labels (0, 4, 5, 9, 10, 11, 15 to 18) read state as
		/// [expression, frame, environment, globals] and ignore arg. Function labels (1, 2, 6, 7,
		/// 12, 13, 19, 20) read state as [remaining list, environment, globals] and take the
		/// current frame from arg. Adjoin labels (3, 8, 14, 21) read state as [globals]. A label
		/// must meet the layout its creator packed, or the casts throw.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable _result = null;
			switch (label)
			{
				case 0: 
					// Last link of variant 0's second-element chain: only DoubleType is left to
					// try.
					_result = DispatchSimpleSecondary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 1: 
					// Variant 0, after both elements matched: binds the single remaining element.
					_result = BindSimpleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 2: 
					// Variant 0, after the first element matched: arg is that frame, and the
					// second element is tried next.
					_result = EvaluateSimpleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 3: 
					// Handles one frame from apply's CallXOperator flatmap: the frame extends the
					// captured env, and variant 0's call is built in it. The static field is
					// written just before the next line reads it, so the value used is this call's
					// adjoin result.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					_result = BuildLookupSimple(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 4: 
					// Last link of variant 1's chain: DoubleType.
					_result = DispatchQuerySecondary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 5: 
					// Middle link of variant 1: FloatType first, with label 4 (DoubleType)
					// deferred behind it. The same four state entries are repacked, so the next
					// alternative starts from the original frame, not one refined by this match.
					_result = (DispatchQueryTertiary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Forzable) new GenericPromise(this, 4, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])})));
					break;
				
				case 6: 
					// Variant 1 binder step, reached once the second element matched.
					_result = BindQueryExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 7: 
					// Variant 1: matches the second element in the frame produced by the first.
					_result = EvaluateQueryTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 8: 
					// Variant 1 adjoin step for the CallXOperator path; same write-then-read of
					// the static field as label 3.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					_result = BuildLookupQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 9: 
					// Last link of variant 2's chain: DoubleType.
					_result = DispatchRuleSecondary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 10: 
					// Variant 2: FloatType, then label 9 deferred.
					_result = (DispatchRuleTertiary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Forzable) new GenericPromise(this, 9, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])})));
					break;
				
				case 11: 
					// Variant 2: LongType, then label 10 deferred; label 11 is the first promise
					// created by InterleaveRuleAlternatives.
					_result = (DispatchRuleQuaternary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Forzable) new GenericPromise(this, 10, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])})));
					break;
				
				case 12: 
					// Variant 2 binder step.
					_result = BindRuleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 13: 
					// Variant 2: second-element match in the frame from the first.
					_result = EvaluateRuleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 14: 
					// Variant 2 adjoin step for the CallXOperator path.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					_result = BuildLookupRuleB(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 15: 
					// Last link of variant 3's chain: DoubleType.
					_result = DispatchNestedClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 16: 
					// Variant 3: FloatType, then label 15 deferred.
					_result = (DispatchSecondaryClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Forzable) new GenericPromise(this, 15, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])})));
					break;
				
				case 17: 
					// Variant 3: LongType, then label 16 deferred.
					_result = (DispatchTertiaryClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Forzable) new GenericPromise(this, 16, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])})));
					break;
				
				case 18: 
					// Variant 3: IntegerOperator, then label 17 deferred; label 18 is the first
					// promise made by InterleaveHeadAlternatives.
					_result = (DispatchQuaternaryClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Forzable) new GenericPromise(this, 17, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])})));
					break;
				
				case 19: 
					// Variant 3 binder step.
					_result = BindSingleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 20: 
					// Variant 3: second-element match in the frame from the first.
					_result = EvaluateTailSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 21: 
					// Variant 3 adjoin step for the CallXOperator path.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					_result = BuildLookupRuleA(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
			}
			// An unknown label matches no case and returns null.
			return _result;
		}
		
		/// <summary>
		/// args is the list to match against the captured env. exp decides the result shape:
		/// CallXOperator asks for every matching frame, any other value for the first one only. A
		/// failed match falls back to the handling after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _result = null;
			Flowable _frames = null;
			switch (closureid)
			{
				// Variant 3: first element SbyteType.
				case 3: 
					_frames = EvaluateHeadSequence(args, env, globals);
					// Emptiness is tested by reference, so only the shared KStream.theEmptyStream
					// instance counts as no match. Each matcher in this class returns that
					// instance on failure.
					if ((System.Object) _frames != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) SymbolCatalog.CallXOperator)
						{
							// Only the head frame is adjoined and turned into a call; any further
							// frames in the stream are left unused.
							_result = BuildLookupRuleA(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _frames.getHead()), globals);
						}
						else
						{
							// Flatmaps every frame through label 21, which adjoins the frame and
							// builds the call, so all matches contribute.
							_result = _frames.flatmap(new GenericInternalFunction(this, 21, new object[]{globals}));
						}
					}
					break;
				
				// Variant 2: first element ShortType.
				case 2: 
					_frames = EvaluateRuleHead(args, env, globals);
					if ((System.Object) _frames != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) SymbolCatalog.CallXOperator)
						{
							_result = BuildLookupRuleB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _frames.getHead()), globals);
						}
						else
						{
							_result = _frames.flatmap(new GenericInternalFunction(this, 14, new object[]{globals}));
						}
					}
					break;
				
				// Variant 1: first element IntegerOperator.
				case 1: 
					_frames = EvaluateQueryHead(args, env, globals);
					if ((System.Object) _frames != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) SymbolCatalog.CallXOperator)
						{
							_result = BuildLookupQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _frames.getHead()), globals);
						}
						else
						{
							_result = _frames.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
						}
					}
					break;
				
				// Variant 0: first element LongType.
				case 0: 
					_frames = EvaluateSimpleHead(args, env, globals);
					if ((System.Object) _frames != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) SymbolCatalog.CallXOperator)
						{
							_result = BuildLookupSimple(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _frames.getHead()), globals);
						}
						else
						{
							_result = _frames.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				
			}
			// Reached when the chain produced the empty stream. A CallXOperator request gets an
			// empty stream, a symbol exp comes back unchanged, and anything else throws.
			if ((System.Object) _frames == (System.Object) KStream.theEmptyStream)
			{
				if ((System.Object) exp == (System.Object) SymbolCatalog.CallXOperator)
				{
					_result = KStream.theEmptyStream;
				}
				else if ((System.Object) exp is SymbolAtom)
				{
					_result = exp;
				}
				else
				{
					// Uses the fixed message for a null exp, because exp.ToString() would itself
					// fail on null.
					throw new UnknownErrorException((System.Object) exp == null ? "Out of the language" : exp.ToString());
				}
			}
			return _result;
		}
		
		/// <summary>
		/// Variant 3 entry. It matches the first element against SbyteType starting from the empty
		/// PairFrame.nil, then flatmaps each resulting frame through label 20 with the rest of the
		/// list. An empty args list gives the empty stream without matching anything.
		/// </summary>
		public Flowable EvaluateHeadSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchUnaryClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), (env), globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second element through the five-way chain. If the list is already exhausted
		/// here, args had only one element, and the match fails.
		/// </summary>
		public Flowable EvaluateTailSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return InterleaveHeadAlternatives(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains. For rest (e) it binds Expression to e
		/// and returns the frame as a one-frame result; for () or (e f) it returns the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleExpression(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (System.Object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts variant 3's chain with ShortType and defers the rest through label 18. orframe
		/// keeps the incoming frame so that every alternative starts from it.
		/// </summary>
		public Flowable InterleaveHeadAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame orframe = cframe;
			Flowable ocframe = null;
			ocframe = MatchQuaternaryClause(exp, cframe, env, globals);
			return ocframe.interleave(new GenericPromise(this, 18, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp), orframe, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
		}
		
		/// <summary>
		/// Promise target for label 15, the end of variant 3's chain.
		/// </summary>
		public Flowable DispatchNestedClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchOpeningClause(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Promise target for label 16; its own result is interleaved with label 15.
		/// </summary>
		public Flowable DispatchSecondaryClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchClosingClause(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Promise target for label 17.
		/// </summary>
		public Flowable DispatchTertiaryClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchSecondaryClause(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Promise target for label 18.
		/// </summary>
		public Flowable DispatchQuaternaryClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchTertiaryClause(exp, cframe, env, globals);
		}
		
		public Flowable MatchOpeningClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields the expression when its functor is DoubleType, or
			// null. Reassigning exp lets the cast below reach its operand list through cdr.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleType)) != null)
			{
				return FinishOpeningClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishOpeningClause(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The form must have no operands: (DoubleType) keeps cframe unchanged, while a form
			// with any operand gives the empty stream. No bindings are added.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchClosingClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Same check as MatchOpeningClause, with FloatType as the functor.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FloatType)) != null)
			{
				return FinishClosingClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishClosingClause(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Passes cframe through only for an operand-free form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSecondaryClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// LongType functor check for variant 3's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LongType)) != null)
			{
				return FinishSecondaryClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishSecondaryClause(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Rejects a LongType form that carries operands.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTertiaryClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// IntegerOperator functor check for variant 3's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerOperator)) != null)
			{
				return FinishTertiaryClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishTertiaryClause(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Rejects an IntegerOperator form that carries operands.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchQuaternaryClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// ShortType check; this is the first alternative variant 3 tries for the second
			// element.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ShortType)) != null)
			{
				return FinishQuaternaryClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishQuaternaryClause(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Rejects a ShortType form that carries operands.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchUnaryClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// SbyteType check on the first element of variant 3's argument list.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SbyteType)) != null)
			{
				return FinishUnaryClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishUnaryClause(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The first element must be a bare (SbyteType) form for matching to continue.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BuildLookupRuleA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Builds CastOperator applied to a two-element list: the result of calling SbyteType
			// with no arguments, then ParenOperator applied to a one-element list holding
			// Expression. Each operand is looked up in env, so Expression comes from the adjoined
			// frame. cross with Compound.consFunc conses items onto the list, ending at
			// Compound.nil.
			return env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.SbyteType).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParenOperator).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Variant 2 entry: ShortType on the first element, then label 13 with the rest. An empty
		/// list gives the empty stream.
		/// </summary>
		public Flowable EvaluateRuleHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchRuleQuaternary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), (env), globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Variant 2 second-element step; a one-element args list fails here.
		/// </summary>
		public Flowable EvaluateRuleTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return InterleaveRuleAlternatives(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly one remaining element and binds it to Expression; zero or two or more
		/// elements give the empty stream.
		/// </summary>
		public Flowable BindRuleExpression(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (System.Object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Variant 2's chain: IntegerOperator now, then labels 11, 10 and 9 in turn. Example: for a
		/// second element (FloatType), IntegerOperator is empty, label 11 tries LongType (empty)
		/// and defers label 10, which matches FloatType and returns the frame. Label 9 then tries
		/// DoubleType, which is empty, so the chain yields one frame.
		/// </summary>
		public Flowable InterleaveRuleAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame orframe = cframe;
			Flowable ocframe = null;
			ocframe = MatchRuleTertiary(exp, cframe, env, globals);
			return ocframe.interleave(new GenericPromise(this, 11, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp), orframe, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
		}
		
		/// <summary>
		/// Promise target for label 9: DoubleType.
		/// </summary>
		public Flowable DispatchRuleSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchRuleOpening(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Promise target for label 10: FloatType.
		/// </summary>
		public Flowable DispatchRuleTertiary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchRuleClosing(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Promise target for label 11: LongType.
		/// </summary>
		public Flowable DispatchRuleQuaternary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchRuleSecondary(exp, cframe, env, globals);
		}
		
		public Flowable MatchRuleOpening(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// DoubleType check in variant 2's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleType)) != null)
			{
				return FinishRuleOpening(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishRuleOpening(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the DoubleType form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleClosing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// FloatType check in variant 2's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FloatType)) != null)
			{
				return FinishRuleClosing(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishRuleClosing(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the FloatType form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// LongType check in variant 2's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LongType)) != null)
			{
				return FinishRuleSecondary(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishRuleSecondary(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the LongType form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleTertiary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// IntegerOperator check, the first alternative of variant 2's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerOperator)) != null)
			{
				return FinishRuleTertiary(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishRuleTertiary(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the IntegerOperator form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleQuaternary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// ShortType check on variant 2's first element.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ShortType)) != null)
			{
				return FinishRuleQuaternary(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishRuleQuaternary(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The first element must be a bare (ShortType) form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BuildLookupRuleB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Same construction as BuildLookupRuleA, but the leading operand is the no-argument
			// call to ShortType.
			return env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.ShortType).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParenOperator).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Variant 1 entry: IntegerOperator on the first element, then label 7 with the rest.
		/// </summary>
		public Flowable EvaluateQueryHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchQueryTertiary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Variant 1 second-element step; it fails on an exhausted list.
		/// </summary>
		public Flowable EvaluateQueryTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return InterleaveQueryAlternatives(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly-one-remaining rule; binds Expression for rest (e) only.
		/// </summary>
		public Flowable BindQueryExpression(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (System.Object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Variant 1's chain: LongType now, then label 5 (FloatType, then label 4 for DoubleType).
		/// </summary>
		public Flowable InterleaveQueryAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame orframe = cframe;
			Flowable ocframe = null;
			ocframe = MatchQuerySecondary(exp, cframe, env, globals);
			return ocframe.interleave(new GenericPromise(this, 5, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp), orframe, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
		}
		
		/// <summary>
		/// Promise target for label 4.
		/// </summary>
		public Flowable DispatchQuerySecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchQueryOpening(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Promise target for label 5.
		/// </summary>
		public Flowable DispatchQueryTertiary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchQueryClosing(exp, cframe, env, globals);
		}
		
		public Flowable MatchQueryOpening(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// DoubleType check in variant 1's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleType)) != null)
			{
				return FinishQueryOpening(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishQueryOpening(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the DoubleType form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchQueryClosing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// FloatType check in variant 1's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FloatType)) != null)
			{
				return FinishQueryClosing(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishQueryClosing(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the FloatType form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchQuerySecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// LongType check, the first alternative of variant 1's chain.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LongType)) != null)
			{
				return FinishQuerySecondary(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishQuerySecondary(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the LongType form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchQueryTertiary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// IntegerOperator check on variant 1's first element.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerOperator)) != null)
			{
				return FinishQueryTertiary(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishQueryTertiary(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The first element must be a bare (IntegerOperator) form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BuildLookupQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Same construction with the no-argument IntegerOperator call leading the list.
			return env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.IntegerOperator).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParenOperator).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Variant 0 entry: LongType on the first element, then label 2 with the rest.
		/// </summary>
		public Flowable EvaluateSimpleHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchSimpleSecondary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Variant 0 second-element step; a one-element args list fails here.
		/// </summary>
		public Flowable EvaluateSimpleTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return InterleaveSimpleAlternatives(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly-one-remaining rule; the third element becomes Expression.
		/// </summary>
		public Flowable BindSimpleExpression(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (System.Object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Variant 0's two-way chain: FloatType now, DoubleType through label 0. Example: for a
		/// second element (DoubleType), FloatType gives the empty stream, so the interleave yields
		/// only the frame from label 0.
		/// </summary>
		public Flowable InterleaveSimpleAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame orframe = cframe;
			Flowable ocframe = null;
			ocframe = MatchSimpleClosing(exp, cframe, env, globals);
			return ocframe.interleave(new GenericPromise(this, 0, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp), orframe, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)}));
		}
		
		/// <summary>
		/// Promise target for label 0.
		/// </summary>
		public Flowable DispatchSimpleSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchSimpleOpening(exp, cframe, env, globals);
		}
		
		public Flowable MatchSimpleOpening(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// DoubleType check, the last alternative of variant 0.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleType)) != null)
			{
				return FinishSimpleOpening(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishSimpleOpening(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the DoubleType form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSimpleClosing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// FloatType check, the first alternative of variant 0.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FloatType)) != null)
			{
				return FinishSimpleClosing(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishSimpleClosing(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Operand-free requirement for the FloatType form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSimpleSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// LongType check on variant 0's first element.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LongType)) != null)
			{
				return FinishSimpleSecondary(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishSimpleSecondary(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The first element must be a bare (LongType) form.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BuildLookupSimple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Same construction with the no-argument LongType call leading the list; the
			// parenthesised Expression follows as the second item.
			return env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.LongType).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParenOperator).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
	}
}
