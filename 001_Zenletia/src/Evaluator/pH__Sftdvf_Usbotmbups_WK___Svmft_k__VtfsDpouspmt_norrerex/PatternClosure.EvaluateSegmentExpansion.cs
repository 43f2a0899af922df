/*
 * Matches nested list expressions against a fixed pattern through a chain of steps that each
 * return a stream: a stream of extended frames on success, or KStream.theEmptyStream for no match.
 * Most steps hand the first list element to a matcher and flatmap a GenericInternalFunction,
 * carrying the rest of the list with env and globals, over the result. Functor steps call
 * WfeHelper.wfeFunctorCheckExpression with a head symbol and continue on the cdr of what it
 * returns. The Interleave methods bind a slot symbol to a SegmentAtom and try each split point of
 * a list in turn, pairing the first non-empty result with a GenericPromise. The Bind...Segment
 * methods bind the whole remaining list as one segment and return the extended frame itself.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex 
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Only a SegmentAtom is expanded, through the list from its segmentValue. Any other
		/// expression yields the empty stream, which callers read as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{var local_ret = ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))?
		EvaluateSegment(((SegmentAtom) exp).segmentValue(),cframe,env, globals) : 
		KStream.theEmptyStream; return local_ret; }
		
		/// <summary>
		/// Passes exp as both the segment start and the current suffix, so the first segment tried
		/// is empty.
		/// </summary>
		public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{
	   		return	 InterleaveSegmentElements( exp, exp, cframe, env,
					 globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								// Keeps the frame from before the MethodSlotOne binding, so the
								// promise built below receives the frame without this segment's
								// binding.
								Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = null;
								// The atom spans from iseg to the current suffix exp. On the call
								// from EvaluateSegment both are the same list, so the segment
								// starts out empty.
								SegmentAtom segatom = new SegmentAtom(iseg, exp);
								 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MethodSlotOne, 
										(Flowable)segatom));
								// Each step first advances exp and then moves the segment end to
								// the new exp. setEnd changes the atom already bound in cframe, so
								// each attempt sees the longer segment without a new binding.
								// Example for (a b c): FlatMapElements runs on (a b c) with an
								// empty segment, then on (b c) after a, then on (c) after a b, and
								// the first non-empty result ends the loop.
								for( ;exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp)) 
							if((local_ret = FlatMapElements(exp, cframe, env,
							globals)) != 
							KStream.theEmptyStream){
								// Returns the first non-empty result interleaved with a promise
								// built from the current suffix, the segment start, the unbound
								// frame ocframe, env and globals.
								return local_ret.interleave((Forzable)new GenericPromise(this, 
							75, 
							new object[]{exp, iseg, ocframe, env,
							 globals
							 }));
							} 
							// The loop exits only when exp is nil, so this call returns
							// KStream.theEmptyStream.
							return FlatMapElements(exp, cframe, env,
							globals); }
		
		/// <summary>
		/// Matches the element at the split point with MatchHeadFunctor and flatmaps a continuation
		/// that holds the elements after it. A nil list means no split element exists, so there is
		/// no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = MatchHeadFunctor(exp.car,
			cframe, env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			74, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
		/// <summary>
		/// No split search here: the whole list becomes one segment.
		/// </summary>
		public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{
	   		return	 BindSegmentTail( exp, exp, cframe, env,
					 globals);
		}
		
		/// <summary>
		/// Binds MethodSlotTwo to a SegmentAtom running from exp to nil, covering every remaining
		/// element. It then returns the extended frame itself as the result, which requires Frame
		/// to convert to Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals) { return
								 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MethodSlotTwo, 
										(Flowable)(new SegmentAtom(exp,Compound.nil)))); 
							}
		
		/// <summary>
		/// Goes on only when the helper returns non-null for the head MethodDeclSymbol. The
		/// returned value is cast to Compound, and its cdr, the elements after the head, goes to
		/// MatchTailFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.MethodDeclSymbol)) != null) 
		return MatchTailFunctor(((Compound)(exp)).cdr,	 cframe, env,
			globals); else return KStream.theEmptyStream; }
		
		/// <summary>
		/// MatchSingleArgumentForm matches the first argument, and the continuation is flatmapped
		/// over the remaining arguments. An empty argument list gives no match.
		/// </summary>
		public Flowable MatchTailFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = MatchSingleArgumentForm(exp.car,
			cframe, env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			73, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Same step shape as the other flatmap steps, with MatchEmptyForm as the matcher for the
		/// first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = MatchEmptyForm(exp.car,
			cframe, env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			72, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
/// <summary>
/// The first element must be equalp to AnalysisConstants.GetEventsMethodName, and it is dropped. An
/// empty list or a different first element gives the empty stream before any matching. Example: for
/// (M x y), when M equals the marker, matching continues with x and then (y).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarkerThenExpand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil && exp.car.equalp((Sexp)AnalysisConstants.GetEventsMethodName)) exp = exp.cdr; else return KStream.theEmptyStream;
		// The element after the marker goes to MatchSegmentForm. When the marker was the last
		// element, the result is no match.
		if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = MatchSegmentForm(exp.car,
			cframe, env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			71, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Binds ThrowsSymbol to the first element as it stands, without matching it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndEvaluateLast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil)	 {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ThrowsSymbol, 
										(Flowable)exp.car)); exp = exp.cdr;} else return KStream.theEmptyStream;
		// Exactly one element must remain. For (t b), b goes to MatchLastFunctor, while (t) and (t
		// b c) give the empty stream.
		if(exp != Compound.nil && 
			exp.cdr == Compound.nil) return MatchLastFunctor(exp.car,
			cframe, env, globals); else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Same functor check with BlockSymbol as the head. The block's elements after the head go
		/// to the split search in EvaluateLastCdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.BlockSymbol)) != null) 
		return EvaluateLastCdr(((Compound)(exp)).cdr,	 cframe, env,
			globals); else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Starts the SlotOne split search with an empty segment at the front of the block's
		/// elements.
		/// </summary>
		public Flowable EvaluateLastCdr(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{
	   		return	 InterleaveLastSegment( exp, exp, cframe, env,
					 globals);
		}
		
		/// <summary>
		/// Same split search as InterleaveSegmentElements, using SlotOne as the segment slot and
		/// FlatMapTail for the element at each split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLastSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								// The saved frame lacks the SlotOne binding and is the one handed
								// to the promise.
								Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = null;
								SegmentAtom segatom = new SegmentAtom(iseg, exp);
								 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SlotOne, 
										(Flowable)segatom));
								// setEnd updates the SlotOne atom in place, so the segment always
								// ends at the suffix being tried.
								for( ;exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp)) 
							if((local_ret = FlatMapTail(exp, cframe, env,
							globals)) != 
							KStream.theEmptyStream){
								// The first split with a non-empty FlatMapTail result stops the
								// search, and its stream is interleaved with the promise.
								return local_ret.interleave((Forzable)new GenericPromise(this, 
							70, 
							new object[]{exp, iseg, ocframe, env,
							 globals
							 }));
							} 
							// exp is nil at this point, so this returns the empty stream.
							return FlatMapTail(exp, cframe, env,
							globals); }
		
		/// <summary>
		/// MatchBoundValueForm matches the element at the split point, and the continuation is
		/// flatmapped over the elements after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = MatchBoundValueForm(exp.car,
			cframe, env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			69, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Starts the SlotTwo split search with start and suffix at the same list.
		/// </summary>
		public Flowable ExpandTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{
	   		return	 InterleaveTailSegment( exp, exp, cframe, env,
					 globals);
		}
		/// <summary>
		/// Third split search: SlotTwo holds the prefix, and the element at each split must pass
		/// ApplyTailElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								// The promise below receives the frame without SlotTwo.
								Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = null;
								SegmentAtom segatom = new SegmentAtom(iseg, exp);
								 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SlotTwo, 
										(Flowable)segatom));
								// Advancing exp and then calling setEnd keeps the bound SlotTwo
								// segment ending right before the element under test.
								for( ;exp != Compound.nil; exp = exp.cdr, segatom.setEnd(exp)) 
							if((local_ret = ApplyTailElement(exp, cframe, env,
							globals)) != 
							KStream.theEmptyStream){
								// Same stopping rule as the other split searches: the first
								// non-empty result is interleaved with the promise.
								return local_ret.interleave((Forzable)new GenericPromise(this, 
							68, 
							new object[]{exp, iseg, ocframe, env,
							 globals
							 }));
							} 
							// Only reached with exp nil, so the result is the empty stream.
							return ApplyTailElement(exp, cframe, env,
							globals); }
		
		/// <summary>
		/// The element at the split point must be accepted by MatchRestFunctor before the
		/// continuation runs on the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = MatchRestFunctor(exp.car,
			cframe, env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			67, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Binds the whole list under SlotThree through BindRestSegment3, with no split search.
		/// </summary>
		public Flowable BindTailSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{
	   		return	 BindRestSegment3( exp, exp, cframe, env,
					 globals);
		}
		/// <summary>
		/// SlotThree gets a SegmentAtom from exp to nil, and the extended frame is returned as the
		/// single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals) { return
								 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SlotThree, 
										(Flowable)(new SegmentAtom(exp,Compound.nil)))); 
							}
		/// <summary>
		/// CallSymbol head check. The call's elements after the head go to FlatMapRest2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.CallSymbol)) != null) 
		return FlatMapRest2(((Compound)(exp)).cdr,	 cframe, env,
			globals); else return KStream.theEmptyStream; }
		
		/// <summary>
		/// MatchSequenceForm matches the first call element, and the continuation is flatmapped
		/// over the remaining elements. An empty call body gives no match.
		/// </summary>
		public Flowable FlatMapRest2(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = MatchSequenceForm(exp.car,
			cframe, env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			66, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Exactly one element is required: for (x), x goes to MatchSingleFunctor3, while () and (x
		/// y) give the empty stream.
		/// </summary>
		public Flowable EvaluateSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{
		if(exp != Compound.nil && 
			exp.cdr == Compound.nil) return MatchSingleFunctor3(exp.car,
			cframe, env, globals); else return KStream.theEmptyStream; }
		/// <summary>
		/// NewSymbol head check. The elements after the head must again form a single-element list,
		/// which FlatMapSingle checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.NewSymbol)) != null) 
		return FlatMapSingle(((Compound)(exp)).cdr,	 cframe, env,
			globals); else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Passes the only argument to MatchPairFunctor. Zero arguments or more than one give no
		/// match.
		/// </summary>
		public Flowable FlatMapSingle(Compound exp, Frame cframe, Environment env, Globals globals)
	   	{if(exp != Compound.nil && 
			exp.cdr == Compound.nil) return MatchPairFunctor(exp.car,
			cframe, env, globals); else return KStream.theEmptyStream; }
		/// <summary>
		/// Same CallSymbol head check as MatchRestFunctor, but it continues into FlatMapPairs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.CallSymbol)) != null) 
		return FlatMapPairs(((Compound)(exp)).cdr,	 cframe, env,
			globals); else return KStream.theEmptyStream; }
		/// <summary>
		/// MatchTailedForm matches the first element, and the continuation is flatmapped over the
		/// rest. A nil list gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = MatchTailedForm(exp.car,
			cframe, env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			65, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Binds UserControlClassNameSymbol to the first element without matching it. With an empty
		/// list there is nothing to bind, and the result is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndFlatMapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil)	 {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.UserControlClassNameSymbol, 
										(Flowable)exp.car)); exp = exp.cdr;} else return KStream.theEmptyStream;
		// The second element goes to AddPatternBinding with the extended frame, and RetainMatch
		// wraps that stream before the continuation is flatmapped over the elements after it. A
		// list of only one element gives no match here.
		if(exp != Compound.nil) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_ret = RetainMatch(AddPatternBinding(exp.car,
			cframe, env, globals), env, globals); return local_ret.flatmap(new GenericInternalFunction(this, 
			64, 
			new object[]{exp.cdr, env, globals
				 })); 
			}else return KStream.theEmptyStream; }
		
		/// <summary>
		/// Binds EventTypeClassSymbol to the first element as it stands. An empty list gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndEvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(exp != Compound.nil)	 {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EventTypeClassSymbol, 
										(Flowable)exp.car)); exp = exp.cdr;} else return KStream.theEmptyStream;
		// Passes the remaining list as both segment start and suffix. For a one-element list the
		// rest is nil, so EventAttributesSymbol gets a segment running from nil to nil.
		return BindRestSegmentFromTail(exp, exp, cframe, env,
					 globals);}
		
		/// <summary>
		/// Binds EventAttributesSymbol to every element after the first as one segment and returns
		/// the extended frame as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentFromTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
							Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
							Zenletia.Kablok.Runtime.evaluator.Globals globals) { return
								 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EventAttributesSymbol, 
										(Flowable)(new SegmentAtom(exp,Compound.nil)))); 
							} }
}
