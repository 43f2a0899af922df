/*
 * Rewrites an argument list by finding one element that is itself a list headed by an operator
 * symbol, using one of four pattern rules chosen by closureid. Ids 3 and 2 accept MultiplySymbol,
 * DivideSymbol or ModuloSymbol heads, and ids 1 and 0 accept AddSymbol or SubtractSymbol. Each
 * match fills a frame with Slot1 (the elements before the matched one), FunctionTwoSymbol (its
 * head), Slot3 (its arguments) and Slot2 (the elements after it). Matching is lazy: every stage
 * returns a Flowable of frames, and later positions, later alternatives and follow-up binding
 * steps are deferred as GenericPromise or GenericInternalFunction objects carrying a numeric label
 * and a state array, which call() dispatches back to the right method. apply runs the id's
 * matcher, adjoins a resulting frame to the closure's env and builds the replacement list from the
 * slots, or falls back to the empty stream, the symbol itself or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// All per-call data travels in method parameters or in the state arrays of deferred objects;
	/// the only instance data read is closureid and the env inherited from ClosureAtom.
	/// </summary>
	public class EvaluationClosure2:ClosureAtom
	{
		/// <summary>
		/// Entry for closure id 3. It starts from an empty frame, and passes the list both as iseg
		/// and as exp so that the first candidate has an empty Slot1 prefix.
		/// </summary>
		public Flowable EvaluateSegmentList(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe=PairFrame.nil;
			return EvaluateSegmentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries each position of exp in turn as the matched element. For (a (MultiplySymbol b c)
		/// d), if the second element is the first to match, the frame holds Slot1 = (a),
		/// FunctionTwoSymbol = MultiplySymbol, Slot3 = (b c) and Slot2 = (d).
		/// </summary>
		public Flowable EvaluateSegmentFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Saved before cframe is reassigned, so the deferred rescan starts from a frame that
			// lacks this call's Slot1 binding.
			Frame local_cframe=cframe;
			Flowable result;
			result=null;
			SegmentAtom segment;
			// Slot1 spans the cells from iseg up to the candidate position. The frame holds this
			// same object, so setEnd in the loop moves the bound prefix along with exp without
			// rebuilding the frame.
			segment=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,segment));
			// Only a result that is the KStream.theEmptyStream object lets the scan move to the
			// next cell; the first other result ends the loop.
			for(;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))
				if((result=EvaluateFormList(exp,cframe,env,globals))!=KStream.theEmptyStream)
					{
						Flowable localResult=result;
						// Matches at this position come first, interleaved with a deferred rescan.
						// Label 24 restarts EvaluateSegmentFrom at exp.cdr with the saved frame
						// and a new segment, so later positions are only explored when the stream
						// is forced.
						return localResult.interleave(new GenericPromise(this,24,new object[]{exp,iseg,local_cframe,env,globals}));
					}
			// The loop only ends here with exp at Compound.nil, for which EvaluateFormList yields
			// the empty stream.
			return EvaluateFormList(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches exp.car as an operator form, and label 23 then binds Slot2 in every frame
		/// produced. Compound.nil has no element and yields the empty stream.
		/// </summary>
		public Flowable EvaluateFormList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				{
					Flowable localResult;
					localResult=EvaluateSexpHead(exp.car,cframe,env,globals);
					return localResult.flatmap(new GenericInternalFunction(this,23,new object[]{exp.cdr,env,globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateTailSegmentFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindTailSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Slot2 runs from exp to the end of the list: the outer elements after the matched
			// one.
			return cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable EvaluateSexpHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A non-null result from wfeCheckExpression is matched as a Compound; null gives no
			// frames.
			if((exp=(Sexp)WfeHelper.wfeCheckExpression(exp))!=null)
				return EvaluateCompoundForms((Compound)exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the form's head against the allowed operators, then label 22 binds Slot3 to the
		/// form's remaining elements. An empty form gives the empty stream.
		/// </summary>
		public Flowable EvaluateCompoundForms(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				{
					Flowable localResult;
					localResult=EvaluateHeadAlternatives(exp.car,cframe,env,globals);
					return localResult.flatmap(new GenericInternalFunction(this,22,new object[]{exp.cdr,env,globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRestSegments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRestSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// exp here is the form's cdr, so Slot3 is the operator's argument list.
			return cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Each frame accepted for the head gets FunctionTwoSymbol bound to that head through label
		/// 21.
		/// </summary>
		public Flowable EvaluateHeadAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable result;
			result=EvaluateMatchedAlternatives(exp,cframe,env,globals);
			return result.flatmap(new GenericInternalFunction(this,21,new object[]{exp,env,globals}));
		}
		public Flowable BindSexpBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The head is bound as matched, typed wrapper included; ResolveTopLevelAlternation
			// looks it up and applies it to Slot3.
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// Alternatives are chained lazily: MultiplySymbol is tested now, label 20 defers
		/// DivideSymbol, and that result in turn defers ModuloSymbol through label 19.
		/// </summary>
		public Flowable EvaluateMatchedAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame localFrame=cframe;
			Flowable result;
			result=null;
			result=MatchTerminalFirst(exp,cframe,env,globals);
			Flowable localResult=result;
			return localResult.interleave(new GenericPromise(this,20,new object[]{exp,localFrame,env,globals}));
		}
		/// <summary>
		/// Accepts exp when it equals ModuloSymbol, or when it is a typed expression whose inner
		/// expression equals it. On success the unchanged frame itself is returned as the result.
		/// </summary>
		public Flowable MatchTerminalEmpty(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!exp.equalp(OperatorSymbols.ModuloSymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.ModuloSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test as MatchTerminalEmpty, for DivideSymbol.
		/// </summary>
		public Flowable MatchTerminalSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!exp.equalp(OperatorSymbols.DivideSymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.DivideSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test, for MultiplySymbol; this is the first alternative tried.
		/// </summary>
		public Flowable MatchTerminalFirst(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!exp.equalp(OperatorSymbols.MultiplySymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.MultiplySymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Builds the replacement from the slots visible in env. FunctionTwoSymbol's value is
		/// applied to Slot3, that result is wrapped in a one-element list and passed to
		/// ParenSymbol's value, the outcome is consed onto Slot2, and Slot1 is appended in front.
		/// For the example above the list is a, then that ParenSymbol result, then d, and it is
		/// passed to PreIncrementSymbol's value.
		/// </summary>
		public Flowable ResolveTopLevelAlternation(Environment env,Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Entry for closure id 2: the same scan and the same three operators as id 3, using labels
		/// 12 to 18.
		/// </summary>
		public Flowable EvaluateSegmentListPlain(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe=PairFrame.nil;
			return EvaluateSegmentSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Parallel to EvaluateSegmentFrom: Slot1 is the shared moving prefix, and local_cframe is
		/// the frame the deferred rescan restarts from.
		/// </summary>
		public Flowable EvaluateSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame local_cframe=cframe;
			Flowable result;
			result=null;
			SegmentAtom segment;
			segment=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,segment));
			for(;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))
				if((result=EvaluateFormSequence(exp,cframe,env,globals))!=KStream.theEmptyStream)
					{
						Flowable localResult=result;
						// Label 17 resumes the scan at exp.cdr.
						return localResult.interleave(new GenericPromise(this,17,new object[]{exp,iseg,local_cframe,env,globals}));
					}
			return EvaluateFormSequence(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches exp.car, then label 16 binds Slot2 to the cells after it.
		/// </summary>
		public Flowable EvaluateFormSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				{
					Flowable localResult;
					localResult=EvaluateFormWithWfe(exp.car,cframe,env,globals);
					return localResult.flatmap(new GenericInternalFunction(this,16,new object[]{exp.cdr,env,globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindFormSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindFormSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Slot2 is every outer element after the matched one.
			return cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable EvaluateFormWithWfe(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a non-null result from wfeCheckExpression is matched, as a Compound.
			if((exp=(Sexp)WfeHelper.wfeCheckExpression(exp))!=null)
				return EvaluateFormCompound((Compound)exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// After the head is matched, label 15 binds Slot3 to the form's arguments.
		/// </summary>
		public Flowable EvaluateFormCompound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				{
					Flowable localResult;
					localResult=EvaluateHeadSegment(exp.car,cframe,env,globals);
					return localResult.flatmap(new GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRemainingForms(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRemainingSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindRemainingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Label 14 binds FunctionTwoSymbol to the matched head in each frame.
		/// </summary>
		public Flowable EvaluateHeadSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable result;
			result=EvaluateSexpAlternatives(exp,cframe,env,globals);
			return result.flatmap(new GenericInternalFunction(this,14,new object[]{exp,env,globals}));
		}
		public Flowable BindSexpSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
		}
		/// <summary>
		/// MultiplySymbol is tested now; label 13 in call tests DivideSymbol and defers
		/// ModuloSymbol through label 12.
		/// </summary>
		public Flowable EvaluateSexpAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame localFrame=cframe;
			Flowable result;
			result=null;
			result=MatchFirstAlternative(exp,cframe,env,globals);
			Flowable localResult=result;
			return localResult.interleave(new GenericPromise(this,13,new object[]{exp,localFrame,env,globals}));
		}
		public Flowable MatchEmptyPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts ModuloSymbol, bare or as a typed expression's inner expression.
			if(!exp.equalp(OperatorSymbols.ModuloSymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.ModuloSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSymbolAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts DivideSymbol, bare or typed.
			if(!exp.equalp(OperatorSymbols.DivideSymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.DivideSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchFirstAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts MultiplySymbol, bare or typed.
			if(!exp.equalp(OperatorSymbols.MultiplySymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.MultiplySymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ResolveRuleAlternation(Environment env,Globals globals)
		{
			// Same construction as ResolveTopLevelAlternation, except that the final list goes to
			// NotSymbol's value.
			return env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Entry for closure id 1, using labels 6 to 11; only AddSymbol and SubtractSymbol heads
		/// match.
		/// </summary>
		public Flowable EvaluateRuleSegments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe=PairFrame.nil;
			return EvaluateRuleSequence(exp,exp,cframe,env,globals);
		}
		public Flowable EvaluateRuleSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame local_cframe=cframe;
			Flowable result;
			result=null;
			SegmentAtom segment;
			segment=new SegmentAtom(iseg,exp);
			// Slot1 is the moving prefix, as in EvaluateSegmentFrom.
			cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,segment));
			for(;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))
				if((result=EvaluateRuleForm(exp,cframe,env,globals))!=KStream.theEmptyStream)
					{
						Flowable localResult=result;
						// Label 10 resumes the scan at exp.cdr with the saved frame.
						return localResult.interleave(new GenericPromise(this,10,new object[]{exp,iseg,local_cframe,env,globals}));
					}
			return EvaluateRuleForm(exp,cframe,env,globals);
		}
		public Flowable EvaluateRuleForm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				{
					Flowable localResult;
					localResult=EvaluateRuleSexp(exp.car,cframe,env,globals);
					// Label 9 binds Slot2 to the elements after the match.
					return localResult.flatmap(new GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRuleTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRuleTail(exp,exp,cframe,env,globals);
		}
		public Flowable BindRuleTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable EvaluateRuleSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a non-null result from wfeCheckExpression is matched, as a Compound.
			if((exp=(Sexp)WfeHelper.wfeCheckExpression(exp))!=null)
				return EvaluateRuleCompound((Compound)exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRuleCompound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				{
					Flowable localResult;
					localResult=EvaluateRuleHead(exp.car,cframe,env,globals);
					// Label 8 binds Slot3 to the form's arguments.
					return localResult.flatmap(new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRuleRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRuleRest(exp,exp,cframe,env,globals);
		}
		public Flowable BindRuleRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable EvaluateRuleHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable result;
			result=EvaluateRuleAlternatives(exp,cframe,env,globals);
			// Label 7 binds FunctionTwoSymbol to the matched head.
			return result.flatmap(new GenericInternalFunction(this,7,new object[]{exp,env,globals}));
		}
		public Flowable BindRuleSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// There are only two alternatives here: AddSymbol is tested now and SubtractSymbol is
		/// deferred through label 6.
		/// </summary>
		public Flowable EvaluateRuleAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame localFrame=cframe;
			Flowable result;
			result=null;
			result=MatchRuleSymbol(exp,cframe,env,globals);
			Flowable localResult=result;
			return localResult.interleave(new GenericPromise(this,6,new object[]{exp,localFrame,env,globals}));
		}
		public Flowable MatchRuleEmpty(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts SubtractSymbol, bare or typed.
			if(!exp.equalp(OperatorSymbols.SubtractSymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.SubtractSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchRuleSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts AddSymbol, bare or typed.
			if(!exp.equalp(OperatorSymbols.AddSymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.AddSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ResolveSecondAlternation(Environment env,Globals globals)
		{
			// Same construction as ResolveTopLevelAlternation, with the final list passed to
			// PostDecrementSymbol's value.
			return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Entry for closure id 0, using labels 0 to 5, with the same two operators as id 1.
		/// </summary>
		public Flowable EvaluateSegmentRoot(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe=PairFrame.nil;
			return EvaluateSegmentRootSequence(exp,exp,cframe,env,globals);
		}
		public Flowable EvaluateSegmentRootSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame local_cframe=cframe;
			Flowable result;
			result=null;
			SegmentAtom segment;
			segment=new SegmentAtom(iseg,exp);
			// Slot1 is the moving prefix, as in EvaluateSegmentFrom.
			cframe=cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,segment));
			for(;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))
				if((result=EvaluateRootForm(exp,cframe,env,globals))!=KStream.theEmptyStream)
					{
						Flowable localResult=result;
						// Label 4 resumes the scan at exp.cdr with the saved frame.
						return localResult.interleave(new GenericPromise(this,4,new object[]{exp,iseg,local_cframe,env,globals}));
					}
			return EvaluateRootForm(exp,cframe,env,globals);
		}
		public Flowable EvaluateRootForm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				{
					Flowable localResult;
					localResult=EvaluateRootSexp(exp.car,cframe,env,globals);
					// Label 3 binds Slot2 to the elements after the match.
					return localResult.flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRootTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRootTail(exp,exp,cframe,env,globals);
		}
		public Flowable BindRootTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable EvaluateRootSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a non-null result from wfeCheckExpression is matched, as a Compound.
			if((exp=(Sexp)WfeHelper.wfeCheckExpression(exp))!=null)
				return EvaluateRootCompound((Compound)exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRootCompound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				{
					Flowable localResult;
					localResult=EvaluateRootHead(exp.car,cframe,env,globals);
					// Label 2 binds Slot3 to the form's arguments.
					return localResult.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRootRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRootRest(exp,exp,cframe,env,globals);
		}
		public Flowable BindRootRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable EvaluateRootHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable result;
			result=EvaluateRootAlternatives(exp,cframe,env,globals);
			// Label 1 binds FunctionTwoSymbol to the matched head.
			return result.flatmap(new GenericInternalFunction(this,1,new object[]{exp,env,globals}));
		}
		public Flowable BindRootSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp));
		}
		/// <summary>
		/// AddSymbol is tested now, and label 0 defers SubtractSymbol.
		/// </summary>
		public Flowable EvaluateRootAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame localFrame=cframe;
			Flowable result;
			result=null;
			result=MatchRootSymbol(exp,cframe,env,globals);
			Flowable localResult=result;
			return localResult.interleave(new GenericPromise(this,0,new object[]{exp,localFrame,env,globals}));
		}
		public Flowable MatchRootEmpty(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts SubtractSymbol, bare or typed.
			if(!exp.equalp(OperatorSymbols.SubtractSymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.SubtractSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchRootSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts AddSymbol, bare or typed.
			if(!exp.equalp(OperatorSymbols.AddSymbol))
				if(!exp.typedExpressionp()||!exp.getExpression().equalp(OperatorSymbols.AddSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ResolveThirdAlternation(Environment env,Globals globals)
		{
			// Same construction as ResolveTopLevelAlternation, with the final list passed to
			// PostIncrementSymbol's value.
			return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
		}
		/// <summary>
		/// Runs deferred work. Every label created in this class appears as a case here, and each
		/// case must read its state array in the layout built where that label was created. Promise
		/// labels take everything from state, while function labels take the frame produced by the
		/// previous stage from arg.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result=null;
			switch (label)
			{
			// Labels 0, 6, 12 and 19 test the last operator alternative, using the expression and
			// frame stored in state.
			case 0:
					result=MatchRootEmpty((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 1:
					// Labels 1, 7, 14 and 21 receive a frame that passed the operator test and
					// bind FunctionTwoSymbol into it.
					result=BindRootSexp((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 2:
					// Labels 2, 8, 15 and 22 bind Slot3, and labels 3, 9, 16 and 23 bind Slot2,
					// each into the frame given as arg.
					result=EvaluateRootRest((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 3:
					result=EvaluateRootTail((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 4:
					// Labels 4, 10, 17 and 24 restart the scan one cell past the position in
					// state[0], keeping the original iseg and the pre-scan frame.
					result=EvaluateSegmentRootSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 5:
					// Labels 5, 11, 18 and 25 serve apply's CallXOperatorSymbol path. The head of
					// arg is cast to a Frame and adjoined to the closure's env, the result is
					// stored in the static InternalFunction.addjoinresult, and the replacement is
					// built from it.
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=ResolveThirdAlternation(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 6:
					result=MatchRuleEmpty((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 7:
					result=BindRuleSexp((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 8:
					result=EvaluateRuleRest((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 9:
					result=EvaluateRuleTail((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 10:
					result=EvaluateRuleSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 11:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=ResolveSecondAlternation(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 12:
					result=MatchEmptyPattern((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 13:
					// Labels 13 and 20 test the middle operator and chain the last one, passing
					// their state values on in the same order.
					Flowable alternativeResult=MatchSymbolAlternative((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					result=alternativeResult.interleave(new GenericPromise(this,12,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 14:
					result=BindSexpSegment((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 15:
					result=EvaluateRemainingForms((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 16:
					result=EvaluateSegmentTail((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 17:
					result=EvaluateSegmentSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 18:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=ResolveRuleAlternation(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 19:
					result=MatchTerminalEmpty((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 20:
					Flowable terminalResult=MatchTerminalSymbol((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					result=terminalResult.interleave(new GenericPromise(this,19,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 21:
					result=BindSexpBinding((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 22:
					result=EvaluateRestSegments((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 23:
					result=EvaluateTailSegmentFrame((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 24:
					result=EvaluateSegmentFrom(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 25:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=ResolveTopLevelAlternation(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			}
			// A label with no case leaves result null.
			return result;
		}
		/// <summary>
		/// Chooses the pipeline that apply runs; set only by the constructor.
		/// </summary>
		int closureid=0;
		/// <summary>
		/// env becomes the base environment that match frames are adjoined to. Only cids 0 to 3
		/// have a pipeline in apply.
		/// </summary>
		public EvaluationClosure2(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Matches args and, if a frame results, builds the rewrite. When exp is not
		/// CallXOperatorSymbol, only the first frame is used and the rewrite runs at once.
		/// Otherwise the match stream is flatmapped so that each element is rewritten through the
		/// id's adjoin label.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable run=null;
			Flowable result=null;
			switch (closureid)
			{
			case 3:
					result=EvaluateSegmentList(args,env,globals);
					// The rewrite only runs when the match stream is not the empty-stream object.
					if(result!=KStream.theEmptyStream)
						if(exp!=OperatorSymbols.CallXOperatorSymbol)
							run=ResolveTopLevelAlternation(env.adjoin((Frame)result.getHead()),globals);
						else
							{
								Flowable localResult=result;
								// Label 25 rewrites each match as the stream is consumed.
								run=localResult.flatmap(new GenericInternalFunction(this,25,new object[]{globals}));
							}
				break;
			case 2:
					// Id 2 follows id 3's flow, using NotSymbol's rule and label 18.
					result=EvaluateSegmentListPlain(args,env,globals);
					if(result!=KStream.theEmptyStream)
						if(exp!=OperatorSymbols.CallXOperatorSymbol)
							run=ResolveRuleAlternation(env.adjoin((Frame)result.getHead()),globals);
						else
							{
								Flowable localResult=result;
								run=localResult.flatmap(new GenericInternalFunction(this,18,new object[]{globals}));
							}
				break;
			case 1:
					// Id 1 uses PostDecrementSymbol's rule and label 11.
					result=EvaluateRuleSegments(args,env,globals);
					if(result!=KStream.theEmptyStream)
						if(exp!=OperatorSymbols.CallXOperatorSymbol)
							run=ResolveSecondAlternation(env.adjoin((Frame)result.getHead()),globals);
						else
							{
								Flowable localResult=result;
								run=localResult.flatmap(new GenericInternalFunction(this,11,new object[]{globals}));
							}
				break;
			case 0:
					// Id 0 uses PostIncrementSymbol's rule and label 5.
					result=EvaluateSegmentRoot(args,env,globals);
					if(result!=KStream.theEmptyStream)
						if(exp!=OperatorSymbols.CallXOperatorSymbol)
							run=ResolveThirdAlternation(env.adjoin((Frame)result.getHead()),globals);
						else
							{
								Flowable localResult=result;
								run=localResult.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
							}
				break;
			// Any other id leaves result and run at null.
			default:break;
			}
			// With no match, a CallXOperatorSymbol call gets the empty stream and a SymbolAtom exp
			// is returned as is. Anything else raises UnknownErrorException carrying exp's text,
			// or "Out of the language" when exp is null.
			if(result==KStream.theEmptyStream)
				if(exp==OperatorSymbols.CallXOperatorSymbol)
					run=KStream.theEmptyStream;
				else 
					if(exp is SymbolAtom)
						run=exp;
					else
						throw (new UnknownErrorException((exp==null)?"Out of the language":exp.ToString()));
			// This is either the rewrite stream, the fallback chosen above, or null for an unknown
			// id.
			return run;
		}
	}
}
