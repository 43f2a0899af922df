/*
 * Rewrites an argument list into a new expression by matching it against one of four fixed shapes,
 * chosen by the closure id given at construction. apply runs the matcher for that id. Each matcher
 * passes the arguments through a chain of small methods that either extend a Frame with bindings
 * or reject by returning KStream.theEmptyStream. Alternatives are joined lazily with interleave,
 * and later list positions are matched through flatmap, using GenericPromise and
 * GenericInternalFunction objects whose integer labels route back into call. On success the frame
 * is adjoined to the closure's environment, and a Build method assembles the result from the bound
 * symbols.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.Rewriting
{
	using ReservedAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex.ReservedAtoms;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex.SymbolCatalog;
	/// <summary>
	/// Instances differ only in closureid. The env passed to the base ClosureAtom is the
	/// environment that every successful frame is adjoined to.
	/// </summary>
	public class ConditionalClosure : ClosureAtom
	{
		/// <summary>
		/// Callback target for the ifinternalfunction built in BuildMainEvaluation, which receives
		/// labels 3642 and 3641. Label 3641 yields TypeofAtom and label 3642 yields GetTypeAtom;
		/// any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable t2 = null;
			switch (label)
			{
				case 3641:
					t2 = ReservedAtoms.TypeofAtom;
					break;

				case 3642:
					t2 = ReservedAtoms.GetTypeAtom;
					break;
			}
			return t2;
		}

		/// <summary>
		/// Matcher for closure id 3. It needs exactly two arguments: the first is bound to CType,
		/// and the second must be a CastExpr form with exactly two arguments, which are bound to
		/// CType2 and Exp. Example: (T (CastExpr T2 e)) yields {CType=T, CType2=T2, Exp=e}, while
		/// () or a third argument yields the empty stream.
		/// </summary>
		public Flowable ParseBindingPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame PairFrame.nil. Each successful step returns the
			// frame that addBinding produces, and each failing step returns the empty stream
			// instead of a frame.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CType, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Once the first argument is consumed, exactly one element must remain, and it is
			// handed on as the CastExpr form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return UnwrapFunctorBody(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable UnwrapFunctorBody(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The check must return non-null for a form headed by CastExpr; its result is then
			// treated as a compound whose cdr holds the form's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CastExpr)) != null)
				return ParseTwoBindings(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseTwoBindings(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required. They are bound in order, the first to CType2 and
			// the second to Exp.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CType2, (Flowable)exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Result for closure id 3: the value bound to CastExpr is applied to the two-element list
		/// (CType Exp), built by consing each looked-up value onto nil. For the example frame this
		/// gives CastExpr applied to (T e).
		/// </summary>
		public Flowable BuildPairEvaluation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CastExpr).apply(env.lookupVariable(SymbolCatalog.CType).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Exp).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matcher for closure id 2. The first argument must be a CastExpr form whose arguments are
		/// a type, bound to TypeKeyword, and an IdKeyword form that holds only ThisAtom. Label 14
		/// then requires exactly one further argument, which is bound to RightSide. Example:
		/// ((CastExpr T (IdKeyword ThisAtom)) r) yields {TypeKeyword=T, RightSide=r}.
		/// </summary>
		public Flowable ExpandSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// flatmap runs label 14 (BindSingleItem on the remaining arguments) for each frame the
			// first argument produced, so a rejected first argument never reaches it.
			if (exp != Compound.nil)
				return UnwrapFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSingleItem(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a one-element list is accepted; an empty list or one with two or more elements
			// is rejected.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.RightSide, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable UnwrapFirstFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CastExpr)) != null)
				return ParseKeyValueBinding(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseKeyValueBinding(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// After TypeKeyword is bound, exactly one more CastExpr argument must follow, and it
			// goes on to the IdKeyword check.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return UnwrapValueFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The second CastExpr argument must be an IdKeyword form; MatchElseMarker then checks what
		/// that form holds.
		/// </summary>
		public Flowable UnwrapValueFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
				return MatchElseMarker(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchElseMarker(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The IdKeyword form must hold exactly one argument, and it must be equalp to
			// ThisAtom. The frame passes through unchanged.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ReservedAtoms.ThisAtom))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Result for closure id 2: DotOperator is applied to a two-element list. The first element
		/// is IdKeyword applied to the one-element list (BaseAtom), and the second is RightSide.
		/// The example above gives DotOperator applied to ((IdKeyword BaseAtom) r).
		/// </summary>
		public Flowable BuildElseClauseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((Sexp) ReservedAtoms.BaseAtom).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RightSide).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matcher for closure id 1. The first argument must have the same shape closure id 2
		/// requires, (CastExpr T (IdKeyword ThisAtom)). Label 12 then binds all remaining
		/// arguments, however many, to Rest as one segment. Example: ((CastExpr T (IdKeyword
		/// ThisAtom)) a b) yields {TypeKeyword=T, Rest=segment(a b)}; with no further arguments
		/// Rest is an empty segment.
		/// </summary>
		public Flowable ParseHeadBinding(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return UnwrapHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Any remaining list is accepted, including the empty one, so closure id 1 cannot fail
		/// once its first argument matches.
		/// </summary>
		public Flowable ContinueExpansion(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The remaining list is wrapped in a SegmentAtom so that BuildSegmentResult can append
			// its elements instead of consing it as a single element.
			return cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable UnwrapHeadFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CastExpr)) != null)
				return ParseBodyBindings(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseBodyBindings(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return UnwrapBodyFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable UnwrapBodyFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
				return MatchLiteralMarker(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchLiteralMarker(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ReservedAtoms.ThisAtom))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Result for closure id 1: CallExpr is applied to (IdKeyword(BaseAtom)) followed by the
		/// Rest elements. Rest is joined with appendFunc rather than consFunc, so its elements are
		/// added to the list. The example above gives CallExpr applied to ((IdKeyword BaseAtom) a
		/// b).
		/// </summary>
		public Flowable BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CallExpr).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((Sexp) ReservedAtoms.BaseAtom).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matcher for closure id 0. It needs exactly two arguments. The first must be a form with
		/// no arguments headed by one of ten type symbols, and label 9 then binds the whole form to
		/// PrimitiveTypeRef. The second must be ClassAtom (label 10). Example: ((IntegerType)
		/// ClassAtom) yields {PrimitiveTypeRef=(IntegerType)}.
		/// </summary>
		public Flowable ParseBranchSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return ParseBranchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchTerminalMarker(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The last argument of closure id 0 must be ClassAtom and nothing may follow it. The
			// frame from label 9 passes through unchanged.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ReservedAtoms.ClassAtom))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseBranchHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable st = null;
			st = ParseGuardedClause(exp, cframe, env, globals);
			// Each frame from the type-symbol alternatives goes to label 9, which binds the
			// original first argument, not its stripped arguments, to PrimitiveTypeRef.
			return st.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
		}

		public Flowable BindRawExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.PrimitiveTypeRef, (Flowable)exp));
			return cframe;
		}

		public Flowable ParseGuardedClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame piCframe = cframe;
			Flowable result = null;
			result = ParseInitialTarget(exp, cframe, env, globals);
			// VoidType is tried first, and the other alternatives are tried lazily through promise
			// label 8. Labels 8 to 1 each try one symbol and interleave the label one lower,
			// ending at label 0 with BooleanType. The order is VoidType, ByteType, SByteType,
			// ShortType, IntegerType, LongType, FloatType, DoubleType, CharType, BooleanType.
			// Every alternative starts from the same incoming frame and adds no bindings.
			return result.interleave(new GenericPromise(this, 8, new object[] { exp, piCframe, env, globals }));
		}

		/// <summary>
		/// The Dispatch methods are what call invokes for promise labels 0 to 8; each forwards to
		/// one type-symbol check.
		/// </summary>
		public Flowable DispatchTestClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseRepeatedTest(exp, cframe, env, globals);
		}

		public Flowable DispatchElseBody(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseRepeatedConsequent(exp, cframe, env, globals);
		}

		public Flowable DispatchArrowClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseArrowTarget(exp, cframe, env, globals);
		}

		public Flowable DispatchStepClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseStepTarget(exp, cframe, env, globals);
		}

		public Flowable DispatchDefineClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseDefineTarget(exp, cframe, env, globals);
		}

		public Flowable DispatchLambdaClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseLambdaTarget(exp, cframe, env, globals);
		}

		public Flowable DispatchLetClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseLetTarget(exp, cframe, env, globals);
		}

		public Flowable DispatchCaseClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseCaseTarget(exp, cframe, env, globals);
		}

		public Flowable DispatchDoClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseDoTarget(exp, cframe, env, globals);
		}

		/// <summary>
		/// Each check below accepts a form headed by its single type symbol, and its paired Check
		/// method accepts it only when the form has no arguments. So (BooleanType) passes here and
		/// (BooleanType x) is rejected.
		/// </summary>
		public Flowable ParseRepeatedTest(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BooleanType)) != null)
				return CheckEndOfList(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEndOfList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseRepeatedConsequent(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CharType)) != null)
				return CheckEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseArrowTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleType)) != null)
				return CheckEmptyArrowTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyArrowTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseStepTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FloatType)) != null)
				return CheckEmptyStepTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyStepTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseDefineTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LongType)) != null)
				return CheckEmptyDefineTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyDefineTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseLambdaTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerType)) != null)
				return CheckEmptyLambdaTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyLambdaTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseLetTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ShortType)) != null)
				return CheckEmptyLetTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyLetTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseCaseTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SByteType)) != null)
				return CheckEmptyCaseTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyCaseTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseDoTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByteType)) != null)
				return CheckEmptyDoTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyDoTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable ParseInitialTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VoidType)) != null)
				return CheckEmptyInitialTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckEmptyInitialTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Result for closure id 0: CallExpr is applied to two elements. The first is IdKeyword
		/// applied to one atom, obtained by flatmapping the value of ForVb through an
		/// ifinternalfunction with labels 3642 and 3641, which ifmethod maps to GetTypeAtom and
		/// TypeofAtom. The second is ParamKeyword applied to (PrimitiveTypeRef). No matcher in this
		/// class binds ForVb, so its value comes from the environment that the frame extends.
		/// </summary>
		public Flowable BuildMainEvaluation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CallExpr).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.ForVb).flatmap(new ifinternalfunction(3642, 3641, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParamKeyword).apply(env.lookupVariable(SymbolCatalog.PrimitiveTypeRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Continuation entry point for every promise and internal function this class creates.
		/// label selects the step, state holds the values captured when the object was built, and
		/// arg is the stream element for the flatmap labels. The promise labels 0 to 8 ignore arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			object[] localScopes;
			switch (label)
			{
				case 0:
					result = DispatchTestClause((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;

				// Labels 1 to 8 each try one alternative and then interleave a promise for the
				// label one lower. They capture the same state (exp, frame, env, globals), so the
				// later alternatives are explored only when the stream is forced.
				case 1:
					result = DispatchElseBody((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					localScopes = new object[] { state[0], state[1], state[2], state[3] };
					result = result.interleave(new GenericPromise(this, 0, localScopes));
					break;

				case 2:
					result = DispatchArrowClause((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					localScopes = new object[] { state[0], state[1], state[2], state[3] };
					result = result.interleave(new GenericPromise(this, 1, localScopes));
					break;

				case 3:
					result = DispatchStepClause((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					localScopes = new object[] { state[0], state[1], state[2], state[3] };
					result = result.interleave(new GenericPromise(this, 2, localScopes));
					break;

				case 4:
					result = DispatchDefineClause((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					localScopes = new object[] { state[0], state[1], state[2], state[3] };
					result = result.interleave(new GenericPromise(this, 3, localScopes));
					break;

				case 5:
					result = DispatchLambdaClause((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					localScopes = new object[] { state[0], state[1], state[2], state[3] };
					result = result.interleave(new GenericPromise(this, 4, localScopes));
					break;

				case 6:
					result = DispatchLetClause((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					localScopes = new object[] { state[0], state[1], state[2], state[3] };
					result = result.interleave(new GenericPromise(this, 5, localScopes));
					break;

				case 7:
					result = DispatchCaseClause((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					localScopes = new object[] { state[0], state[1], state[2], state[3] };
					result = result.interleave(new GenericPromise(this, 6, localScopes));
					break;

				case 8:
					result = DispatchDoClause((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					localScopes = new object[] { state[0], state[1], state[2], state[3] };
					result = result.interleave(new GenericPromise(this, 7, localScopes));
					break;

				// Labels 9, 10, 12 and 14 are flatmap steps: arg is the frame built so far, and
				// state holds (expression, env, globals).
				case 9:
					result = BindRawExpression((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;

				case 10:
					result = MatchTerminalMarker((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;

				// Labels 11, 13, 15 and 16 complete closures 0, 1, 2 and 3 in streaming mode. The
				// frame at the head of arg is adjoined to this closure's env and kept in the
				// shared static InternalFunction.addjoinresult. It is then passed with state[0] as
				// globals to the matching Build method.
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildMainEvaluation(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;

				case 12:
					result = ContinueExpansion((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;

				case 13:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildSegmentResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;

				case 14:
					result = BindSingleItem((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;

				case 15:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildElseClauseResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;

				case 16:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildPairEvaluation(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects which matcher and builder apply uses; only the constructor sets it.
		/// </summary>
		private int closureid = 0;

		public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// exp works as a mode switch, compared by reference. For CallXOperator, every match is
		/// returned as a stream built lazily through flatmap. For any other value, only the first
		/// frame is taken via getHead, and one result is built at once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable st = null;
			switch (closureid)
			{
				case 3:
					st = ParseBindingPair(args, env, globals);
					if (st != KStream.theEmptyStream)
					{
						// Non-streaming path: the first frame of st is adjoined to env and built
						// right away.
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildPairEvaluation(env.adjoin((Frame) st.getHead()), globals);
						else
							result = st.flatmap(new GenericInternalFunction(this, 16, new object[] { globals }));
					}
					break;

				case 2:
					st = ExpandSequence(args, env, globals);
					if (st != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildElseClauseResult(env.adjoin((Frame) st.getHead()), globals);
						else
							result = st.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
					}
					break;

				case 1:
					st = ParseHeadBinding(args, env, globals);
					if (st != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildSegmentResult(env.adjoin((Frame) st.getHead()), globals);
						else
							result = st.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
					}
					break;

				case 0:
					st = ParseBranchSequence(args, env, globals);
					if (st != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildMainEvaluation(env.adjoin((Frame) st.getHead()), globals);
						else
							result = st.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
					}
					break;
			}
			// Rejection: in streaming mode the empty stream is returned. Otherwise a SymbolAtom
			// exp is returned unchanged, and any other exp throws UnknownErrorException, with the
			// message "Out of the language" when exp is null.
			if (st == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}
	}
}
