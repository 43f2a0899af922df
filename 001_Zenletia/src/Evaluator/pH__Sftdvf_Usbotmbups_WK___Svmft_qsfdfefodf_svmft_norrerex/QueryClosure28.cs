/*
 * Rewrites an argument list by one of four pattern rules, chosen by the id given at construction.
 * Each rule looks for a split of the list into three parts: a prefix, one compound element whose
 * head is a marker symbol, and a suffix. It binds these pieces in a frame. The search yields a
 * lazy stream of frames, and later split points and alternative markers are deferred through
 * promises and continuation labels that call resolves. apply adjoins a matched frame to the
 * closure environment and builds a new expression from the bound pieces. It uses only the first
 * match unless the operator is the call form, which asks for all of them.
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
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	
	/// <summary>
	/// An instance carries one rule, chosen by closureid. Matchers and composers share the binding
	/// names Slot1, Slot2, Slot3 and FunctionTwo, so each composer reads exactly what its matcher
	/// bound.
	/// </summary>
	public class QueryClosure28:ClosureAtom {
		/// <summary>
		/// Entry for rule 3: starts the split search with an empty frame, using the whole list both
		/// as cursor and as prefix start.
		/// </summary>
		public Flowable EvaluateTop(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			return   EvaluateSegmentsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point from exp onward. The prefix SegmentAtom runs from iseg to the
		/// current cell and is bound as Slot1 before the loop. The loop's setEnd then stretches
		/// that same object as exp advances, so the binding follows the current split. At the first
		/// matching split, its results are returned at once. The search from the next cell is
		/// wrapped in a promise (label 13) built on aframe, the frame without this Slot1, so it
		/// binds a fresh prefix.
		/// </summary>
		public Flowable EvaluateSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame aframe = cframe;
			Flowable matches = null;
			SegmentAtom ifillseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, ifillseg));
			// For (a b), the first pass binds Slot1 to the empty span before a; if a fails, exp
			// becomes (b) and Slot1 grows to cover (a).
			for(; exp != Compound.nil; exp = exp.cdr, ifillseg.setEnd(exp))
			if ((matches=  EvaluateSequence(exp, cframe, env, globals))!= KStream.theEmptyStream)return matches.interleave(new GenericPromise(this, 13, new object[]{exp,iseg,aframe,env,globals}));
			// Reached only with exp at nil, where EvaluateSequence yields the empty stream, so no
			// split matched.
			return  EvaluateSequence(exp, cframe, env, globals);}
		
		/// <summary>
		/// Matches the element at the split point; for each resulting frame, label 12 binds every
		/// cell after it as Slot2. An empty cursor gives no match.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil)	return EvaluateElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;}
		
		public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals){
			return   BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the segment from exp to the end of the list. The frame itself is returned
		/// as the single result that the caller's flatmap receives.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		/// <summary>
		/// Only elements that wfeCheckExpression accepts are matched further, and its returned
		/// value is treated as a Compound whose parts are inspected next.
		/// </summary>
		public Flowable EvaluateElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeCheckExpression(exp)) != null)return   EvaluateCompoundElements((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;}
		
		/// <summary>
		/// Splits the element into head and rest. The head goes through the marker match, and for
		/// each frame label 11 binds the rest as Slot3. An empty compound fails.
		/// </summary>
		public Flowable EvaluateCompoundElements(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil)	return EvaluateHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;}
		
		public Flowable ExpandRestSegments(Compound exp, Frame cframe, Environment env, Globals globals){
			return   BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		/// <summary>
		/// For every frame in which the head matched a marker, label 10 records the head itself
		/// under FunctionTwo, so the composer reuses the actual head, typed wrapper included.
		/// </summary>
		public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable atomMatches = null;
			atomMatches= EvaluateAtom(exp, cframe, env, globals);
			return atomMatches.flatmap(new GenericInternalFunction(this, 10, new object[]{exp,env,globals}));}
		
		public Flowable AddBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Offers two alternatives: the head as EqualSymbol now, and as NotEqualSymbol later
		/// through promise label 9 with the original frame. interleave merges the two, so rule 3
		/// accepts either marker.
		/// </summary>
		public Flowable EvaluateAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame aframe = cframe;
			Flowable startMatches = null;
			startMatches= MatchStartMarker(exp, cframe, env, globals);
			return startMatches.interleave(new GenericPromise(this, 9, new object[]{exp,aframe,env,globals}));}
		
		/// <summary>
		/// Succeeds when the head equals NotEqualSymbol directly or is a typed expression whose
		/// inner expression does. On success the unchanged frame is the result; otherwise the empty
		/// stream is returned.
		/// </summary>
		public Flowable MatchEndMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp()
					|| !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchEndMarker, made against EqualSymbol.
		/// </summary>
		public Flowable MatchStartMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp()
					|| !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Builds rule 3's output in the adjoined environment. Slot3 appended to nil is passed to
		/// the FunctionTwo value. That result, consed onto nil, is passed to the Paren value.
		/// Paren's result is consed in front of Slot2 appended to nil, and Slot1 is appended before
		/// everything. The LessThan value is applied to the whole. For prefix (a), head =, rest (x)
		/// and suffix (b), LessThan receives a list of a, Paren's result, then b.
		/// </summary>
		public Flowable ComposeTail(Environment env, Globals globals){
			return env.lookupVariable(OperatorSymbols.LessThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);}
		
		/// <summary>
		/// Entry for rule 2; runs the same split search, with labels 7 and 6 in place of 13 and 12.
		/// </summary>
		public Flowable ScanQuery(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			return   ScanSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors EvaluateSegmentsFrom: a shared, growing Slot1 segment, and the first success
		/// returned together with a promise that resumes at the next cell from aframe.
		/// </summary>
		public Flowable ScanSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame aframe = cframe;
			Flowable matches = null;
			SegmentAtom ifillseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, ifillseg));
			for(; exp != Compound.nil; exp = exp.cdr, ifillseg.setEnd(exp))
			if ((matches=  ScanElements(exp, cframe, env, globals))!= KStream.theEmptyStream)return matches.interleave(new GenericPromise(this, 7, new object[]{exp,iseg,aframe,env,globals}));
			return  ScanElements(exp, cframe, env, globals);}
		
		/// <summary>
		/// Matches the split element, then label 6 binds the suffix as Slot2 through ScanRest.
		/// </summary>
		public Flowable ScanElements(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil)	return ScanElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;}
		
		public Flowable ScanRest(Compound exp, Frame cframe, Environment env, Globals globals){
			return   BindScanSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindScanSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		/// <summary>
		/// Rejects elements that wfeCheckExpression does not accept before the head is examined.
		/// </summary>
		public Flowable ScanElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeCheckExpression(exp)) != null)return   ScanWithMarker((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;}
		
		/// <summary>
		/// Unlike rule 3, the head here must be BitAndSymbol, either plain or as the inner
		/// expression of a typed expression. There is a single alternative, so no promise is made.
		/// An empty compound fails.
		/// </summary>
		public Flowable ScanWithMarker(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				if(!exp.car.equalp(OperatorSymbols.BitAndSymbol))
					if (!exp.car.typedExpressionp()
						|| !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol))
						return KStream.theEmptyStream;
				// The head is bound before the cursor moves past it, so FunctionTwo holds the head
				// and Slot3 gets only the cells after it.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindMarkerRest(exp, exp, cframe, env, globals);}
		
		public Flowable BindMarkerRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		/// <summary>
		/// Same shape as ComposeTail, but the PostDecrement value is applied on the outside.
		/// </summary>
		public Flowable ComposeScan(Environment env, Globals globals){
			return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);}
		
		/// <summary>
		/// Entry for rule 1; runs the same search as ScanQuery with labels 4 and 3.
		/// </summary>
		public Flowable EvaluateChain(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			return   EvaluateChainSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split loop as ScanSegments; its deferred retry uses label 4.
		/// </summary>
		public Flowable EvaluateChainSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame aframe = cframe;
			Flowable matches = null;
			SegmentAtom ifillseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, ifillseg));
			for(; exp != Compound.nil; exp = exp.cdr, ifillseg.setEnd(exp))
			if ((matches=  EvaluateChainElements(exp, cframe, env, globals))!= KStream.theEmptyStream)return matches.interleave(new GenericPromise(this, 4, new object[]{exp,iseg,aframe,env,globals}));
			return  EvaluateChainElements(exp, cframe, env, globals);}
		
		/// <summary>
		/// Label 3 binds the suffix as Slot2 for each frame in which the element matched.
		/// </summary>
		public Flowable EvaluateChainElements(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil)	return EvaluateChainElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;}
		
		public Flowable EvaluateChainRest(Compound exp, Frame cframe, Environment env, Globals globals){
			return   BindChainRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindChainRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		public Flowable EvaluateChainElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeCheckExpression(exp)) != null)return   EvaluateChainMarker((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;}
		
		/// <summary>
		/// Same BitAndSymbol head test and bindings as ScanWithMarker.
		/// </summary>
		public Flowable EvaluateChainMarker(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				if(!exp.car.equalp(OperatorSymbols.BitAndSymbol))
					if (!exp.car.typedExpressionp()
						|| !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindChainTail(exp, exp, cframe, env, globals);}
		
		public Flowable BindChainTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		/// <summary>
		/// Same shape as ComposeTail, with the PostIncrement value applied on the outside.
		/// </summary>
		public Flowable ComposeChain(Environment env, Globals globals){
			return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);}
		
		/// <summary>
		/// Entry for rule 0; labels 1 and 0 drive its search.
		/// </summary>
		public Flowable ApplyClauses(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			return   ApplyClauseSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split loop again; its deferred retry uses label 1.
		/// </summary>
		public Flowable ApplyClauseSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame aframe = cframe;
			Flowable matches = null;
			SegmentAtom ifillseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, ifillseg));
			for(; exp != Compound.nil; exp = exp.cdr, ifillseg.setEnd(exp))
			if ((matches=  ApplyClause(exp, cframe, env, globals))!= KStream.theEmptyStream)return matches.interleave(new GenericPromise(this, 1, new object[]{exp,iseg,aframe,env,globals}));
			return  ApplyClause(exp, cframe, env, globals);}
		
		/// <summary>
		/// Label 0 binds the suffix as Slot2 for each frame in which the element matched.
		/// </summary>
		public Flowable ApplyClause(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil)	return ApplyClauseElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;}
		
		public Flowable ApplyClauseRest(Compound exp, Frame cframe, Environment env, Globals globals){
			return   BindClauseRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindClauseRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		public Flowable ApplyClauseElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeCheckExpression(exp)) != null)return  ApplyClauseMarker((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;}
		
		/// <summary>
		/// Same BitAndSymbol head test and bindings as ScanWithMarker.
		/// </summary>
		public Flowable ApplyClauseMarker(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				if(!exp.car.equalp(OperatorSymbols.BitAndSymbol))
					if (!exp.car.typedExpressionp()
						|| !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindClauseTail(exp, exp, cframe, env, globals);}
		
		public Flowable BindClauseTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));}
		
		/// <summary>
		/// Same shape as ComposeTail, with the Dot value applied on the outside.
		/// </summary>
		public Flowable ComposeClauses(Environment env, Globals globals){
			return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);}

		/// <summary>
		/// Resumes deferred work by label. Labels 1, 4, 7 and 13 restart a split search at the cell
		/// after the saved one, with state {cursor, prefix start, frame before Slot1, env,
		/// globals}. Labels 0, 3, 6, 11 and 12 continue with arg as the frame just produced, with
		/// state {rest, env, globals}. Label 9 tries the NotEqual marker, 10 binds the head, and 2,
		/// 5, 8 and 14 compose one match. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable collected = null;
			switch (label){
				case 0:{ collected = ApplyClauseRest((Compound) state[0],((Frame)(object) arg),(Environment) state[1],(Globals) state[2]); }break;
				case 1:{ collected = ApplyClauseSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); }break;
				// Each match's frame is adjoined to the closure's environment. The result passes
				// through the static InternalFunction.addjoinresult, which the next such case
				// overwrites, before reaching the composer.
				case 2:{ InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());collected = ComposeClauses(InternalFunction.addjoinresult,(Globals) state[0]); }break;
				case 3:{ collected = EvaluateChainRest((Compound) state[0],((Frame)(object) arg),(Environment) state[1],(Globals) state[2]); }break;
				case 4:{ collected = EvaluateChainSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); }break;
				case 5:{ InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());collected = ComposeChain(InternalFunction.addjoinresult,(Globals) state[0]); }break;
				case 6:{ collected = ScanRest((Compound) state[0],((Frame)(object) arg),(Environment) state[1],(Globals) state[2]); }break;
				case 7:{ collected = ScanSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); }break;
				case 8:{ InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());collected = ComposeScan(InternalFunction.addjoinresult,(Globals) state[0]); }break;
				case 9:{ collected = MatchEndMarker((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]); }break;
				case 10:{ collected = AddBinding((Sexp) state[0],((Frame)(object) arg),(Environment) state[1],(Globals) state[2]); }break;
				case 11:{ collected = ExpandRestSegments((Compound) state[0],((Frame)(object) arg),(Environment) state[1],(Globals) state[2]); }break;
				case 12:{ collected = ExpandSegments((Compound) state[0],((Frame)(object) arg),(Environment) state[1],(Globals) state[2]); }break;
				case 13:{ collected = EvaluateSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); }break;
				case 14:{ InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());collected = ComposeTail(InternalFunction.addjoinresult,(Globals) state[0]); }break;
				default: break;
			}
			return collected;
		}

/// <summary>
/// Selects which rule apply runs. The new modifier hides an inherited member of the same name, so
/// this class's code reads this field.
/// </summary>
private new int closureid = 0;
/// <summary>
/// The environment goes to the base closure, where it becomes the env that composers adjoin match
/// frames to.
/// </summary>
public QueryClosure28(int cid, Environment env, Globals globals):base(env){
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule for closureid on args. When exp is anything but CallXOperatorSymbol, only
		/// the first match frame is used and one composed result is returned. With
		/// CallXOperatorSymbol, every match is composed lazily through flatmap. An id outside 0 to
		/// 3 leaves arg and result null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable arg = null;
			object[] state;
			switch (closureid) {
			case 3:
				arg = EvaluateTop(args, env, globals);
				// Failure is detected throughout by comparing with the shared empty-stream
				// instance.
				if (arg != KStream.theEmptyStream )
					if (exp != OperatorSymbols.CallXOperatorSymbol )
						result = ComposeTail(env.adjoin((Frame)(object) arg.getHead()),globals);
					else {
						// The composing continuation needs only globals; the environment comes
						// from the closure itself.
						state = new object[]{globals};
						result = arg.flatmap(new GenericInternalFunction(this, 14, state));
					}
				break;
			case 2:
				arg = ScanQuery(args, env, globals);
				if (arg != KStream.theEmptyStream )
					if (exp != OperatorSymbols.CallXOperatorSymbol )
						result = ComposeScan(env.adjoin((Frame)(object) arg.getHead()),globals);
					else {
						state = new object[]{globals};
						result = arg.flatmap(new GenericInternalFunction(this, 8, state));
					}
				break;
			case 1:
				arg = EvaluateChain(args, env, globals);
				if (arg != KStream.theEmptyStream )
					if (exp != OperatorSymbols.CallXOperatorSymbol )
						result = ComposeChain(env.adjoin((Frame)(object) arg.getHead()),globals);
					else {
						state = new object[]{globals};
						result = arg.flatmap(new GenericInternalFunction(this, 5, state));
					}
				break;
			case 0:
				arg = ApplyClauses(args, env, globals);
				if (arg != KStream.theEmptyStream )
					if (exp != OperatorSymbols.CallXOperatorSymbol )
						result = ComposeClauses(env.adjoin((Frame)(object) arg.getHead()),globals);
					else {
						state = new object[]{globals};
						result = arg.flatmap(new GenericInternalFunction(this, 2, state));
					}
				break;
			}
			// No match: a call form yields the empty stream, and a symbol operator is returned
			// unchanged. Anything else raises UnknownErrorException carrying the operator's text,
			// or a fixed message when it is null.
			if(arg == KStream.theEmptyStream){
				if (exp == OperatorSymbols.CallXOperatorSymbol )
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom )
					result = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}
	}
}
