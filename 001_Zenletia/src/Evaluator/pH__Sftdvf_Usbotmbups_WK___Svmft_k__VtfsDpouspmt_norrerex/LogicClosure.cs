/*
 * Implements four pattern-directed rewrite rules over attribute lists as a closure whose apply
 * method picks a rule by closure id, matches the call arguments, and evaluates a rule body in the
 * closure environment extended with the resulting bindings. Matching is done by chains of small
 * methods that each test one part of the argument shape and return either a Frame of bindings or
 * KStream.theEmptyStream. Where a match needs a continuation, it hands off through flatmap or
 * interleave to GenericInternalFunction and GenericPromise objects, which call back into call with
 * a numeric label and a saved state array. Rule bodies build their results by looking up function
 * values bound in the environment, such as SegmentSymbol and SelectPropertyAttributesSymbol, and
 * applying them to lists built with cons and append. Three bodies first run side-effecting steps
 * and force them with forceAllSolutions before the returned expression is built.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// Matchers here share one convention: success returns a Frame, or a stream of frames, that
	/// extends the frame passed in, and failure returns KStream.theEmptyStream, which callers
	/// detect by reference comparison.
	/// </summary>
	public class LogicClosure : ClosureAtom
	{
		/// <summary>
		/// Resolves the branch labels used by the ifinternalfunction steps in ExecuteQueryRule.
		/// Labels 3719 and 3720 yield the TRUE and FALSE constants, 3721 yields nil as a no-op
		/// result, and 3722 updates the import segment. An unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable ret = null;
			switch (label)
			{
			case 3721:
				ret = Compound.nil;
				break;
			case 3722:
				// Rebinds ImportSegmentSymbol to a new segment made of the current contents with a
				// one-element list appended. That element is the ImportSymbol function applied to
				// the single argument InteropServicesNamespace. The x.cross(consFunc, nil) idiom
				// builds the one-element list (x).
				ret = env.setVariable(SymbolAtoms.ImportSegmentSymbol,
					env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.ImportSegmentSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.ImportSymbol).apply(((Sexp) AnalysisConstants.InteropServicesNamespace).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
				break;
			case 3719:
				ret = Globals.TRUE;
				break;
			case 3720:
				ret = Globals.FALSE;
				break;
			}
			return ret;
		}

		/// <summary>
		/// Argument matcher for closure 3, which accepts exactly two arguments. The first is bound
		/// to MappedAttributes unchecked. The second must be a segment whose first element has the
		/// shape (New (Call (IdDecl DispIdAttributeName) v)); v becomes Value and the remaining
		/// elements become Rest. Zero, one, or three or more arguments fail.
		/// </summary>
		public Flowable MatchVariableAndTail(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchTailSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom is accepted; any other expression, such as a plain list, fails
			// the match.
			if (exp is SegmentAtom)
			{
				return MatchSegmentSequence(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the first segment element, then continues each successful frame through call
			// label 11 with the rest of the segment, which binds Rest. An empty segment fails
			// because there is no first element.
			if (exp != Compound.nil)
			{
				return MatchFunctorOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is bound to a new SegmentAtom running from exp to nil. For a segment [x y z]
			// whose x matched, Rest covers [y z].
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression counts as a match on NewSymbol and
			// is cast to Compound so its operand list can be checked; null fails the match.
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.NewSymbol)) != null ? MatchFunctorTail(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchFunctorOperandA(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorOperandA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null ? MatchFunctorPairTail(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchFunctorPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the first Call operand against (IdDecl DispIdAttributeName). It then
			// continues through call label 10 with the remaining operands, which must hold exactly
			// one value.
			if (exp != Compound.nil)
			{
				return MatchFunctorOperandB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For operands (v) this binds Value to v; for () or (v w) it fails.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ValueSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorOperandB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null ? MatchEmptyDefault(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchEmptyDefault(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds without new bindings only when the IdDecl operand list is exactly one
			// element, equal by equalp to DispIdAttributeName.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AnalysisConstants.DispIdAttributeName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 3, run in an environment holding MappedAttributes, Value and Rest. It
		/// first updates the ImportSegmentSymbol variable as needed, then returns a call to
		/// SelectPropertyAttributes.
		/// </summary>
		public Flowable ExecuteQueryRule(Environment env, Globals globals)
		{
			// RunAssertion's truth value passes through two ifinternalfunction steps whose labels
			// resolve in ifmethod. The first maps it onto TRUE or FALSE; the second chooses
			// between 3722, which appends the import, and 3721, which does nothing.
			// forceAllSolutions evaluates the lazy stream so the setVariable happens before the
			// result below is built.
			RunAssertion(env, globals).flatmap(new ifinternalfunction(3720, 3719, this, env, globals)).flatmap(new ifinternalfunction(3722, 3721, this, env, globals)).forceAllSolutions();
			// SelectPropertyAttributes receives two arguments. The first is a segment of
			// MappedAttributes with AttributeMarker(DispIdName, Arrow(Value)) appended; the second
			// is the Rest segment left over from the match.
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Sexp) AnalysisConstants.DispIdName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.ValueSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Tests whether the current value of ImportSegmentSymbol is a segment containing an
		/// element (ImportSymbol InteropServicesNamespace). It returns TRUE when one is found.
		/// KeepFrame returns the frame it receives, and both remaining paths return FALSE.
		/// </summary>
		public Flowable RunAssertion(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolAtoms.ImportSegmentSymbol).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ((res = MatchSegmentOperand(sexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Globals.TRUE;
			}
			else if ((res = KeepFrame(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Globals.FALSE;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Segment search that binds StatementSlotOne to a SegmentAtom running from the start iseg
		/// to the current position exp, then tries MatchListItems at each position in turn. At the
		/// first position that matches, it returns those frames interleaved with a GenericPromise
		/// (call label 9) that resumes one element later, so later matches come lazily. For [a b c]
		/// where only b matches, the try at [a b c] fails and exp moves to [b c]. StatementSlotOne
		/// then covers [a], and the promise later restarts at [c].
		/// </summary>
		public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame loopframe = cframe;
			Flowable res = null;
			SegmentAtom newExp = new SegmentAtom(iseg, exp);
			{
				// The binding holds newExp itself, and setEnd below moves its end as exp advances,
				// so the bound prefix tracks the position being tried.
				cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, (Flowable) newExp));
				while (exp != Compound.nil)
				{
					if ((res = MatchListItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return res.interleave(new GenericPromise(this, 9, exp, iseg, loopframe, env, globals));
					}
					exp = exp.cdr;
					newExp.setEnd(exp);
				}
				// Reached with exp equal to nil, where MatchListItems returns the empty stream, so
				// a search that finds nothing fails.
				return MatchListItems(exp, cframe, env, globals);
			}
		}

		public Flowable MatchListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The element at this position must match (ImportSymbol InteropServicesNamespace).
			// Each resulting frame continues through call label 8, which binds StatementSlotTwo to
			// the elements after it.
			if (exp != Compound.nil)
			{
				return MatchLeadItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentSingle(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentSingle(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchLeadItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ImportSymbol)) != null ? MatchLeadOperand(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchLeadOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The import must have exactly one operand, equal by equalp to
			// InteropServicesNamespace.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AnalysisConstants.InteropServicesNamespace))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Argument matcher for closure 2, with the same two-argument layout as
		/// MatchVariableAndTail. It requires the first segment element to be (New (Call (IdDecl
		/// HelpAttributeName) u l)), binds u and l to Url and Link, and binds the remaining
		/// elements to Rest.
		/// </summary>
		public Flowable MatchPairArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchSegmentPairOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentPairOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentPairList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentPairList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchPairHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPairSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.NewSymbol)) != null ? MatchPairTail(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchPairTailHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairTailHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null ? MatchPairRest(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// After (IdDecl HelpAttributeName) matches, label 5 requires the remaining Call
				// operands to be exactly two.
				return MatchPairFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For operands (u l), Length is 2, so Url is bound to u and Link to l; for (u) or (u l
			// m) the match fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.UrlSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.LinkSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null ? MatchPairEnd(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchPairEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AnalysisConstants.HelpAttributeName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 2, where order matters. Ref is defined first because the next two steps
		/// look it up. Each step is forced with forceAllSolutions so its side effects take place
		/// before the return expression is built.
		/// </summary>
		public Flowable DefineAndRunQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolAtoms.RefSymbol, env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdDeclSymbol).apply(((Sexp) AnalysisConstants.ComName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AnalysisConstants.MsName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AnalysisConstants.WfcName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AnalysisConstants.CoreName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AnalysisConstants.HelpAttributeName).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			// Ref was just defined as a nested Dot chain. Dot is applied four times, starting from
			// IdDecl(ComName) and adding MsName, WfcName, CoreName and HelpAttributeName in that
			// order. Here the function from MUtils.theexecuting, built with
			// SetContextClassificationSymbol and Ref, is applied to the single argument TypeName.
			MUtils.theexecuting(new Compound(SymbolAtoms.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.RefSymbol)).apply(env.lookupVariable(SymbolAtoms.TypeNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies the Arrow function to Ref; only its forced side effects matter, since the
			// result is not kept.
			env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.RefSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns SelectPropertyAttributes applied to two arguments: the MappedAttributes
			// segment with AttributeMarker(SupportClassHelpName, Url, Link) appended, and the Rest
			// segment.
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Sexp) AnalysisConstants.SupportClassHelpName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.UrlSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.LinkSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Argument matcher for closure 1, with the same layout as MatchPairArgs. The difference is
		/// that the Call operands after (IdDecl HelpAttributeName) must be exactly one, bound to
		/// Url.
		/// </summary>
		public Flowable MatchInputPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchInputSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchInputSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchInputList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchInputList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchInputHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindInputSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindInputTerm(exp, exp, cframe, env, globals);
		}

		public Flowable BindInputTerm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchInputHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.NewSymbol)) != null ? MatchInputTail(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchInputTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchInputOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchInputOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null ? MatchInputRest(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchInputRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 2 continues with BindInputSingle on the remaining Call operands; label 3,
				// set up in MatchInputList, binds Rest.
				return MatchInputFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindInputSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.UrlSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchInputFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null ? MatchInputEnd(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchInputEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AnalysisConstants.HelpAttributeName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 1. It runs the same three forced steps as DefineAndRunQuery in the same
		/// order, but its appended AttributeMarker carries only SupportClassHelpName and Url,
		/// because this rule binds no Link.
		/// </summary>
		public Flowable DefineQueryRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolAtoms.RefSymbol, env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdDeclSymbol).apply(((Sexp) AnalysisConstants.ComName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AnalysisConstants.MsName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AnalysisConstants.WfcName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AnalysisConstants.CoreName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AnalysisConstants.HelpAttributeName).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolAtoms.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.RefSymbol)).apply(env.lookupVariable(SymbolAtoms.TypeNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.RefSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Sexp) AnalysisConstants.SupportClassHelpName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.UrlSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Argument matcher for closure 0, which requires exactly two arguments. It succeeds only
		/// when the first argument is not a segment containing an (AttributeMarker BrowsableName x)
		/// element. In that case it binds MappedAttributes to the first argument and leaves the
		/// second unchecked. A first argument that is not a SegmentAtom makes the inner match fail,
		/// so the rule succeeds.
		/// </summary>
		public Flowable MatchTwoExpressionArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				// A successful inner match means the marker is already present, so the rule fails.
				if (MatchExpressionOperand(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchExpressionOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchExpressionList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchExpressionBindings(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same segment search as MatchSegmentList, with MarkerSlotOne holding the prefix before
		/// the tried position and call label 1 resuming one element later. Label 0 binds
		/// MarkerSlotTwo to the elements after a matched item.
		/// </summary>
		public Flowable MatchExpressionBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame loopframe = cframe;
			Flowable res = null;
			SegmentAtom newExp = new SegmentAtom(iseg, exp);
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MarkerSlotOne, (Flowable) newExp));
				while (exp != Compound.nil)
				{
					if ((res = MatchExpressionItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return res.interleave(new GenericPromise(this, 1, exp, iseg, loopframe, env, globals));
					}
					exp = exp.cdr;
					newExp.setEnd(exp);
				}
				return MatchExpressionItem(exp, cframe, env, globals);
			}
		}

		public Flowable MatchExpressionItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchExpressionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchExpressionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindExpressionSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindExpressionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.MarkerSlotTwo, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol)) != null ? MatchExpressionLengthTwo(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchExpressionLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The marker term must have exactly two operands, the first equal to BrowsableName;
			// the second may be anything. (BrowsableName t) succeeds, while (BrowsableName) or
			// (Other t) fails.
			if (exp.Length() == 2)
			{
				if (!exp.car.equalp(AnalysisConstants.BrowsableName))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 0: returns the MappedAttributes segment with
		/// AttributeMarker(BrowsableName, IdMarker(TrueKeyword)) appended. Paired with
		/// MatchTwoExpressionArgs, this adds the marker only to lists that lack it.
		/// </summary>
		public Flowable ExpandExpressionAppend(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Sexp) AnalysisConstants.BrowsableName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(((Sexp) AnalysisConstants.TrueKeyword).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Continuation entry point for the GenericInternalFunction and GenericPromise objects
		/// created above. The label selects the step, state holds the extra values given when the
		/// continuation was created, in order, and arg is the frame from the preceding match. For
		/// example, label 11 comes from MatchSegmentSequence with state [rest of segment, env,
		/// globals]. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
			case 0:
				ret = MatchExpressionSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 1:
				// Promise labels 1 and 9 carry [position, segment start, original frame, env,
				// globals] and resume the search at the element after the saved position.
				ret = MatchExpressionBindings(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 2:
				ret = BindInputSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 3:
				ret = BindInputSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 4:
				// Labels 4, 7 and 12 come from apply when exp is CallXOperatorSymbol. Each frame
				// is joined to the closure's own environment, stored in the shared
				// InternalFunction.addjoinresult field, and passed to the rule body with the
				// globals from state[0].
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret = DefineQueryRule(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 5:
				ret = MatchTwoArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 6:
				ret = MatchPairSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 7:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret = DefineAndRunQuery(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 8:
				ret = BindSegmentItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 9:
				ret = MatchSegmentList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 10:
				ret = MatchSingleBinding((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 11:
				ret = MatchWholeSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 12:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret = ExecuteQueryRule(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			}
			return ret;
		}
		/// <summary>
		/// Set by the constructor; apply switches on it to choose which argument matcher and rule
		/// body run, for the values 0 to 3.
		/// </summary>
		private int closureid = 0;

		public LogicClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args with the matcher for closureid and, on success, runs the rule body. When
		/// exp is not CallXOperatorSymbol, the body runs once in the environment joined with the
		/// first frame. When it is, the body is flatmapped over every frame in the match stream
		/// through call labels 12, 7 or 4, so each solution is evaluated.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable arg = null;
			switch (closureid)
			{
			case 3:
				arg = MatchVariableAndTail(args, env, globals);
				// The else below belongs to the inner if, so a failed match leaves ret null here
				// and is handled after the switch.
				if (arg != KStream.theEmptyStream)
				if (exp != SymbolAtoms.CallXOperatorSymbol)
				{
					ret = ExecuteQueryRule(env.adjoin((Frame) arg.getHead()), globals);
				}
				else
				{
					ret = arg.flatmap(new GenericInternalFunction(this, 12, globals));
				}
				break;
			case 2:
				arg = MatchPairArgs(args, env, globals);
				if (arg != KStream.theEmptyStream)
				if (exp != SymbolAtoms.CallXOperatorSymbol)
				{
					ret = DefineAndRunQuery(env.adjoin((Frame) arg.getHead()), globals);
				}
				else
				{
					ret = arg.flatmap(new GenericInternalFunction(this, 7, globals));
				}
				break;
			case 1:
				arg = MatchInputPair(args, env, globals);
				if (arg != KStream.theEmptyStream)
				if (exp != SymbolAtoms.CallXOperatorSymbol)
				{
					ret = DefineQueryRule(env.adjoin((Frame) arg.getHead()), globals);
				}
				else
				{
					ret = arg.flatmap(new GenericInternalFunction(this, 4, globals));
				}
				break;
			// Closure 0 has no CallXOperatorSymbol branch: on success its body runs once on the
			// first frame, whatever exp is.
			case 0:
				arg = MatchTwoExpressionArgs(args, env, globals);
				if (arg != KStream.theEmptyStream)
				ret = ExpandExpressionAppend(env.adjoin((Frame) arg.getHead()), globals);
				break;
			}
			// On a failed match, the result is the empty stream when exp is CallXOperatorSymbol
			// and exp itself when exp is another symbol; anything else throws.
			if (arg == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperatorSymbol)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					// The message is the text of exp, or "Out of the language" when exp is null.
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}
			return ret;
		}
	}
}
