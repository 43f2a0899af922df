/*
 * Implements four rewrite rules in one closure type; the cid given to the constructor selects
 * which one apply runs. Rules 3, 2, 1 and 0 look for PositionName, MouseName, KeyName and
 * FocusName respectively. Each rule matches its two arguments to get streams of binding frames,
 * chaining steps with flatmap. Each step is a GenericInternalFunction or GenericPromise holding an
 * integer label and a state array, and the case of call with that label unpacks the array. The
 * rule body then searches the mapped attributes for a category marker and calls
 * SelectPropertyAttributes, either on the attributes unchanged or with a new marker for the rule's
 * literal appended.
 */
using System;

namespace Zenletia.Evaluator.UserControlsRules
{
	using AnalysisConstants = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants;
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	#pragma warning disable
	/// <summary>
	/// The private closureid field chooses the rule. Continuation labels 15–19 serve rule 3, 10–14
	/// rule 2, 5–9 rule 1 and 0–4 rule 0, so each rule's chain stays inside its own block of labels
	/// in call.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{

		/// <summary>
		/// Matches rule 3's argument list, which must hold exactly two elements. The first is bound
		/// to MappedAttributesSymbol without any check, and the second goes to ProcessSegmentTail.
		/// An empty list, a one-element list or a list of three or more yields
		/// KStream.theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Flowable  BindFirstOperand( Compound exp, Environment  env, Globals   globals)
		{
			// The frame starts at PairFrame.nil so that it holds only this rule's bindings. apply
			// or call later adjoins it onto the closure's environment.
			Frame  cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			// The cdr test makes the segment the last argument; a third argument makes the whole
			// match fail.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return ProcessSegmentTail(exp.car, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only a SegmentAtom is accepted; its segmentValue is the list that the following steps
		/// walk element by element. Any other value fails.
		/// </summary>
		public Flowable  ProcessSegmentTail(Sexp exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if (exp is SegmentAtom)
				return MapHeadThenRest(((SegmentAtom) exp).segmentValue(), cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the segment's first element with CheckFunctorHead. For each frame that check
		/// yields, label 18 binds the remaining elements (state[0] = exp.cdr) as the rest segment.
		/// An empty segment fails, so at least the head element must be present.
		/// </summary>
		public Flowable  MapHeadThenRest(Compound exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckFunctorHead(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 18;
				// The order {rest list, env, globals} must match how case 18 of call unpacks
				// state. Swapping entries on either side breaks the casts there.
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds RestSymbol to a SegmentAtom that starts at exp and ends at Compound.nil, which
		/// covers every element after the head, even when there are none. This step cannot fail;
		/// the extended frame itself is returned as the stream result.
		/// </summary>
		public Flowable  ExtendWithSegment( Compound exp, Frame  cframe, Environment  env, Globals   globals) { return AddSegmentBinding(exp, exp, cframe, env,  globals); }
		public Flowable  AddSegmentBinding( Compound exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));

			return cframe;}

		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression gives null when exp is not a DotSymbol form.
		/// Otherwise the cdr of the returned compound, the form's argument list, goes to
		/// MatchRestSequence.
		/// </summary>
		public Flowable  CheckFunctorHead( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.DotSymbol)) != null)
				return MatchRestSequence(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Handles the Dot form's arguments. CheckAlternateFunctor checks that the first one is
		/// IdDecl(CategoryAttributeName), and label 17 then hands the remaining arguments to
		/// MatchLiteralMarker. The accepted head is therefore exactly
		/// Dot(IdDecl(CategoryAttributeName), PositionName).
		/// </summary>
		public Flowable  MatchRestSequence( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckAlternateFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 17;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one remaining argument, equalp to AnalysisConstants.PositionName. The
		/// frame is returned unchanged because the literal binds nothing.
		/// </summary>
		public Flowable  MatchLiteralMarker( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) AnalysisConstants.PositionName))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Makes the same shape test as CheckFunctorHead, but for the IdDeclSymbol functor.
		/// </summary>
		public Flowable  CheckAlternateFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.IdDeclSymbol)) != null)
				return MatchAlternateLiteral(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The IdDecl form must have a single argument equal to CategoryAttributeName; an extra
		/// argument or a different value fails.
		/// </summary>
		public Flowable  MatchAlternateLiteral( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) AnalysisConstants.CategoryAttributeName))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// This is the rule body for rule 3. It runs after apply or label 19 has adjoined the
		/// argument frame, so MappedAttributesSymbol and RestSymbol resolve in env.
		/// </summary>
		public Flowable  ResolveOuterPattern(Environment  env, Globals   globals) { return ApplyPatternRule(env,  globals); }
		/// <summary>
		/// Checks whether the mapped attributes already hold an AttributeMarker(CategoryName, x)
		/// element. If one is found, SelectPropertyAttributes receives the attributes as they are
		/// plus the rest segment. If not, a marker for PositionName is appended first.
		/// Globals.FALSE is returned only when both branches give the empty stream.
		/// </summary>
		public Flowable  ApplyPatternRule(Environment  env, Globals   globals)
		{
			// getHead takes the first element of the bound value; the marker search below can
			// succeed only if that element is a SegmentAtom.
			Sexp  seq = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
			Flowable  right = null;

			Frame  empty_frame = PairFrame.nil;

			// Only the first match frame (getHead) is used. Example: attributes [A,
			// M(CategoryName, c), B] match at the second element, binding slot one to the prefix
			// [A], CategorySymbol to c and slot two to the suffix [B]; these bindings are adjoined
			// to env.
			if ((right = MatchSegmentSource(seq, empty_frame,  env,  globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) right.getHead());
				// The argument list is the mapped attributes followed by the rest segment, built
				// with cross and Compound.consFunc. null is passed as apply's expression argument.
				return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(
						env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(
								Compound.consFunc,
								env.lookupVariable(SymbolAtoms.RestSymbol).cross(
										Compound.consFunc,
										Compound.nil)),null,globals);
			}
			else
			{
				// EmptyFrameMatch returns PairFrame.nil whatever seq is, so this fallback runs
				// whenever that frame compares unequal to KStream.theEmptyStream.
				if ((right = EmptyFrameMatch(seq, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) right.getHead());
					// Appends (Compound.appendFunc) a one-element list to the mapped attributes.
					// That list holds the value of AttributeMarkerSymbol's function applied to
					// (CategoryName, PositionName). The result is wrapped by SegmentSymbol's
					// function and passed with the rest segment to SelectPropertyAttributes.
					// Example: [A, B] becomes [A, B, marker] before it is wrapped.
					return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(
							env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(
									env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(
											Compound.appendFunc,
											env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(
													Compound.consFunc,
													AnalysisConstants.PositionName.cross(
															Compound.consFunc,
															Compound.nil)), null, globals).cross(
											Compound.consFunc, Compound.nil)), null, globals).cross(
									Compound.consFunc,
									env.lookupVariable(SymbolAtoms.RestSymbol).cross(
											Compound.consFunc,
											Compound.nil)), null, globals);
				}
			}
			return Globals.FALSE;}

		/// <summary>
		/// Accepts any expr and returns cframe unchanged.
		/// </summary>
		public Flowable  EmptyFrameMatch(Sexp expr, Frame  cframe, Environment  env, Globals   globals) { return cframe; }

		/// <summary>
		/// Starts the marker search; a value that is not a segment fails at once.
		/// </summary>
		public Flowable  MatchSegmentSource(Sexp exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if (exp is SegmentAtom)
				return MatchSegmentSequence(((SegmentAtom) exp).segmentValue(), cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the list both as the current position and as the start iseg, so the first prefix
		/// is empty.
		/// </summary>
		public Flowable  MatchSegmentSequence(Compound exp, Frame  cframe, Environment  env, Globals   globals) { return InterleaveSegmentMatches(exp, exp, cframe, env,  globals); }
		/// <summary>
		/// Scans positions from exp onward for an AttributeMarker(CategoryName, x) element. item is
		/// the prefix from iseg up to the current position and is bound as StatementSlotOne. At the
		/// first matching position, that position's frames are interleaved with a promise (label
		/// 16) that resumes the scan one element later, so each marker occurrence can yield a
		/// frame. Example: for [A, M(c1), B, M(c2)] the first frame has prefix [A] and the resumed
		/// scan gives prefix [A, M(c1), B].
		/// </summary>
		public Flowable  InterleaveSegmentMatches(Compound exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals)
		{
			// tryenv is the frame before the slot-one binding. The resumed scan starts from it and
			// binds its own new prefix item instead of the one that setEnd mutates here.
			Frame  tryenv = cframe; 
			Flowable  right = null;
			// The loop mutates this object through setEnd. Mutation stops once a match is
			// returned, and the resumed scan builds a fresh item, so each returned frame keeps its
			// own prefix end.
			SegmentAtom item=new SegmentAtom(iseg,exp);
			
			cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne,(Flowable)item));
			// The increment first advances exp and then moves item's end to the new exp, so the
			// prefix always ends where the next test starts.
			for(; exp!=Compound.nil;exp=exp.cdr,item.setEnd(exp))
			if((right=MatchSegmentElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				Flowable inputStream=right; 
				RuleClosure closure = this; 
				int closureid = 16;
				// Case 16 unpacks the order {position, start, frame without slot one, env,
				// globals} and calls this method again with position.cdr.
				Object[] state = new Object[] { exp, iseg, tryenv , env, globals };
				// This continuation is a promise given to interleave rather than a function given
				// to flatmap. It takes no stream element and supplies the remaining matches as a
				// further stream.
				DelayedCallInterface task = new GenericPromise(closure, closureid, state);
				return inputStream.interleave(task);
			}
			// Reached only when exp is Compound.nil, where MatchSegmentElement returns the empty
			// stream.
			return MatchSegmentElement(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element at exp. For each frame from the marker check, label 15 binds the
		/// elements after it (exp.cdr) as StatementSlotTwo.
		/// </summary>
		public Flowable  MatchSegmentElement(Compound exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckSegmentFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 15;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		public Flowable  ExtendWithSegmentMatch( Compound  exp, Frame  cframe, Environment  env, Globals   globals) { return AddTailSegmentBinding(exp, exp, cframe, env,  globals); }
		/// <summary>
		/// Binds StatementSlotTwo to the suffix from exp to Compound.nil; for a marker in last
		/// position that suffix is empty.
		/// </summary>
		public Flowable  AddTailSegmentBinding( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals) { return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil))); }

		/// <summary>
		/// Accepts only AttributeMarkerSymbol forms and passes their argument list to
		/// MatchBindingPair.
		/// </summary>
		public Flowable  CheckSegmentFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.AttributeMarkerSymbol)) != null)
				return MatchBindingPair(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The marker must have exactly two arguments, the first equal to CategoryName; the second
		/// is bound to CategorySymbol whatever it is. Example: (CategoryName, c) binds c, while
		/// (CategoryName) or (CategoryName, c, d) fail the length test.
		/// </summary>
		public Flowable  MatchBindingPair( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp.Length() == 2))
			{
				if ((!exp.car.equalp((Sexp) AnalysisConstants.CategoryName)))
					return KStream.theEmptyStream;
				 else
				{
					 // After this cdr, exp.car is the marker's second argument, the category
					 // value.
					 exp = (Compound) exp.cdr;
					 cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, (Flowable)exp.car));
					 exp = (Compound) exp.cdr;
					return cframe;
				}
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Argument check for rule 2. It works like BindFirstOperand, but the segment continues
		/// through the MouseName chain, whose labels are 10–14.
		/// </summary>
		public Flowable  BindSecondOperand(Compound exp, Environment  env, Globals   globals)
		{
			Frame  cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return DispatchSegmentValue(exp.car, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only a SegmentAtom continues to MapSegmentHead; anything else fails.
		/// </summary>
		public Flowable  DispatchSegmentValue(Sexp exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if (exp is SegmentAtom)
				return MapSegmentHead(((SegmentAtom) exp).segmentValue(), cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the head element through CheckLeadingFunctor, then label 13 binds the remaining
		/// elements as RestSymbol.
		/// </summary>
		public Flowable  MapSegmentHead(Compound exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckLeadingFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 13;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		public Flowable  ExtendWithLiteralSegment( Compound  exp, Frame  cframe, Environment  env, Globals   globals) { return AddLeadingSegmentBinding(exp, exp, cframe, env,  globals); }
		/// <summary>
		/// Binds RestSymbol to the segment from exp to Compound.nil and never fails.
		/// </summary>
		public Flowable  AddLeadingSegmentBinding( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals) { return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil))); }

		/// <summary>
		/// Requires a DotSymbol form and passes its arguments to MatchLeadingRest.
		/// </summary>
		public Flowable  CheckLeadingFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.DotSymbol)) != null)
				return MatchLeadingRest(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first Dot argument must pass CheckTrailingFunctor; label 12 then checks the rest
		/// with MatchTerminalMarker.
		/// </summary>
		public Flowable  MatchLeadingRest( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckTrailingFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 12;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one remaining argument, equalp to AnalysisConstants.MouseName, completes rule
		/// 2's head Dot(IdDecl(CategoryAttributeName), MouseName).
		/// </summary>
		public Flowable  MatchTerminalMarker( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) AnalysisConstants.MouseName))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires an IdDeclSymbol form and passes its arguments to MatchTrailingLiteral.
		/// </summary>
		public Flowable  CheckTrailingFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.IdDeclSymbol)) != null)
				return MatchTrailingLiteral(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only on the single argument CategoryAttributeName and returns the frame
		/// unchanged.
		/// </summary>
		public Flowable  MatchTrailingLiteral( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) AnalysisConstants.CategoryAttributeName))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable  ResolveLeadingPattern(Environment  env, Globals   globals) { return ApplyLeadingRule(env,  globals); }
		/// <summary>
		/// Rule 2's body follows ApplyPatternRule, but the appended marker is built from
		/// (CategoryName, MouseName). Globals.FALSE is returned only when both branches give the
		/// empty stream.
		/// </summary>
		public Flowable  ApplyLeadingRule(Environment  env, Globals   globals)
		{
			Sexp  seq = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
			Flowable  right = null;

			Frame  empty_frame = PairFrame.nil;

			// The first frame with an existing category marker is used; SelectPropertyAttributes
			// then gets the attributes unchanged and the rest segment.
			if ((right = MatchLeadingSegment(seq, empty_frame,  env,  globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) right.getHead());
				return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(
						env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(
								Compound.consFunc,
								env.lookupVariable(SymbolAtoms.RestSymbol).cross(
										Compound.consFunc,
										Compound.nil)),null,globals);
			}
			else
			{
				// Fallback when no marker was found; EmptyLeadingMatch returns PairFrame.nil
				// whatever seq is.
				if ((right = EmptyLeadingMatch(seq, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) right.getHead());
					// Appends the AttributeMarker value for (CategoryName, MouseName) to the
					// attributes, wraps the result with SegmentSymbol's function and passes it
					// with the rest segment.
					return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(
							env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(
									env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(
											Compound.appendFunc,
											env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(
													Compound.consFunc,
													AnalysisConstants.MouseName.cross(
															Compound.consFunc,
															Compound.nil)), null, globals).cross(
											Compound.consFunc, Compound.nil)), null, globals).cross(
									Compound.consFunc,
									env.lookupVariable(SymbolAtoms.RestSymbol).cross(
											Compound.consFunc,
											Compound.nil)), null, globals);
				}
			}
			return Globals.FALSE;}

		public Flowable  EmptyLeadingMatch(Sexp expr, Frame  cframe, Environment  env, Globals   globals) { return cframe; }

		public Flowable  MatchLeadingSegment(Sexp exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if (exp is SegmentAtom)
				return MatchLeadingSequence(((SegmentAtom) exp).segmentValue(), cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		public Flowable  MatchLeadingSequence(Compound exp, Frame  cframe, Environment  env, Globals   globals) { return InterleaveLeadingMatches(exp, exp, cframe, env,  globals); }
		/// <summary>
		/// The prefix scan works like InterleaveSegmentMatches, but the promise uses label 11 and
		/// elements are tested with MatchLeadingElement.
		/// </summary>
		public Flowable  InterleaveLeadingMatches(Compound exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals)
		{
			Frame  tryenv = cframe; 
			Flowable  right = null;
			SegmentAtom item=new SegmentAtom(iseg,exp);
			
			cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne,(Flowable)item));
			// Here too the end of item follows exp, so a match at the k-th element binds the k
			// elements before it as StatementSlotOne.
			for(; exp!=Compound.nil;exp=exp.cdr,item.setEnd(exp))
			if((right=MatchLeadingElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				Flowable inputStream=right; 
				RuleClosure closure = this; 
				int closureid = 11;
				Object[] state = new Object[] { exp, iseg, tryenv , env, globals };
				DelayedCallInterface task = new GenericPromise(closure, closureid, state);
				return inputStream.interleave(task);
			}
			// At this point exp is Compound.nil, so this gives the empty stream.
			return MatchLeadingElement(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests one element for a category marker; label 10 then binds the elements after it as
		/// StatementSlotTwo.
		/// </summary>
		public Flowable  MatchLeadingElement(Compound exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckLeadingElementFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 10;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		public Flowable  ExtendWithLeadingElement( Compound  exp, Frame  cframe, Environment  env, Globals   globals) { return AddLeadingElementBinding(exp, exp, cframe, env,  globals); }
		public Flowable  AddLeadingElementBinding( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals) { return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil))); }

		public Flowable  CheckLeadingElementFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.AttributeMarkerSymbol)) != null)
				return MatchLeadingPair(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires (CategoryName, value) and binds the value to CategorySymbol; any other length
		/// or first argument fails.
		/// </summary>
		public Flowable  MatchLeadingPair( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp.Length() == 2))
			{
				if ((!exp.car.equalp((Sexp) AnalysisConstants.CategoryName)))
					return KStream.theEmptyStream;
				 else
				{
					 exp = (Compound) exp.cdr;
					 cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, (Flowable)exp.car));
					 exp = (Compound) exp.cdr;
					return cframe;
				}
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Argument check for rule 1. It requires the same two-element form, and its segment goes
		/// through the KeyName chain with labels 5–9.
		/// </summary>
		public Flowable  BindThirdOperand(Compound exp, Environment  env, Globals   globals)
		{
			Frame  cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return DispatchThirdSegment(exp.car, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		public Flowable  DispatchThirdSegment(Sexp exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if (exp is SegmentAtom)
				return MapThirdSegmentHead(((SegmentAtom) exp).segmentValue(), cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Head match for rule 1; label 8 binds the elements after the head as RestSymbol.
		/// </summary>
		public Flowable  MapThirdSegmentHead(Compound exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckThirdFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 8;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		public Flowable  ExtendWithThirdSegment( Compound  exp, Frame  cframe, Environment  env, Globals   globals) { return AddThirdSegmentBinding(exp, exp, cframe, env,  globals); }
		public Flowable  AddThirdSegmentBinding( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals) { return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil))); }

		public Flowable  CheckThirdFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.DotSymbol)) != null)
				return MatchThirdRest(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first Dot argument is checked by CheckThirdAlternateFunctor, and label 7 checks the
		/// rest against KeyName.
		/// </summary>
		public Flowable  MatchThirdRest( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckThirdAlternateFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 7;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one remaining argument equal to AnalysisConstants.KeyName is accepted.
		/// </summary>
		public Flowable  MatchThirdTerminal( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) AnalysisConstants.KeyName))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable  CheckThirdAlternateFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.IdDeclSymbol)) != null)
				return MatchThirdAlternate(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		public Flowable  MatchThirdAlternate( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			// The single IdDecl argument must equal CategoryAttributeName.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) AnalysisConstants.CategoryAttributeName))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable  ResolveThirdPattern(Environment  env, Globals   globals) { return ApplyThirdRule(env,  globals); }
		/// <summary>
		/// Rule 1's body; when no category marker is found, the appended marker is built from
		/// (CategoryName, KeyName).
		/// </summary>
		public Flowable  ApplyThirdRule(Environment  env, Globals   globals)
		{
			Sexp  seq = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
			Flowable  right = null;

			Frame  empty_frame = PairFrame.nil;

			// Uses only the first frame of the marker search, whose bindings are adjoined to env
			// before SelectPropertyAttributes is looked up.
			if ((right = MatchThirdSegment(seq, empty_frame,  env,  globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) right.getHead());
				return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(
						env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(
								Compound.consFunc,
								env.lookupVariable(SymbolAtoms.RestSymbol).cross(
										Compound.consFunc,
										Compound.nil)),null,globals);
			}
			else
			{
				if ((right = EmptyThirdMatch(seq, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) right.getHead());
					// Example: attributes [A] with no marker become [A, marker for KeyName] before
					// being wrapped by SegmentSymbol's function.
					return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(
							env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(
									env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(
											Compound.appendFunc,
											env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(
													Compound.consFunc,
													AnalysisConstants.KeyName.cross(
															Compound.consFunc,
															Compound.nil)), null, globals).cross(
											Compound.consFunc, Compound.nil)), null, globals).cross(
									Compound.consFunc,
									env.lookupVariable(SymbolAtoms.RestSymbol).cross(
											Compound.consFunc,
											Compound.nil)), null, globals);
				}
			}
			return Globals.FALSE;}

		public Flowable  EmptyThirdMatch(Sexp expr, Frame  cframe, Environment  env, Globals   globals) { return cframe; }

		public Flowable  MatchThirdSegment(Sexp exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if (exp is SegmentAtom)
				return MatchThirdSequence(((SegmentAtom) exp).segmentValue(), cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		public Flowable  MatchThirdSequence(Compound exp, Frame  cframe, Environment  env, Globals   globals) { return InterleaveThirdMatches(exp, exp, cframe, env,  globals); }
		/// <summary>
		/// The scan for rule 1 uses label 6 to resume one element past each match, starting again
		/// from tryenv.
		/// </summary>
		public Flowable  InterleaveThirdMatches(Compound exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals)
		{
			Frame  tryenv = cframe; 
			Flowable  right = null;
			SegmentAtom item=new SegmentAtom(iseg,exp);
			
			cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne,(Flowable)item));
			for(; exp!=Compound.nil;exp=exp.cdr,item.setEnd(exp))
			if((right=MatchThirdElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				Flowable inputStream=right; 
				RuleClosure closure = this; 
				int closureid = 6;
				Object[] state = new Object[] { exp, iseg, tryenv , env, globals };
				DelayedCallInterface task = new GenericPromise(closure, closureid, state);
				return inputStream.interleave(task);
			}
			// Only reached once exp is Compound.nil, so this gives the empty stream.
			return MatchThirdElement(exp,cframe,env,globals);
		}

		/// <summary>
		/// Label 5 binds StatementSlotTwo to the elements after a matched marker.
		/// </summary>
		public Flowable  MatchThirdElement(Compound exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckThirdElementFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 5;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		public Flowable  ExtendWithThirdElement( Compound  exp, Frame  cframe, Environment  env, Globals   globals) { return AddThirdElementBinding(exp, exp, cframe, env,  globals); }
		public Flowable  AddThirdElementBinding( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals) { return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil))); }

		public Flowable  CheckThirdElementFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.AttributeMarkerSymbol)) != null)
				return MatchThirdPair(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The marker's value becomes CategorySymbol only when the argument list is exactly
		/// (CategoryName, value).
		/// </summary>
		public Flowable  MatchThirdPair( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp.Length() == 2))
			{
				if ((!exp.car.equalp((Sexp) AnalysisConstants.CategoryName)))
					return KStream.theEmptyStream;
				 else
				{
					 exp = (Compound) exp.cdr;
					 cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, (Flowable)exp.car));
					 exp = (Compound) exp.cdr;
					return cframe;
				}
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Argument check for rule 0, which uses the FocusName chain and labels 0–4.
		/// </summary>
		public Flowable  BindFourthOperand(Compound exp, Environment  env, Globals   globals)
		{
			Frame  cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return DispatchFourthSegment(exp.car, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		public Flowable  DispatchFourthSegment(Sexp exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if (exp is SegmentAtom)
				return MapFourthSegmentHead(((SegmentAtom) exp).segmentValue(), cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Head match for rule 0; label 3 binds the rest of the segment as RestSymbol.
		/// </summary>
		public Flowable  MapFourthSegmentHead(Compound exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckFourthFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 3;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		public Flowable  ExtendWithFourthSegment(Compound exp, Frame  cframe, Environment  env, Globals   globals) { return AddFourthSegmentBinding(exp, exp, cframe, env,  globals); }
		public Flowable  AddFourthSegmentBinding(Compound exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals) { return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil))); }

		public Flowable  CheckFourthFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.DotSymbol)) != null)
				return MatchFourthRest(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 2 passes the arguments left after the IdDecl check to MatchFourthTerminal.
		/// </summary>
		public Flowable  MatchFourthRest( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckFourthAlternateFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 2;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one remaining argument equal to AnalysisConstants.FocusName is accepted.
		/// </summary>
		public Flowable  MatchFourthTerminal( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) AnalysisConstants.FocusName))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable  CheckFourthAlternateFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.IdDeclSymbol)) != null)
				return MatchFourthAlternate(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		public Flowable  MatchFourthAlternate( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) AnalysisConstants.CategoryAttributeName))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable  ResolveFourthPattern(Environment  env, Globals   globals) { return ApplyFourthRule(env,  globals); }
		/// <summary>
		/// Rule 0's body; the fallback appends the marker built from (CategoryName, FocusName).
		/// </summary>
		public Flowable  ApplyFourthRule(Environment  env, Globals   globals)
		{
			Sexp  seq = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
			Flowable  right = null;

			Frame  empty_frame = PairFrame.nil;

			if ((right = MatchFourthSegment(seq, empty_frame,  env,  globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) right.getHead());
				return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(
						env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(
								Compound.consFunc,
								env.lookupVariable(SymbolAtoms.RestSymbol).cross(
										Compound.consFunc,
										Compound.nil)),null,globals);
			}
			else
			{
				if ((right = EmptyFourthMatch(seq, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) right.getHead());
					// Builds the marker for (CategoryName, FocusName), appends it to the
					// attributes, wraps them with SegmentSymbol's function and passes them with
					// the rest segment to SelectPropertyAttributes.
					return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(
							env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(
									env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(
											Compound.appendFunc,
											env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(
													Compound.consFunc,
													AnalysisConstants.FocusName.cross(
															Compound.consFunc,
															Compound.nil)), null, globals).cross(
											Compound.consFunc, Compound.nil)), null, globals).cross(
									Compound.consFunc,
									env.lookupVariable(SymbolAtoms.RestSymbol).cross(
											Compound.consFunc,
											Compound.nil)), null, globals);
				}
			}
			return Globals.FALSE;}

		public Flowable  EmptyFourthMatch(Sexp expr, Frame  cframe, Environment  env, Globals   globals) { return cframe; }

		public Flowable  MatchFourthSegment(Sexp exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if (exp is SegmentAtom)
				return MatchFourthSequence(((SegmentAtom) exp).segmentValue(), cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		public Flowable  MatchFourthSequence(Compound exp, Frame  cframe, Environment  env, Globals   globals) { return InterleaveFourthMatches(exp, exp, cframe, env,  globals); }
		/// <summary>
		/// The scan for rule 0 uses label 1 to resume; the start iseg stays fixed while exp moves.
		/// </summary>
		public Flowable  InterleaveFourthMatches(Compound exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals)
		{
			Frame  tryenv = cframe; 
			Flowable  right = null;
			SegmentAtom item=new SegmentAtom(iseg,exp);
			
			cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne,(Flowable)item));
			for(; exp!=Compound.nil;exp=exp.cdr,item.setEnd(exp))
			if((right=MatchFourthElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				Flowable inputStream=right; 
				RuleClosure closure = this; 
				int closureid = 1;
				Object[] state = new Object[] { exp, iseg, tryenv , env, globals };
				DelayedCallInterface task = new GenericPromise(closure, closureid, state);
				return inputStream.interleave(task);
			}
			return MatchFourthElement(exp,cframe,env,globals);
		}

		/// <summary>
		/// Label 0 binds StatementSlotTwo to the elements after the matched marker.
		/// </summary>
		public Flowable  MatchFourthElement(Compound exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable inputStream = CheckFourthElementFunctor(exp.car, cframe, env, globals);
				RuleClosure closure = this; 
				int closureid = 0;
				Object[] state = new Object[] { exp.cdr, env, globals };
				DelayedCallInterface task = new GenericInternalFunction(closure, closureid, state);
				return inputStream.flatmap(task);}
			else
				return KStream.theEmptyStream;
		}

		public Flowable  ExtendWithFourthElement( Compound  exp, Frame  cframe, Environment  env, Globals   globals) { return AddFourthElementBinding(exp, exp, cframe, env,  globals); }
		public Flowable  AddFourthElementBinding( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals   globals) { return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil))); }

		public Flowable  CheckFourthElementFunctor( Sexp  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.AttributeMarkerSymbol)) != null)
				return MatchFourthPair(((Compound) exp).cdr, cframe, env,  globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds CategorySymbol only for a two-argument marker whose first argument is
		/// CategoryName.
		/// </summary>
		public Flowable  MatchFourthPair( Compound  exp, Frame  cframe, Environment  env, Globals   globals)
		{
			if ((exp.Length() == 2))
			{
				if ((!exp.car.equalp((Sexp) AnalysisConstants.CategoryName)))
					return KStream.theEmptyStream;
				 else
				{
					 exp = (Compound) exp.cdr;
					 cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, (Flowable)exp.car));
					 exp = (Compound) exp.cdr;
					return cframe;
				}
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Resumes a matching step. label picks the step, state is the array stored when the
		/// continuation was built, and arg is the stream element handed to flatmap, cast to Frame
		/// where a step extends it. Promise labels 1, 6, 11 and 16 ignore arg and resume a marker
		/// scan at state[0].cdr; an unlisted label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable returnValue=null; 
			switch (label)
			{
				case 0: returnValue = ExtendWithFourthElement((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 1: returnValue = InterleaveFourthMatches(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]); break; 
				case 2: returnValue = MatchFourthTerminal((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 3: returnValue = ExtendWithFourthSegment((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 4:
				{
					// Labels 4, 9, 14 and 19 come from apply's CallXOperatorSymbol path. The head
					// of arg is adjoined to the closure's own env, kept in
					// InternalFunction.addjoinresult, and passed to the rule body together with
					// the globals in state[0].
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg).getHead());
					returnValue = ResolveFourthPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				case 5: returnValue = ExtendWithThirdElement((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 6: returnValue = InterleaveThirdMatches(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]); break; 
				case 7: returnValue = MatchThirdTerminal((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 8: returnValue = ExtendWithThirdSegment((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 9:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg).getHead());
					returnValue = ResolveThirdPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				case 10: returnValue = ExtendWithLeadingElement((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 11: returnValue = InterleaveLeadingMatches(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]); break; 
				case 12: returnValue = MatchTerminalMarker((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 13: returnValue = ExtendWithLiteralSegment((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 14:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg).getHead());
					returnValue = ResolveLeadingPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				case 15: returnValue = ExtendWithSegmentMatch((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 16: returnValue = InterleaveSegmentMatches(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]); break; 
				case 17: returnValue = MatchLiteralMarker((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 18: returnValue = ExtendWithSegment((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break; 
				case 19:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg).getHead());
					returnValue = ResolveOuterPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			}
			return returnValue; 
		}
		/// <summary>
		/// Selects the rule that apply runs: 3, 2, 1 or 0. Locals named closureid inside methods
		/// are continuation labels and are not this field.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base, and each rule adjoins its argument frame onto that
		/// environment.
		/// </summary>
		public RuleClosure(int cid,Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. On a match with exp not CallXOperatorSymbol,
		/// only the first argument frame is used and the body's result is returned directly. With
		/// CallXOperatorSymbol, every argument frame is flatmapped through the body, giving a
		/// stream of results. On no match, the empty stream is returned for CallXOperatorSymbol,
		/// any other SymbolAtom exp is returned as is, and anything else throws
		/// UnknownErrorException.
		/// </summary>
		public override Flowable apply(Compound  args, Flowable exp, Globals globals) 
		{
			Flowable  result = null;
			Flowable  right = null;
			DelayedCallInterface task;
			switch(closureid)
			{
				case 3:
				{
					if ((right = BindFirstOperand(args, env, globals)) != KStream.theEmptyStream)
						if ((exp != SymbolAtoms.CallXOperatorSymbol))
							result = ResolveOuterPattern(env.adjoin((Frame) right.getHead()),globals);
						else
						{
							Flowable inputStream=right; 
							RuleClosure closure = this; 
							int closureid = 19;
							// The state holds only globals because cases 4, 9, 14 and 19 read
							// state[0] as Globals.
							task = new GenericInternalFunction(closure, closureid, new object[]{ globals});
							result = inputStream.flatmap(task);
						}
					break;
				}
				case 2:
				{
					if ((right = BindSecondOperand(args, env, globals)) != KStream.theEmptyStream)
						if ((exp != SymbolAtoms.CallXOperatorSymbol))
							result = ResolveLeadingPattern(env.adjoin((Frame) right.getHead()),globals);
						else
						{
							Flowable inputStream=right; 
							RuleClosure closure = this; 
							int closureid = 14;
							task = new GenericInternalFunction(closure, closureid, new object[]{ globals});
							result = inputStream.flatmap(task);
						}
					break;
				}
				case 1:
				{
					if ((right = BindThirdOperand(args, env, globals)) != KStream.theEmptyStream)
						if ((exp != SymbolAtoms.CallXOperatorSymbol))
							result = ResolveThirdPattern(env.adjoin((Frame) right.getHead()),globals);
						else
						{
							Flowable inputStream=right; 
							RuleClosure closure = this; 
							int closureid = 9;
							task = new GenericInternalFunction(closure, closureid, new object[]{ globals});
							result = inputStream.flatmap(task);
						}
					break;
				}
				case 0:
				{
					if ((right = BindFourthOperand(args, env, globals)) != KStream.theEmptyStream)
						if ((exp != SymbolAtoms.CallXOperatorSymbol))
							result = ResolveFourthPattern(env.adjoin((Frame) right.getHead()),globals);
						else
						{
							Flowable inputStream=right; 
							RuleClosure closure = this; 
							int closureid = 4;
							task = new GenericInternalFunction(closure, closureid, new object[]{ globals});
							result = inputStream.flatmap(task);
						}
					break;
				}
			}
			// Failure handling sits after the switch so all four rules share it; right equals the
			// empty stream only when the argument match failed.
			if (right == KStream.theEmptyStream)
				if ((exp == SymbolAtoms.CallXOperatorSymbol))
					result = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
						result = exp;
					else throw new UnknownErrorException((exp==null?"Out of the language":exp.ToString()));
			return result;
		}
	}
}
