/*
 * Rewrites attribute lists in a class's declarations by pattern matching over s-expressions. Each
 * matcher returns either a frame of bindings or KStream.theEmptyStream for failure. Evaluate2
 * collects the current class's method and property declarations into a Bag and tries three
 * matchers in order. It adjoins the first frame of the first non-empty result to the environment
 * and then evaluates that branch. The segment expanders walk a list one position at a time,
 * binding the prefix seen so far to a slot symbol, and at the first position that matches they
 * interleave the result with a promise that resumes the search later. Element matchers chain
 * through flatmap and pass the rest of the list to a continuation object, so bindings pile up in
 * the frame as each element matches.
 */
using Zenletia.Kablok.Runtime.utils ;
using Zenletia.Kablok.Runtime.matcher ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class PatternClosure : ClosureAtom
	{
		public Flowable Evaluate2 (Environment env, Globals globals)
		{
			// The pattern is the head of the stream from applying Bag to a two-element list: the
			// method declarations and the property declarations of the class bound to
			// CurrentClassSymbol, each got by executing a one-element form with that class as
			// operand.
			Sexp pattern = ((Sexp)(env.lookupVariable(SymbolAtoms.BagSymbol).apply(MUtils.theexecuting(new Compound((Sexp) SymbolAtoms.ClassInfoMethodDeclsSymbol, (Compound) Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).cross(Compound.consFunc, MUtils.theexecuting(new Compound((Sexp) SymbolAtoms.ClassInfoPropertyInfoDeclsSymbol, (Compound) Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals).getHead()));
			Flowable matched = null;
			Frame emptyFrame = PairFrame.nil;
			// Only the first frame of a successful match is adjoined, and later frames in the
			// stream are dropped. The branches are tried top to bottom and the first non-empty
			// stream wins, so their order decides the result.
			if ((matched = MatchOperandList(pattern, emptyFrame, env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(matched).getHead());
					return EvaluateTopLevel(env,globals) ;
				}
			else if ((matched = MatchAlternativeFunctor(pattern, emptyFrame, env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(matched).getHead());
					return EvaluateAlternative(env,globals) ;
				}
			else if ((matched = PassThroughFrame(pattern, PairFrame.nil, env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(matched).getHead());
					// Returns Segment applied to one AttributeMarker form whose arguments are
					// BrowsableName and IdMarker applied to FalseKeyword.
					return ((env.lookupVariable(SymbolAtoms.SegmentSymbol)).apply((env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol)).apply(((Sexp)(AnalysisConstants.BrowsableName)).cross(Compound.consFunc, ((env.lookupVariable(SymbolAtoms.IdMarkerSymbol)).apply(((Sexp)(AnalysisConstants.FalseKeyword)).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals)).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals));
				}
			else return Globals.FALSE ;
		}
		/// <summary>
		/// Never inspects expr: it hands the incoming frame back unchanged.
		/// </summary>
		public Flowable PassThroughFrame (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvaluateAlternative (Environment env, Globals globals)
		{
			// attributes is the head of the stream from applying SelectPropertyAttributes to a
			// one-element list holding the value of EventAttributes.
			Sexp attributes = ((Sexp)(((env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol)).apply(((env.lookupVariable(SymbolAtoms.EventAttributesSymbol)).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals)).getHead()));
			Flowable matched = null;
			Frame emptyFrame = PairFrame.nil;
			if ((matched = MatchSegmentExpression(attributes, emptyFrame, env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(matched).getHead());
					// Splices ArgSlotOne, then the PrintWarning result for LogEventAttNotValid and
					// PersistableAttributeName, then ArgSlotTwo into one list passed to Segment;
					// this expression does not itself copy in the matched element.
					return ((env.lookupVariable(SymbolAtoms.SegmentSymbol)).apply(((env.lookupVariable(SymbolAtoms.ArgSlotOne)).cross(Compound.appendFunc, (((env.lookupVariable(SymbolAtoms.PrintWarningSymbol)).apply(((env.lookupVariable(SymbolAtoms.LogEventAttNotValidSymbol)).cross(Compound.consFunc, (((Sexp)(AnalysisConstants.PersistableAttributeName)).cross(Compound.consFunc, (Flowable) Compound.nil)))), null, globals)).cross(Compound.consFunc, ((env.lookupVariable(SymbolAtoms.ArgSlotTwo)).cross(Compound.appendFunc, (Flowable) Compound.nil)))))), null, globals));
				}
			else if ((matched = BindExpression(attributes, PairFrame.nil, env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(matched).getHead());
					// BindExpression bound the whole attributes value to ElseSymbol, so this
					// branch returns attributes unchanged.
					return (env.lookupVariable(SymbolAtoms.ElseSymbol));
				}
			else return Globals.FALSE ;
		}
		public Flowable BindExpression (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ElseSymbol, (Flowable)expr));
			return cframe;
		}
		public Flowable MatchSegmentExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A value that is not a segment fails here, and EvaluateAlternative then falls through
			// to BindExpression.
			if (exp is SegmentAtom)
				{
					return ExpandSegment3((exp as SegmentAtom).segmentValue(), cframe, env,globals) ;
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable ExpandSegment3 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentFrom(exp, exp, cframe, env,globals);
		}
		public Flowable ExpandSegmentFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame xcframe = cframe;
			Flowable temp ;
			// The segment starts empty, since begin and end are both iseg, and it is bound into
			// cframe before the loop. setEnd then changes that same object, so the binding grows
			// as the loop moves on. Example: for (a b c) with a match at b, the second pass has
			// exp = (b c) and the segment holds (a).
			SegmentAtom segment = (new SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgSlotOne, (Flowable) segment));
			for ( ; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))
				{
					if ((temp = ExpandFirstMatch(exp, cframe, env,globals)) != KStream.theEmptyStream)
						{
							// The promise captures xcframe, the frame from before ArgSlotOne was
							// added, together with the current position. Later matches further
							// along the list are then produced lazily and merged with these
							// results.
							return ((Flowable)temp).interleave((Forzable)(new GenericPromise(this, 106, new object [] {exp, iseg, xcframe, env, globals}) ));
						}
				}
			// Reached only when exp is nil, so this always yields the empty stream.
			return ExpandFirstMatch(exp, cframe, env,globals) ;
		}
		public Flowable ExpandFirstMatch (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				{
					// The head element must match. The continuation object carries exp.cdr, so the
					// rest of the list is matched against each frame the head produces.
					return (MatchFunctorHead3(exp.car, cframe, env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 105, new object [] {exp.cdr, env, globals}) )));
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable BindSegmentFrame (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env,globals);
		}
		public Flowable BindSegmentValue (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			 // Binds ArgSlotTwo to the segment running from exp to the end of the list; iseg is
			 // not used here.
			 return (cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgSlotTwo, (Flowable) (new SegmentAtom(exp, Compound.nil)) )));
		}
		public Flowable MatchFunctorHead3 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not a form headed by
			// AttributeMarker. Otherwise its result is cast to Compound and its cdr holds the
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.AttributeMarkerSymbol)) != null)
				{
					return CheckTwoElementForm(((Compound)(exp)).cdr, cframe, env,globals);
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable CheckTwoElementForm (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for exactly two arguments whose first equals
			// DesignerSerializationVisibilityAttributeName under equalp; the second argument is
			// neither checked nor bound.
			if ((exp.Length() == 2))
				{
					if (!exp.car.equalp((Sexp) AnalysisConstants.DesignerSerializationVisibilityAttributeName))
						{
							return KStream.theEmptyStream ;
						}
					else
						{
							return cframe;
						}
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable MatchAlternativeFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.BagSymbol)) != null)
				{
					return ExpandAlternativeTail(((Compound)(exp)).cdr, cframe, env,globals);
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable ExpandAlternativeTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				{
					// Only the first Bag argument is matched here; the remaining arguments go to
					// the continuation.
					return (MatchSegmentAtom2(exp.car, cframe, env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 104, new object [] {exp.cdr, env, globals}) )));
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable MatchSingleElement3 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a list of exactly one element; an empty or longer list fails.
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
				{
					return MatchSegmentElement(exp.car, cframe, env,globals);
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable MatchSegmentElement (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				{
					return ExpandSingleSegment((exp as SegmentAtom).segmentValue(), cframe, env,globals) ;
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable ExpandSingleSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentList(exp, exp, cframe, env,globals);
		}
		public Flowable ExpandSegmentList (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame xcframe = cframe;
			Flowable temp ;
			SegmentAtom segment = (new SegmentAtom(iseg, exp));
			// Same walk as ExpandSegmentFrom, except the prefix is bound to FieldSlotOne and each
			// candidate must be a FieldsDecl form.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.FieldSlotOne, (Flowable) segment));
			for ( ; (exp != Compound.nil); exp = exp.cdr, segment.setEnd(exp))
				{
					if ((temp = ExpandListHead(exp, cframe, env,globals)) != KStream.theEmptyStream)
						{
							return ((Flowable)temp).interleave((Forzable)(new GenericPromise(this, 103, new object [] {exp, iseg, xcframe, env, globals}) ));
						}
				}
			return ExpandListHead(exp, cframe, env,globals) ;
		}
		public Flowable ExpandListHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				{
					return (MatchTailFunctor(exp.car, cframe, env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 102, new object [] {exp.cdr, env, globals}) )));
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable BindTailSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailValue(exp, exp, cframe, env,globals);
		}
		public Flowable BindTailValue (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			 // Binds FieldSlotTwo to the tail from exp to nil, mirroring BindSegmentValue.
			 return (cframe = cframe.addBinding(new Binding(SymbolAtoms.FieldSlotTwo, (Flowable) (new SegmentAtom(exp, Compound.nil)) )));
		}
		public Flowable MatchTailFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.FieldsDeclSymbol)) != null)
				{
					return ExpandTailList(((Compound)(exp)).cdr, cframe, env,globals);
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable ExpandTailList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				{
					return (MatchSegmentForm2(exp.car, cframe, env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 101, new object [] {exp.cdr, env, globals}) )));
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable ExpandConjunctionTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				{
					// Elements are matched one at a time by MatchKeywordTerminal, with the rest
					// passed on. An empty list fails instead of succeeding.
					return (MatchKeywordTerminal(exp.car, cframe, env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 100, new object [] {exp.cdr, env, globals}) )));
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable MatchSingleTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
				{
					return MatchTailElement(exp.car, cframe, env,globals);
				}
			else return KStream.theEmptyStream ;
		}
		public Flowable MatchTailElement (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The arguments of a FieldDecl form go to EvaluateSequence2 together with the current
			// frame.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.FieldDeclSymbol)) != null)
				{
					return EvaluateSequence2(((Compound)(exp)).cdr, cframe, env,globals);
				}
			else return KStream.theEmptyStream ;
		}
	} // class PatternClosure
} // package pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
