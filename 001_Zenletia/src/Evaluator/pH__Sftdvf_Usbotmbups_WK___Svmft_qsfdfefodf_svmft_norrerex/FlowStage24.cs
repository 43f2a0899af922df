/*
 * Rewrites argument lists for four comparison rules, chosen by closureid: not-equal, less-than,
 * greater-than and less-or-equal. Each rule searches the list for an element that is itself a
 * compound headed by BitOrSymbol, either directly or inside a typed expression. apply starts the
 * chosen MatchX method. The Segment, Element, Operator and Rest methods then walk the list and
 * extend a Frame with Slot1, FunctionTwoSymbol, Slot3 and Slot2 bindings. Steps that continue a
 * stream are handed to flatmap or interleave as numbered callbacks on this object, and call routes
 * each number back to the right method, so the label numbers and state-array layouts in both
 * places must agree. BuildX reads the bindings from an environment adjoined with one match frame
 * and applies the operator's looked-up value to the rebuilt list.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	
	
	/// <summary>
	/// One closure class serves four operator rules; closureid picks the rule in apply, while call
	/// serves the callbacks of all four.
	/// </summary>
	public class FlowStage24:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the rule apply runs: 0 is not-equal, 1 less-than, 2 greater-than, 3
		/// less-or-equal. The constructor always overwrites the initial 0.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Only cid is kept here; env goes to the base class and is later read as env by apply and
		/// call, while the globals argument is not stored and arrives again with each apply.
		/// </summary>
		public FlowStage24(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is matched against the chosen rule. exp decides how matches are used: when it is
		/// CallXOperatorSymbol, every match frame is rebuilt; otherwise only the first is. When
		/// nothing matches, exp decides between an empty stream, returning exp itself, or an
		/// exception.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matches = null;
			
			// Each case has the same shape and differs only in the Match/Build pair and the
			// callback label, which must be the Build label of the same rule's block in call.
			switch (closureid)
			{
                    
				case 0:  
							
							 // The cast assumes args is a Compound; the matcher starts from an
							 // empty frame and returns KStream.theEmptyStream when no element of
							 // args qualifies.
							 matches = MatchNotEqual((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, globals);							
							// No match is signalled by returning the shared theEmptyStream object,
							// so this test, and the one after the switch, compare against that
							// object.
							if ((matches != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
							{
								// In the ordinary case only the head of the match stream is used.
								// For (a b (BitOr c) e) with several qualifying elements, only the
								// first frame the stream yields is rebuilt.
								if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.CallXOperatorSymbol))
								{
									 // adjoin puts the match frame in front of the closure's
									 // environment, so BuildNotEqual's lookups of Slot1, Slot2,
									 // Slot3 and FunctionTwoSymbol see the matched pieces, while
									 // NotEqualSymbol and ParenSymbol resolve from outer frames.
									 result = BuildNotEqual((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
									
								}
								else
								{
									Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matches;
									Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
									int label = 2;
									// The single-slot layout is what case 2 of call reads as
									// state[0].
									Object[] state = new Object[]{globals};
									 // For a call-x expression, every match frame is rebuilt:
									 // flatmap hands each element to call with label 2, which
									 // adjoins and builds just as the other branch does for the
									 // first frame.
									 result = theFlowAtom.flatmap(new GenericInternalFunction(theProm, label, state));
									   
								}
							}
							
							break;
							
						case 1:  
							
							 // Same flow as case 0 for the less-than rule.
							 matches = MatchLessThan((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, globals);							
							if ((matches != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
							{
								if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.CallXOperatorSymbol))
								{
									 result = BuildLessThan((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
									
								}
								else
								{
									Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matches;
									Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
									// Label 5 is less-than's Build callback in call; it expects
									// state to hold only globals.
									int label = 5;
									Object[] state = new Object[]{globals};
									 result = theFlowAtom.flatmap(new GenericInternalFunction(theProm, label, state));
									   
								}
							}
							
							 break;
							
						case 2:  
							
							 // Same flow as case 0 for the greater-than rule.
							 matches = MatchGreaterThan((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, globals);							
							if ((matches != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
							{
								if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.CallXOperatorSymbol))
								{
									 result = BuildGreaterThan((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
									
								}
								else
								{
									Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matches;
									Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
									// Label 8 is greater-than's Build callback in call.
									int label = 8;
									Object[] state = new Object[]{globals};
									 result = theFlowAtom.flatmap(new GenericInternalFunction(theProm, label, state));
									   
								}
							}
							
							 break;
							
						case 3:  
							
							 // Same flow as case 0 for the less-or-equal rule.
							 matches = MatchLessOrEqual((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, globals);							
							if ((matches != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
							{
								if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.CallXOperatorSymbol))
								{
									 result = BuildLessOrEqual((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
									
								}
								else
								{
									Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matches;
									Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
									// Label 11 is less-or-equal's Build callback in call.
									int label = 11;
									Object[] state = new Object[]{globals};
									 result = theFlowAtom.flatmap(new GenericInternalFunction(theProm, label, state));
									   
								}
							}
							
							 break;
                    }
			
			// Runs only when the matcher found nothing; a successful match has already set result
			// above.
			if ((matches == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// A call-x expression with no match yields an empty stream rather than an error.
				if ((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.CallXOperatorSymbol))
				{
					 result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				}
				else 
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					 // A symbol that no rule matched is passed back unchanged as its own result.
					 result = exp;
					
				}
				else 
				{
					 // Any other unmatched expression is an error; a null exp is reported with a
					 // fixed message instead of calling ToString on null.
					 throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((exp == null)?"Out of the language":exp.ToString()));
					
				}
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Continuation entry point for every callback this class hands to flatmap or interleave.
		/// Labels come in blocks of three per rule: Rest, Segment retry and Build. Not-equal uses 0
		/// to 2, less-than 3 to 5, greater-than 6 to 8 and less-or-equal 9 to 11.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch (label)
			{
                    
				// arg is the frame produced for one matched element; state is {the cells after
				// that element, env, globals}, as packed by MatchNotEqualElement.
				case 0:  
							
							// Binds Slot2 to the elements after the matched one and returns that
							// single extended frame.
							result = MatchNotEqualRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
							
							break;
							
						// Resumes the segment scan one cell past the position that just matched.
						// state is {position, list start, frame before Slot1, env, globals}, as
						// packed by MatchNotEqualSegment.
						case 1:  
							
							// Passing state[1], the list start, keeps the resumed Slot1 prefix
							// anchored at the beginning of the list, and state[2] is the frame
							// without the old Slot1 binding.
							result = MatchNotEqualSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)  state[4]);
							
							break;
							
						// Build callback for apply's call-x branch: the frame is taken from the
						// head of arg and placed in front of this closure's env.
						case 2:  
							
							 // addjoinresult is a static field of InternalFunction, written here
							 // and read at once by the next statement, so the two lines must stay
							 // together in this order.
							 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
							
							result = BuildNotEqual(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
							
							break;
							
						case 3:  
							
							// Less-than counterpart of case 0; state comes from
							// MatchLessThanElement.
							result = MatchLessThanRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
							
							break;
							
						case 4:  
							
							// Less-than counterpart of case 1; state comes from
							// MatchLessThanSegment with the same five-slot layout.
							result = MatchLessThanSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)  state[4]);
							
							break;
							
						case 5:  
							
							 // Less-than counterpart of case 2, building with BuildLessThan.
							 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
							
							result = BuildLessThan(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
							
							break;
							
						case 6:  
							
							// Greater-than counterpart of case 0; state comes from
							// MatchGreaterThanElement.
							result = MatchGreaterThanRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
							
							break;
							
						case 7:  
							
							// Greater-than counterpart of case 1; state comes from
							// MatchGreaterThanSegment.
							result = MatchGreaterThanSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)  state[4]);
							
							break;
							
						case 8:  
							
							 // Greater-than counterpart of case 2, building with BuildGreaterThan.
							 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
							
							result = BuildGreaterThan(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
							
							break;
							
						case 9:  
							
							// Less-or-equal counterpart of case 0; state comes from
							// MatchLessOrEqualElement.
							result = MatchLessOrEqualRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
							
							break;
							
						case 10:  
							
							// Less-or-equal counterpart of case 1; state comes from
							// MatchLessOrEqualSegment.
							result = MatchLessOrEqualSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)  state[4]);
							
							break;
							
						case 11:  
							
							 // Less-or-equal counterpart of case 2, building with
							 // BuildLessOrEqual.
							 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
							
							result = BuildLessOrEqual(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
							
							break;
					}
			
			// A label outside 0 to 11 matches no case and leaves result null.
			return result;
		}
		
		/// <summary>
		/// Entry matcher for the less-or-equal rule: it scans the whole of exp starting with no
		/// bindings, so exp serves as both the scan position and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// PairFrame.nil is the empty frame that each binding below extends.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return MatchLessOrEqualSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds, left to right, each position where MatchLessOrEqualElement succeeds. Slot1 is
		/// bound to the elements from iseg up to that position. The first success is returned,
		/// interleaved with a callback that resumes the scan after it. Example: for (a (BitOr c)
		/// b), if a does not qualify, the loop advances once and Slot1 becomes (a). (BitOr c) then
		/// matches, and the callback later retries from (b) with Slot1 rebuilt as (a (BitOr c)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessOrEqualSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// h keeps the frame as it was before Slot1 is added, so the resumed scan can bind a
			// fresh Slot1 instead of stacking a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame h = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			
			// seg spans iseg up to, not including, exp. It starts empty and its end moves forward
			// with the loop, so the Slot1 binding below always reflects the current position.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
			
			// The binding holds this seg object, which the loop mutates through setEnd. The method
			// returns as soon as a match is found, so the frames already produced keep the prefix
			// that ended at the matching cell.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
			
			// The step order matters: exp is advanced first, then seg's end is set to the new exp,
			// so the prefix grows by exactly the cell just rejected.
			for (;(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);exp = exp.cdr, seg.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp))
			{
				// An empty stream means the element at exp does not qualify, and the scan moves
				// on.
				if ((r = MatchLessOrEqualElement(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) r;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					// Label 10 routes the resumed scan to case 10 of call, which reads this
					// five-slot state and advances past exp by taking state[0].cdr.
					int label = 10;
					Object[] state = new Object[]{exp, iseg, h, env, globals};
					// The matches at this position come first, and further positions are produced
					// by the GenericPromise through call, so the whole scan is not performed at
					// this point.
					return theFlowAtom.interleave(new GenericPromise(theProm, label, state));
					
				}
				
				
			}
			
			// Reached only when exp is nil, where the element matcher returns theEmptyStream, so
			// an exhausted scan yields an empty stream.
			return MatchLessOrEqualElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests the single element at the head of exp and, for each frame the test yields,
		/// continues through call label 9 to bind what follows it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessOrEqualElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// exp.car is the candidate element; its own structure is examined, not the
				// surrounding list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CheckLessOrEqualOperator(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int label = 9;
				// The cells after the candidate are packed first because case 9 of call reads
				// state[0] as the remainder to bind to Slot2.
				Object[] state = new Object[]{exp.cdr, env, globals};
				return theFlowAtom.flatmap(new GenericInternalFunction(theProm, label, state));
				
			}
			else 
			{
				// No element is left, so there is nothing to match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Binds the remainder after a matched element; exp is passed as both parameters of
		/// BindLessOrEqualRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessOrEqualRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLessOrEqualRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot2 becomes the segment from exp to the end of the list. For (a (BitOr c) b) it is
		/// (b), and for a match at the last element it is empty. The extended frame is returned
		/// directly as the result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindLessOrEqualRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Filters the candidate through WfeHelper.wfeCheckExpression: a null result means the
		/// element cannot match, otherwise the returned expression is tested as a compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckLessOrEqualOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result is cast to Compound on the next line, so this relies on
			// wfeCheckExpression returning either null or a Compound.
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
				return MatchLessOrEqualOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a compound whose head is BitOrSymbol, or a typed expression wrapping
		/// BitOrSymbol. It binds FunctionTwoSymbol to that head and then Slot3 to the rest of the
		/// compound. Example: (BitOr c d) binds FunctionTwoSymbol to BitOr and Slot3 to (c d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessOrEqualOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty compound has no head to test and cannot match.
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The direct case: the head compares equal to BitOrSymbol under equalp.
				if ((!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.BitOrSymbol)))
				{
					// The wrapped case: typedExpressionp is checked before getExpression, and the
					// || short-circuits, so getExpression is only called on typed expressions.
					if ((!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.BitOrSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						
					}
					else
					{
						// The typed expression itself, not the unwrapped symbol, is what
						// FunctionTwoSymbol holds, so BuildLessOrEqual applies the wrapped head.
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						// Drops the head so that only its operands are left for Slot3.
						exp = exp.cdr;
						
					}
					
				}
				else
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
				}
				
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			// Both arguments are the operand list; the Tail binder turns it into Slot3.
			return BindLessOrEqualTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot3 becomes the segment from exp to the end of the compound, so it is empty when the
		/// compound held only its head. The frame is returned as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindLessOrEqualTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
			
		}
		
		/// <summary>
		/// Rebuilds the argument list and applies the value bound to LessOrEqualSymbol to it. The
		/// list is Slot1's prefix, then ParenSymbol applied to a one-item list holding
		/// FunctionTwoSymbol applied to Slot3, then Slot2's suffix. Example: (a b (BitOr c d) e)
		/// becomes LessOrEqual applied to (a b P e), where P is Paren applied to (F) and F is BitOr
		/// applied to (c d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildLessOrEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cross with appendFunc and nil turns a segment into a list, cross with consFunc
			// conses one item onto a list, and each apply passes null as its expression argument.
			return env.lookupVariable(OperatorSymbols.LessOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			
		}
		
		/// <summary>
		/// Entry matcher for the greater-than rule; it starts from the empty frame with exp serving
		/// as both scan position and segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGreaterThan(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return MatchGreaterThanSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same left-to-right scan as MatchLessOrEqualSegment. Slot1 is the prefix before the
		/// matching element, and each further position comes from the label 7 callback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGreaterThanSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame without Slot1, kept for the resumed scan to rebind from.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame h = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
			
			// exp advances before seg's end is moved to it, so the prefix grows by the rejected
			// cell.
			for (;(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);exp = exp.cdr, seg.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp))
			{
				if ((r = MatchGreaterThanElement(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) r;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					// Label 7 is greater-than's Segment retry in call; the state layout below must
					// match what case 7 reads.
					int label = 7;
					Object[] state = new Object[]{exp, iseg, h, env, globals};
					// The matches here come first, with the rest of the scan left to the
					// GenericPromise.
					return theFlowAtom.interleave(new GenericPromise(theProm, label, state));
					
				}
				
				
			}
			
			// Only reached with exp nil, giving an empty stream.
			return MatchGreaterThanElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests the head of exp as a candidate operator element and continues through label 6 to
		/// bind the elements after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGreaterThanElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CheckGreaterThanOperator(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				// Label 6 sends each frame to MatchGreaterThanRest with state {remainder, env,
				// globals}.
				int label = 6;
				Object[] state = new Object[]{exp.cdr, env, globals};
				return theFlowAtom.flatmap(new GenericInternalFunction(theProm, label, state));
				
			}
			else 
			{
				// Nothing left to test.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Forwards to BindGreaterThanRest with exp as both parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGreaterThanRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindGreaterThanRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot2 becomes everything from exp to the end of the list, and the frame is returned as
		/// the stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindGreaterThanRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// A null from wfeCheckExpression rejects the element; otherwise the result is cast to
		/// Compound and tested.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckGreaterThanOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
				return MatchGreaterThanOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a compound headed by BitOrSymbol, directly or through a typed expression. It
		/// binds FunctionTwoSymbol to that head and Slot3 to the operands that follow; anything
		/// else yields an empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGreaterThanOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.BitOrSymbol)))
				{
					// getExpression is only reached for typed expressions because of the
					// short-circuiting ||.
					if ((!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.BitOrSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						
					}
					else
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
						
					}
					
				}
				else
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
				}
				
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			// Binds the operand list, possibly empty, to Slot3.
			return BindGreaterThanTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot3 spans from exp to the end of the operator compound; the frame is returned
		/// directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindGreaterThanTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
			
		}
		
		/// <summary>
		/// Same rebuilt list as BuildLessOrEqual, except that the value of GreaterThanSymbol is
		/// applied to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildGreaterThan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.GreaterThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			
		}
		
		/// <summary>
		/// Entry matcher for the less-than rule, starting from the empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessThan(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return MatchLessThanSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as MatchLessOrEqualSegment, with Slot1 as the prefix before each matching
		/// element and label 4 resuming after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessThanSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame before Slot1; the resumed scan rebinds Slot1 on top of this.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame h = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
			
			// The prefix end follows exp after each rejected cell.
			for (;(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);exp = exp.cdr, seg.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp))
			{
				if ((r = MatchLessThanElement(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) r;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					// Label 4 is less-than's Segment retry; case 4 of call reads the five slots in
					// this order.
					int label = 4;
					Object[] state = new Object[]{exp, iseg, h, env, globals};
					// Matches at this position first, later positions through the GenericPromise.
					return theFlowAtom.interleave(new GenericPromise(theProm, label, state));
					
				}
				
				
			}
			
			// exp is nil here, so the result is empty.
			return MatchLessThanElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one element and continues through label 3 to bind the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessThanElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CheckLessThanOperator(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				// Label 3 is less-than's Rest callback, reading {remainder, env, globals}.
				int label = 3;
				Object[] state = new Object[]{exp.cdr, env, globals};
				return theFlowAtom.flatmap(new GenericInternalFunction(theProm, label, state));
				
			}
			else 
			{
				// No element remains.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Forwards to BindLessThanRest with exp as both parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessThanRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLessThanRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot2 is bound to the rest of the list after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindLessThanRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Elements rejected by wfeCheckExpression (null) cannot match; otherwise the Compound cast
		/// applies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckLessThanOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
				return MatchLessThanOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same acceptance test as MatchLessOrEqualOperator: a BitOrSymbol head, plain or typed,
		/// binds FunctionTwoSymbol, and its operands go to Slot3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLessThanOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.BitOrSymbol)))
				{
					// The typed check is skipped for non-typed heads by short-circuiting.
					if ((!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.BitOrSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						
					}
					else
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
						
					}
					
				}
				else
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
				}
				
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			// Binds the remaining operands to Slot3.
			return BindLessThanTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot3 spans from exp to the end; the frame is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindLessThanTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
			
		}
		
		/// <summary>
		/// Same rebuilt list as BuildLessOrEqual, with the value of LessThanSymbol applied to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildLessThan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.LessThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			
		}
		
		/// <summary>
		/// Entry matcher for the not-equal rule, starting from the empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNotEqual(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return MatchNotEqualSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as MatchLessOrEqualSegment for the not-equal rule; label 1 resumes the scan
		/// after each match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNotEqualSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame before Slot1, kept for the resumed scan.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame h = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
			
			// Advancing exp and then moving seg's end keeps Slot1 equal to the rejected prefix.
			for (;(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);exp = exp.cdr, seg.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp))
			{
				if ((r = MatchNotEqualElement(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) r;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					// Label 1 is not-equal's Segment retry, matching case 1 of call.
					int label = 1;
					Object[] state = new Object[]{exp, iseg, h, env, globals};
					// Matches here come first; the GenericPromise supplies the later positions.
					return theFlowAtom.interleave(new GenericPromise(theProm, label, state));
					
				}
				
				
			}
			
			// With exp nil, this yields the empty stream.
			return MatchNotEqualElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one element and continues through label 0 to bind the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNotEqualElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowAtom = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CheckNotEqualOperator(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface theProm = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				// Label 0 is not-equal's Rest callback and expects {remainder, env, globals}.
				int label = 0;
				Object[] state = new Object[]{exp.cdr, env, globals};
				return theFlowAtom.flatmap(new GenericInternalFunction(theProm, label, state));
				
			}
			else 
			{
				// Nothing left to test.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Forwards to BindNotEqualRest with exp as both parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNotEqualRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNotEqualRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot2 spans from exp to the end of the list; the frame is returned as the stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindNotEqualRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
			
		}
		
		/// <summary>
		/// Null from wfeCheckExpression rejects the element; any other result is treated as a
		/// Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckNotEqualOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
				return MatchNotEqualOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same acceptance test as the other Operator matchers: a plain or typed BitOrSymbol head
		/// is bound to FunctionTwoSymbol, and its operands go to Slot3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNotEqualOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.BitOrSymbol)))
				{
					// Short-circuiting keeps getExpression to typed heads only.
					if ((!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OperatorSymbols.BitOrSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						
					}
					else
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
						
					}
					
				}
				else
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
				}
				
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			// Binds the operand list to Slot3.
			return BindNotEqualTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot3 spans from exp to the end of the operator compound; the frame is returned
		/// directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindNotEqualTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
			
		}
		
		/// <summary>
		/// Same rebuilt list as BuildLessOrEqual, with the value of NotEqualSymbol applied to it;
		/// reached from apply's first branch and from label 2 of call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildNotEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.NotEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			
		}
	}
}
