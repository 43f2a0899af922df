/*
 * Matches list-shaped expressions against fixed patterns and evaluates the resulting bindings as
 * lazy streams, inside a closure atom whose ifmethod runs one step chosen by an integer label.
 * Matchers build a PairFrame of bindings from parts of a Compound and return it as a Flowable, or
 * KStream.theEmptyStream when the shape does not fit; ApplyMatchResult then adjoins such a frame
 * to the Environment so later lookups can see the bindings. Three split loops walk a list one
 * element at a time, binding a SegmentAtom to the part already passed and trying the rest; the
 * first non-empty result is interleaved with a GenericPromise that resumes the search later.
 * Continuations are handed on as GenericInternalFunction or GenericPromise objects carrying this
 * object, a numeric label and the captured arguments, so the stream can call back into the closure
 * when it is forced. Builder methods look up bound names and apply their values to argument lists
 * assembled with cross, consFunc and appendFunc.
 */
#pragma warning disable 29, 219, 168

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex {
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	public partial class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Runs the step selected by label against the given environment; a label not listed here
		/// leaves result_ null, and that null is what gets returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
			switch (label) {
				case 3639:  {
					result_ = this.RunQuery2(env, globals);
					break;
				}
				
				case 3640:  {
					result_ = this.Evaluate2(env, globals);
					break;
				}
				
				case 3637:  {
					result_ = this.DefineAndSolveRules(env, globals);
					break;
				}
				
				case 3638:  {
					// Builds one argument list and applies the value of LabelStatement to it:
					// appendFunc splices in the elements of L1, L2 and Slot0, while consFunc adds
					// the Evaluate result and EmbeddedComments as single elements. For example, L1
					// = (a b), L2 = (c), Slot0 = (), Evaluate giving x and EmbeddedComments = y
					// produce (a b c x y).
					result_ = env.lookupVariable(SymbolCatalog.LabelStatement).apply(env.lookupVariable(SymbolCatalog.L1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.L2).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot0).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, this.Evaluate(env, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
					break;
				}
				
				case 3635:  {
					// Yields the shared Globals.TRUE value without reading the environment.
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}
				
				case 3636:  {
					// Applies the value of Segment to an empty argument list and stores the result
					// under Slot0; the value returned by setVariable becomes this step's result.
					result_ = env.setVariable(SymbolCatalog.Slot0, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
					break;
				}
				
			}
			return result_;
		}
		
		/// <summary>
		/// Accepts only a two-element list: the first element is bound to ArrayRef, the second goes
		/// through BindExpression3, and the frame is then checked by ApplyMatchResult. (a 5) yields
		/// a frame with ArrayRef = a and NumberSymbol = 5 if the check passes; an empty list, (a)
		/// and (a 5 6) all give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Bindings start from the empty PairFrame; each addBinding result is assigned back, so
			// the frame that is returned holds every binding added on the way.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			 else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// After the first element is consumed, exactly one element must remain; a nil cdr here
			// is what rules out longer lists.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.ApplyMatchResult(this.BindExpression3(exp.car, cframe, env, globals), env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Turns a candidate frame into a result stream by running InvokeRelationWithBinding in an
		/// environment extended with that frame. A non-empty matchresult must be a Frame, because
		/// it is cast for env.adjoin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = this.InvokeRelationWithBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 else  if (result.isSingletonStream()) {
				if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					result = matchresult;
				}
				 else  {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
			 else {
				// With several values, the decision is deferred: each value goes to the label-63
				// continuation, which is also given the matched frame.
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 63, new object[]{matchresult}));
			}
			
			return result;
		}
		
		/// <summary>
		/// Applies the value of IsNumberPredicate to a one-element list holding the value of
		/// NumberSymbol. NumberSymbol has to be bound in env, which BindExpression3 provides
		/// through the frame that ApplyMatchResult adjoins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeRelationWithBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.IsNumberPredicate).apply(env.lookupVariable(SymbolCatalog.NumberSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds NumberSymbol to exp and always returns the frame, so this step never rejects a
		/// match; the cast requires exp to be a Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NumberSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Applies the value of VbRedim to a two-element list: the value of ArrayRef, then the
		/// result of applying MinusSymbol's value to (NumberSymbol 1). With ArrayRef = a and
		/// NumberSymbol = 5, the inner call receives (5 1) and the outer one receives a followed by
		/// that result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildHeadGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.VbRedim).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.MinusSymbol).apply(env.lookupVariable(SymbolCatalog.NumberSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedAtoms.OneAtom).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matches only a list of exactly two elements, binding the first to ArrayRef and the
		/// second to Exp; every other length gives theEmptyStream. For example, (a 3) binds
		/// ArrayRef = a and Exp = 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateTwoArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length test comes before any car read, so both reads below always find an
			// element.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			 else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Same shape as BuildHeadGoal, except that the number comes from Exp and the inner call
		/// uses the value of SubtractOperator; with Exp = 3 the inner argument list is (3 1).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.VbRedim).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.SubtractOperator).apply(env.lookupVariable(SymbolCatalog.Exp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedAtoms.OneAtom).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Starts the split search from an empty frame, using the whole list both as the start of
		/// the segment and as the first remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.ConjoinGoalsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries every split of the list: Labels is bound to ea_, the SegmentAtom from iseg to the
		/// current exp, and the remainder from exp onward is passed to EvaluateGoalSequence. For
		/// (g1 g2 g3), the remainder is tried as (g1 g2 g3), then (g2 g3), then (g3), and finally
		/// nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinGoalsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Holds the frame as it was before Labels was added, so the deferred resumption can
			// rebuild its own bindings from the same starting point.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_origin_ = cframe;
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ea_ = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				
				// The binding is added once and ea_ is then changed in place by setEnd, so the
				// Labels value seen by later steps follows the current split point.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Labels, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ea_));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					if ((stream = this.EvaluateGoalSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Returns at the first split that yields results, interleaving them with a
						// promise (label 61) that captures the current exp, iseg and the original
						// frame. Later splits are therefore produced lazily and mixed in with
						// these results instead of waiting for them to run out.
						return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 61, new object[]{exp, iseg, cframe_origin_, env, globals}));
					}
					
					exp = exp.cdr;
					ea_.setEnd(exp);
				}
				// Runs once the list is used up, with exp equal to nil; EvaluateGoalSequence
				// returns theEmptyStream for nil, so a search with no successful split ends empty.
				return this.EvaluateGoalSequence(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches the first element with MatchFunctorGoal and hands each resulting frame, together
		/// with the rest of the list, to the label-60 continuation; an empty list gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchFunctorGoal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 60, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one element and binds it to EmbeddedComments; nil or a longer list gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSoleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EmbeddedComments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when the functor check against LabelStatement
		/// fails, which gives theEmptyStream. A non-null result is cast to Compound, and its cdr,
		/// the elements after the head, is matched as the arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.LabelStatement)) != null) {
				return this.MatchArgumentsGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the argument match with the segment beginning and the remainder both set to the
		/// full argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentsGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.BindArgumentSegment2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot1 to a SegmentAtom running from exp to nil, that is all of the remaining
		/// arguments. The frame is always returned, so this step never rejects a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Applies the value of LabelStatement to the elements of Labels, then the elements of
		/// Slot1, then EmbeddedComments as one last element. With Labels = (a), Slot1 = (b c) and
		/// EmbeddedComments = d, the argument list is (a b c d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.LabelStatement).apply(env.lookupVariable(SymbolCatalog.Labels).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Starts the second split search from an empty frame, with the whole list as both the
		/// segment start and the first remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.DisjoinGoalsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search as ConjoinGoalsFrom, but the segment is bound to L1, each remainder
		/// goes to EvaluateDisjunctBranch, and the promise that resumes the search carries label
		/// 58.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjoinGoalsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_origin_ = cframe;
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ea_ = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.L1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ea_));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					if ((stream = this.EvaluateDisjunctBranch(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 58, new object[]{exp, iseg, cframe_origin_, env, globals}));
					}
					
					exp = exp.cdr;
					ea_.setEnd(exp);
				}
				// Reached with exp equal to nil; EvaluateDisjunctBranch gives theEmptyStream for
				// nil.
				return this.EvaluateDisjunctBranch(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Runs the first element through BindPattern, passes that stream to FilterMatches, and
		/// hands each surviving result, together with the rest of the list, to the label-57
		/// continuation; nil gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.FilterMatches(this.BindPattern(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 57, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Unlike the other two starters, this one continues from the caller's frame, so bindings
		/// made earlier stay visible during this search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.AlternateGoalsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search again, this time binding the segment to L2, trying each remainder with
		/// EvaluateAlternatives and resuming through the label-56 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlternateGoalsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_origin_ = cframe;
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ea_ = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.L2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ea_));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					if ((stream = this.EvaluateAlternatives(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 56, new object[]{exp, iseg, cframe_origin_, env, globals}));
					}
					
					exp = exp.cdr;
					ea_.setEnd(exp);
				}
				return this.EvaluateAlternatives(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Resolves the first element with ResolveAlternative and hands each result, together with
		/// the rest of the list, to the label-55 continuation; nil gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.ResolveAlternative(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 55, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-element rule as BindSoleItem: binds the only element to EmbeddedComments and
		/// gives theEmptyStream for nil or a longer list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSoleAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EmbeddedComments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Merges two ways of resolving the same exp. The first is run now: EvaluateSexpSequence
		/// followed by the label-43 continuation. The second is a promise with label 54, built from
		/// the frame as it was on entry, and is interleaved so it is forced only when the stream
		/// reaches it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_origin_ = cframe;
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluesc = this.EvaluateSexpSequence(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 43, new object[]{env, globals}));
				
				return evaluesc.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 54, new object[]{exp, cframe_origin_, env, globals}));
			}
		}
		
		/// <summary>
		/// Evaluates exp with EvaluateExpression in the given frame and passes each result to the
		/// label-53 continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.EvaluateExpression(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 53, new object[]{env, globals}));
		}
	}
}
