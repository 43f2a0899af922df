/*
 * Runs a chain of pattern matches over list data held in environment variables and builds result
 * expressions from the bindings each match produces. Every matcher returns KStream.theEmptyStream
 * when it fails, or a Frame holding its bindings when it succeeds. Callers compare the result with
 * the empty stream by reference, then adjoin the head frame to the environment before going on.
 * RunSolutions logs around MatchAndApply, which leads through ResolveRule and ApplyRuleBody2.
 * ApplyRuleBody2 then re-enters the class through ifmethod, with ExpandTemplate scanning an
 * attribute segment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
	{
		using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class PatternClosure : ClosureAtom
		{
		/// <summary>
		/// Dispatches on the numeric label carried by an internal function; any label other than
		/// these two yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
			{
 Flowable _result_ = null;
switch(label)
{
		case 3729:
			{
			_result_ = this.ExpandTemplate(env, globals);
			break;
			}
		case 3730:
			{
			// Builds the same nested call as the fallback branches of MatchAndApply and
			// ResolveRule: Segment applied to AttributeMarker, which is applied to ToolboxItemName
			// and the result of IdMarker on TrueKeyword.
			_result_ = env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.ToolboxItemName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.TrueKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			break;
			}
}
return _result_;
}
		/// <summary>
		/// Starts from an empty frame and binds the whole list as one segment.
		/// </summary>
		public Flowable BindExpression(Compound exp, Environment env, Globals globals)
			{
			Frame frame = PairFrame.nil;
			return this.BindSegmentFrame(exp, exp, frame, env, globals);
			}
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
			// A SegmentAtom ending at Compound.nil covers all of exp, so AnythingSymbol receives
			// the entire list.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.AnythingSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
			}
		/// <summary>
		/// Returns the runtime's false value rather than an empty stream.
		/// </summary>
		public Flowable Fail(Environment env, Globals globals)
			{
			return Globals.FALSE;
			}
		/// <summary>
		/// Succeeds only for a one-element list: for (x), ClassInfoSymbol is bound to x, while ()
		/// and (x y) both yield the empty stream.
		/// </summary>
		public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
			{
			Frame V = PairFrame.nil;
			if (exp != Compound.nil)
				{
				if (exp.cdr == Compound.nil)
					{
					V = V.addBinding(new Binding(SymbolAtoms.ClassInfoSymbol, exp.car));
					return V;
					}
				else
					{
					return KStream.theEmptyStream;
					}
				}
			else
				{
				return KStream.theEmptyStream;
				}
			}
		public Flowable RunSolutions(Environment env, Globals globals)
			{
			// Forces a start-of-analysis warning built from a prefix, the current class name and a
			// suffix, so that it is emitted before matching begins.
			env.lookupVariable(SymbolAtoms.WarningDataSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.AnalyzingClassInfoForClassPrefix.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentClassNameSymbol).cross(Compound.consFunc, AnalysisConstants.SpacedPeriodSuffix.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ResultSymbol, this.MatchAndApply(env, globals))).forceAllSolutions();
			// The end message comes only after the line above has forced every solution into
			// ResultSymbol, so it brackets the whole analysis.
			env.lookupVariable(SymbolAtoms.WarningDataSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.EndAnalyzingClassInfoForClassPrefix.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentClassNameSymbol).cross(Compound.consFunc, AnalysisConstants.SpacedPeriodSuffix.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Reads the result back from the environment, where the line above stored it.
			return env.lookupVariable(SymbolAtoms.ResultSymbol);
			}
		/// <summary>
		/// Tries MatchTriple on the head of ClassInfoSymbol first, then KeepFrame, then gives up
		/// with false.
		/// </summary>
		public Flowable MatchAndApply(Environment env, Globals globals)
			{
			Frame frame;
			Sexp exp = env.lookupVariable(SymbolAtoms.ClassInfoSymbol).getHead();
			Flowable res;
			if ((res = this.MatchTriple(exp, frame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
				// Only the first frame of the match stream is used; ResolveRule sees its bindings
				// through the extended environment.
				env = env.adjoin((Frame)(object)res.getHead());
				return this.ResolveRule(env, globals);
				}
			else
				{
				// KeepFrame adds no bindings, so this branch yields the fixed fallback expression
				// below.
				if ((res = this.KeepFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
					env = env.adjoin((Frame)(object)res.getHead());
					return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.ToolboxItemName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.TrueKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					}
				else
					{
					return Globals.FALSE;
					}
				}
			}
		/// <summary>
		/// Ignores expr and returns the given frame unchanged.
		/// </summary>
		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
			return cframe;
			}
		/// <summary>
		/// Looks up the method declarations of the current class, then tries ExpandSegment, then
		/// KeepSexpFrame, in that order.
		/// </summary>
		public Flowable ResolveRule(Environment env, Globals globals)
			{
			// Passes a one-element list holding the ClassInfoMethodDecls symbol, together with the
			// current class, to the runtime matcher and keeps the head of the result.
			Sexp obj = global::Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(SymbolAtoms.ClassInfoMethodDeclsSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).getHead();
			Flowable V;
			Frame V2;
			if ((V = this.ExpandSegment(obj, V2 = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
				return this.ApplyRuleBody2(env.adjoin((Frame)(object)V.getHead()), globals);
				}
			else
				{
				// Reached only when ExpandSegment produced no frame.
				if ((V = this.KeepSexpFrame(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
					env = env.adjoin((Frame)(object)V.getHead());
					return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.ToolboxItemName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.TrueKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					}
				else
					{
					return Globals.FALSE;
					}
				}
			}
		/// <summary>
		/// Like KeepFrame, it returns its frame untouched.
		/// </summary>
		public Flowable KeepSexpFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
			return cframe;
			}
		/// <summary>
		/// Concatenates the three slot values, groups them and stores the result in
		/// AllClassAttributesSymbol. The result is forced first because ExpandTemplate reads that
		/// variable later.
		/// </summary>
		public Flowable ApplyRuleBody2(Environment env, Globals globals)
			{
			((Sexp)env.defineVariable(SymbolAtoms.AllClassAttributesSymbol, env.lookupVariable(SymbolAtoms.GroupClassAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.SlotOne).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.SlotTwo).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.SlotThree).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			// For each solution of EmptySegment on the class attributes, ifinternalfunction is
			// built with labels 3730 and 3729, the two cases ifmethod handles.
			return env.lookupVariable(SymbolAtoms.EmptySegmentSymbol).apply(env.lookupVariable(SymbolAtoms.ClassAttributesSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap((InternalFunction)(new ifinternalfunction(3730, 3729, this, env, globals)));
			}
		/// <summary>
		/// Selects property attributes from AllClassAttributes followed by ClassAttributes and
		/// works on the head of that selection.
		/// </summary>
		public Flowable ExpandTemplate(Environment env, Globals globals)
			{
			Sexp obj = env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AllClassAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.ClassAttributesSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable V;
			Frame V2;
			if ((V = this.MatchSegmentAtom4(obj, V2 = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
				env = env.adjoin((Frame)(object)V.getHead());
				// Rebuilds the segment as the prefix bound to ArgSlotOne, then a PrintWarning call
				// for the persistable attribute name, then the rest bound to ArgSlotTwo.
				return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.ArgSlotOne).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PrintWarningSymbol).apply(env.lookupVariable(SymbolAtoms.LogEventAttNotValidSymbol).cross(Compound.consFunc, AnalysisConstants.PersistableAttributeName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgSlotTwo).cross(Compound.appendFunc, Compound.nil))), null, globals);
				}
			else
				{
				// If the selection is not a SegmentAtom, or no element in it matched, BindTail
				// binds it to ElseSymbol, so it is returned unchanged.
				if ((V = this.BindTail(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
					env = env.adjoin((Frame)(object)V.getHead());
					return env.lookupVariable(SymbolAtoms.ElseSymbol);
					}
				else
					{
					return Globals.FALSE;
					}
				}
			}
		/// <summary>
		/// Binds expr itself, not a segment of it.
		/// </summary>
		public Flowable BindTail(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ElseSymbol, expr));
			return cframe;
			}
		/// <summary>
		/// Only a SegmentAtom can match; its list is scanned by MatchSegmentsLoop with the whole
		/// list as both start and cursor.
		/// </summary>
		public Flowable MatchSegmentAtom4(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			if (exp is SegmentAtom)
				{
				return this.MatchSegmentFrame((((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
				}
			else
				{
				return KStream.theEmptyStream;
				}
			}
		public Flowable MatchSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			return this.MatchSegmentsLoop(exp, exp, cframe, env, globals);
			}
		/// <summary>
		/// Searches for the first element that matches. ArgSlotOne is bound to the prefix before
		/// it. For (a b c) where only b matches: prefix () fails at a, then the prefix grows to (a)
		/// and the match succeeds at (b c).
		/// </summary>
		public Flowable MatchSegmentsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
			Frame frame = cframe;
			Flowable V = null;
			// The prefix begins empty, running from iseg up to exp.
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgSlotOne, segmentAtom));
			while (exp != Compound.nil)
				{
				if ((V = this.MatchSequence2(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
					Flowable forzable = V;
					PatternClosure outerThis = this;
					var genericPromise = new GenericPromise(
						outerThis, 132, (object[]) (new object[] {exp, iseg, frame, env, globals})
					);
				// The first match is returned at once, interleaved with a GenericPromise holding
				// the current cursor and the original frame.
				return forzable.interleave(
					genericPromise
					);
					}
			
				// The same atom was already bound to ArgSlotOne, so moving its end grows the
				// prefix that the binding refers to.
				segmentAtom.setEnd(exp.cdr);
				exp = exp.cdr;
				}
			// Here exp is nil, so this returns the empty stream, meaning no element matched.
			return this.MatchSequence2(exp, cframe, env, globals);
			}
		/// <summary>
		/// Matches the head element and feeds each resulting frame, along with the tail exp.cdr, to
		/// a GenericInternalFunction tagged 131.
		/// </summary>
		public Flowable MatchSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if (exp != Compound.nil)
				{
				Flowable V = this.MatchFunctor(exp.car, cframe, env, globals);
				PatternClosure outerThis = this;
				var genericInternalFunction = new GenericInternalFunction(
					outerThis, 131, (object[]) (new object[] {exp.cdr, env, globals})
				);
				return V.flatmap(
					genericInternalFunction
				);
				}

			else
				{
				return KStream.theEmptyStream;
				}
			}
		/// <summary>
		/// Binds ArgSlotTwo to the entire remaining list.
		/// </summary>
		public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			return this.BindSegmentRest3(exp, exp, cframe, env, globals);
			}
		public Flowable BindSegmentRest3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgSlotTwo, new SegmentAtom(exp, Compound.nil)));
			return cframe;
			}
		/// <summary>
		/// Accepts only an expression that the runtime helper recognizes with AttributeMarkerSymbol
		/// as its functor, then checks its argument list.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			object obj = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol);
			if (obj != null)
				{
				Compound exp2 = ((Compound)obj);

				return this.CheckSingleArgument(exp2.cdr, cframe, env, globals);
				}
			else
				{
				return KStream.theEmptyStream;
				}
			}
		/// <summary>
		/// The argument list must have exactly two items, and the first must equal
		/// DesignerSerializationVisibilityAttributeName; the second is not inspected.
		/// </summary>
		public Flowable CheckSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if (exp.Length() == 2)
				if (!exp.car.equalp(AnalysisConstants.DesignerSerializationVisibilityAttributeName)) 
					return KStream.theEmptyStream; 
				else
					{
					// These steps change only the local exp; the frame is returned with no new
					// bindings.
					exp = exp.cdr;
					exp = exp.cdr;
					return cframe;
					}
			else
				{
				return KStream.theEmptyStream;
				}
			}
		}
	}
