/*
 * Implements four list-rewriting rules in one closure: the constructor's id picks the rule that
 * apply runs, and each rule binds pattern variables into a Frame, then evaluates a template in the
 * environment extended with that frame. The largest rule (id 3) searches lazily. Nested split
 * loops run over the outer list, over a group item's characters and over a later list item, and
 * together produce a stream of candidate frames. The call method is the one continuation
 * dispatcher whose labels resume each of these steps. A frame survives only if a later string
 * equals the chosen key characters and the reference check in MatchTopLevel holds, for which
 * ifmethod supplies TRUE and FALSE.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.Matching
{
	using SymbolConstants = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex.SymbolConstants;
	using Exception = System.Exception;
	
	using IEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	using IFlowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	
	using IForzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	
	using IGenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	
	using IGenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	/// <summary>
	/// Helpers signal a failed match by returning KStream.theEmptyStream, and callers test for it
	/// by reference equality rather than by inspecting the stream.
	/// </summary>
	public class MatcherClosure:ClosureAtom
	{
		/// <summary>
		/// Maps the two labels given to ifinternalfunction in MatchTopLevel onto constants: 3495
		/// yields Globals.TRUE and 3496 yields Globals.FALSE, while any other label leaves the
		/// result null.
		/// </summary>
		public override IFlowable ifmethod
		(int label, IEnvironment env, Globals globals)
		{
			IFlowable result = null;
			switch (label)
			{
				
				case 3495:  {
					result = Globals.TRUE;
					break;
					
				}
				
				case 3496:  {
					result = Globals.FALSE;
					break;
					
				}
				
			}
			return result;
		}
		/// <summary>
		/// Rule selector, set once by the constructor; apply switches on it and handles ids 0 to 3.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Only env is passed to the base class, and it is the env that apply, call and the
		/// templates use for lookups and adjoin.
		/// </summary>
		public MatcherClosure(int cid, IEnvironment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the selected rule on args, and exp decides the result form. When exp is
		/// SymbolConstants.CallXOperator, ids 3 and 1 expand every matching frame by flatmapping
		/// through call labels 10 and 0. Otherwise only the first frame (getHead) is expanded. Ids
		/// 2 and 0 always use just the first frame.
		/// </summary>
		public override IFlowable apply
		(Compound args, IFlowable exp, Globals globals)
		{
			IFlowable result = null;
			IFlowable childresult = null;
			switch (closureid)
			{
				
				case 3:  {
					// Id 3: args must hold exactly one SegmentAtom; the result is a lazy stream of
					// frames, one per successful split of its content.
					childresult = MatchSingleItem(args, env, globals);
					if (childresult != KStream.theEmptyStream)
						if (exp != SymbolConstants.CallXOperator) result = ExpandMatchResult(env.adjoin((Frame)(childresult.getHead())), globals);
						else
						{
							// Label 10 in call repeats the ExpandMatchResult step for every frame
							// of the stream, with globals carried in the state array.
							IFlowable theapplyresult_15 = childresult;
							MatcherClosure theclosure_15 = this;
							int theindex_15 = 10;
							object[] thestate_15 = new object[]{globals};
							IFlowable thepromiseresult_15 = new IGenericInternalFunction(theclosure_15, theindex_15, thestate_15);
							result = theapplyresult_15.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)thepromiseresult_15);
						}
					break;
					
				}
				
				case 2:  {
					// Id 2: a single argument is bound to XSymbol and returned unchanged, so (a)
					// yields a.
					childresult = BindSingleVariable(args, env, globals);
					if (childresult != KStream.theEmptyStream) result = ReturnSingleBinding(env.adjoin((Frame)(childresult.getHead())), globals);
					break;
					
				}
				
				case 1:  {
					// Id 1: needs at least two arguments, bound to XSymbol and YSymbol, with the
					// remainder as the Rest segment; for example (a b c d) gives X=a, Y=b, Rest=(c
					// d).
					childresult = BindPairVariables(args, env, globals);
					if (childresult != KStream.theEmptyStream)
						if (exp != SymbolConstants.CallXOperator) result = BuildPairResult(env.adjoin((Frame)(childresult.getHead())), globals);
						else
						{
							// Label 0 in call adjoins each frame in turn and runs BuildPairResult
							// on it.
							IFlowable theapplyresult_16 = childresult;
							MatcherClosure theclosure_16 = this;
							int theindex_16 = 0;
							object[] thestate_16 = new object[]{globals};
							IFlowable thepromiseresult_16 = new IGenericInternalFunction(theclosure_16, theindex_16, thestate_16);
							result = theapplyresult_16.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)thepromiseresult_16);
						}
					break;
					
				}
				
				case 0:  {
					// Id 0 checks and binds its single argument exactly as id 2 does.
					childresult = BindSingleVariableStrict(args, env, globals);
					if (childresult != KStream.theEmptyStream) result = ReturnVariable(env.adjoin((Frame)(childresult.getHead())), globals);
					break;
					
				}
				
			}
			// No frame matched. A CallXOperator caller gets an empty stream, and a SymbolAtom exp
			// is returned unchanged. Anything else raises UnknownErrorException, using the text
			// "Out of the language" when exp is null.
			if (childresult == KStream.theEmptyStream)
				if (exp == SymbolConstants.CallXOperator) result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
		/// <summary>
		/// Continuation dispatcher: every IGenericInternalFunction or IGenericPromise built in this
		/// class stores this closure, a label and a state array, and label selects the step resumed
		/// here. The arg parameter is the stream element being mapped, a Frame for most labels,
		/// while state holds the values captured when the continuation was made, in the order of
		/// its object[] initializer.
		/// </summary>
		public override IFlowable call
		(int label, object[] state, Sexp arg)
		{
			IFlowable result = null;
			switch (label)
			{
				
				case 0:  {
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field, shared with every other user of that
					// class, before BuildPairResult receives it.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = BuildPairResult(InternalFunction.addjoinresult, (Globals)state[(0)]);
					break;
					
				}
				
				// Resumes the key/rest character split one position further on. State is {exp,
				// iseg, iframe, env, globals} from MatchGroupSegments, so taking the cdr lengthens
				// the key by one character while restarting from the frame held before the split.
				case 1:  {
					result = MatchGroupSegments(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (IEnvironment)state[(3)], (Globals)state[(4)]);
					break;
					
				}
				
				// After the group string is split, binds the rest of the group's list content,
				// held in state[0], to References2 in that frame.
				case 2:  {
					result = MatchGroupTail((Compound)state[(0)], (Frame)arg, (IEnvironment)state[(1)], (Globals)state[(2)]);
					break;
					
				}
				
				// After the later item's string matched, binds the rest of that item's content to
				// References1.
				case 3:  {
					result = MatchListTail((Compound)state[(0)], (Frame)arg, (IEnvironment)state[(1)], (Globals)state[(2)]);
					break;
					
				}
				
				// Filter step for a multi-valued check: emits the captured frame (state[0]) for
				// each value other than FALSE, and nothing otherwise.
				case 4:  {
					if (arg != Globals.FALSE) result = (IFlowable)state[(0)];
					else return KStream.theEmptyStream;
					break;
					
				}
				
				// Runs the reference check MatchTopLevel in env extended with the candidate frame
				// arg. An empty result drops the frame, and a single value keeps arg unless that
				// value is FALSE. A stream of several values is flatmapped through label 4, so arg
				// is emitted once per non-FALSE value.
				case 5:  {
					IFlowable resultpredicate = null;
					resultpredicate = MatchTopLevel(((IEnvironment)state[(0)]).adjoin((Frame)(arg)), (Globals)state[(1)]);
					if ((resultpredicate == KStream.theEmptyStream))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if ((resultpredicate.isSingletonStream()))
						{
							if ((resultpredicate != Globals.FALSE)) return arg;
							return KStream.theEmptyStream;
						}
						IFlowable theapplyresult_17 = resultpredicate;
						MatcherClosure theclosure_17 = this;
						int theindex_17 = 4;
						object[] thestate_17 = new object[]{arg};
						IFlowable thepromiseresult_17 = new IGenericInternalFunction(theclosure_17, theindex_17, thestate_17);
						return theapplyresult_17.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)thepromiseresult_17);
					}
					break;
					
				}
				
				// The frame passed the check, so the elements after the matched item are bound to
				// Slot3Symbol.
				case 6:  {
					result = MatchRemainder((Compound)state[(0)], (Frame)arg, (IEnvironment)state[(1)], (Globals)state[(2)]);
					break;
					
				}
				
				// Resumes the Slot2 split loop one element further on, starting again from the
				// frame held before that loop.
				case 7:  {
					result = MatchSegmentLoop(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (IEnvironment)state[(3)], (Globals)state[(4)]);
					break;
					
				}
				
				// With References2 bound, starts the Slot2 loop over the outer elements that
				// follow the group item (state[0]).
				case 8:  {
					result = MatchSegmentStart((Compound)state[(0)], (Frame)arg, (IEnvironment)state[(1)], (Globals)state[(2)]);
					break;
					
				}
				
				// Resumes the outermost Slot1 split loop one element further on, from its starting
				// frame.
				case 9:  {
					result = MatchSegmentRepeat(((Compound)state[(0)]).cdr, (Compound)state[(1)], (Frame)state[(2)], (IEnvironment)state[(3)], (Globals)state[(4)]);
					break;
					
				}
				
				// Per-frame ExpandMatchResult for id 3 under CallXOperator, passing the
				// environment through the same static field as label 0.
				case 10:  {
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = ExpandMatchResult(InternalFunction.addjoinresult, (Globals)state[(0)]);
					break;
					
				}
				
			}
			return result;
		}
		/// <summary>
		/// Starts from an empty PairFrame and requires exactly one argument: (s) continues with s,
		/// while () and (s t) give the empty stream.
		/// </summary>
		public IFlowable MatchSingleItem(Compound exp, IEnvironment env, Globals globals)
		{
			Frame cframe = ((Frame)(PairFrame.nil));
			if (((exp != Compound.nil) && ((exp.cdr) == (Compound.nil))))
			{
				return MatchSegmentItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom is accepted; its content (segmentValue) becomes the outer list that
		/// is searched.
		/// </summary>
		public IFlowable MatchSegmentItem(Sexp exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchSegmentSequence(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public IFlowable MatchSegmentSequence(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return MatchSegmentRepeat(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Lazily enumerates split points of the outer list. Slot1Symbol holds the elements from
		/// iseg up to the current position exp, and the element at exp must pass MatchSequenceHead.
		/// The first position that yields frames returns them interleaved with a promise (label 9)
		/// that restarts from exp.cdr, so later splits are computed only when the stream is forced.
		/// </summary>
		public IFlowable MatchSegmentRepeat(Compound exp, Compound iseg, Frame cframe, IEnvironment env, Globals globals)
		{
			Frame iframe = cframe;
			IFlowable result = null;
			// This single SegmentAtom is bound into cframe and its end moves as the loop advances.
			// That happens only before any result using it is returned, and each resumption
			// through label 9 builds a fresh atom.
			Atom segment = new SegmentAtom(iseg, exp);
			cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.Slot1Symbol, segment)));
			// The increment advances exp first and then sets the segment end to the new exp, so
			// the segment covers exactly the elements before the one tried: for (a b c), trying b
			// gives Slot1 = (a).
			for (; (exp != (Compound.nil)); (exp) = (exp.cdr), ((SegmentAtom)segment).setEnd(exp))
			{
				if ((result = MatchSequenceHead(exp, cframe, env, globals)) != (KStream.theEmptyStream))
				{
					IFlowable theapplyresult_18 = result;
					MatcherClosure theclosure_18 = this;
					int theindex_18 = 9;
					object[] thestate_18 = new object[]{exp, iseg, iframe, env, globals};
					IFlowable thepromiseresult_18 = new IGenericPromise(theclosure_18, theindex_18, thestate_18);
					return theapplyresult_18.interleave((IForzable)thepromiseresult_18);
				}
			}
			// Reached only with exp nil, where MatchSequenceHead returns the empty stream, so
			// Slot1 never spans the whole list and an element must follow it.
			return MatchSequenceHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Treats the element at exp as the group item: it must pass MatchGroup, and each resulting
		/// frame continues through label 8 into the Slot2 loop over the elements after it.
		/// </summary>
		public IFlowable MatchSequenceHead(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp != (Compound.nil)))
			{
				IFlowable theapplyresult_19 = MatchGroup(exp.car, cframe, env, globals);
				MatcherClosure theclosure_19 = this;
				int theindex_19 = 8;
				object[] thestate_19 = new object[]{exp.cdr, env, globals};
				IFlowable thelambdaresult_19 = new IGenericInternalFunction(theclosure_19, theindex_19, thestate_19);
				return theapplyresult_19.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)thelambdaresult_19);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public IFlowable MatchSegmentStart(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same lazy split enumeration as MatchSegmentRepeat, one level in: Slot2Symbol holds the
		/// elements between the group item and the tried position, MatchPairHead tests the element
		/// at exp, and label 7 resumes from exp.cdr. The call after the loop again only ever sees
		/// nil and yields the empty stream.
		/// </summary>
		public IFlowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, IEnvironment env, Globals globals)
		{
			Frame iframe = cframe;
			IFlowable result = null;
			Atom segment = new SegmentAtom(iseg, exp);
			cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.Slot2Symbol, segment)));
			for (; (exp != (Compound.nil)); (exp) = (exp.cdr), ((SegmentAtom)segment).setEnd(exp))
			{
				if ((result = MatchPairHead(exp, cframe, env, globals)) != (KStream.theEmptyStream))
				{
					IFlowable theapplyresult_20 = result;
					MatcherClosure theclosure_20 = this;
					int theindex_20 = 7;
					object[] thestate_20 = new object[]{exp, iseg, iframe, env, globals};
					IFlowable thepromiseresult_20 = new IGenericPromise(theclosure_20, theindex_20, thestate_20);
					return theapplyresult_20.interleave((IForzable)thepromiseresult_20);
				}
			}
			return MatchPairHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as the item whose string must equal the key characters.
		/// Frames from MatchExpression pass the label 5 reference filter, then label 6 binds the
		/// elements after exp to Slot3Symbol.
		/// </summary>
		public IFlowable MatchPairHead(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp != (Compound.nil)))
			{
				IFlowable theapplyresult_21 = MatchExpression(exp.car, cframe, env, globals);
				MatcherClosure theclosure_21 = this;
				int theindex_21 = 5;
				object[] thestate_21 = new object[]{env, globals};
				IFlowable thelambdaresult_21 = new IGenericInternalFunction(theclosure_21, theindex_21, thestate_21);
				IFlowable thequote_21 = ((IFlowable)(theapplyresult_21.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)thelambdaresult_21)));
				MatcherClosure theclosure_21b = this;
				int theindex_21b = 6;
				object[] thestate_21b = new object[]{exp.cdr, env, globals};
				IFlowable theback_21b = new IGenericInternalFunction(theclosure_21b, theindex_21b, thestate_21b);
				return thequote_21.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)theback_21b);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public IFlowable MatchRemainder(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Slot3Symbol to a segment from exp to the list end and returns the frame itself, so
		/// this step never fails; a nil exp gives an empty segment.
		/// </summary>
		public IFlowable BindRemainder(Compound exp, Compound iseg, Frame cframe, IEnvironment env, Globals globals)
		{
			return cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.Slot3Symbol, new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Calls the Equal binding with the arguments (SegmentIntersection(References1,
		/// References2), References1). Each value of that call is flatmapped through
		/// ifinternalfunction with labels 3496 and 3495, which ifmethod turns into FALSE or TRUE.
		/// </summary>
		public IFlowable MatchTopLevel(IEnvironment env, Globals globals)
		{
			return env.lookupVariable(SymbolConstants.Equal).apply(env.lookupVariable(SymbolConstants.SegmentIntersection).apply(env.lookupVariable(SymbolConstants.References1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.References2).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (IFlowable)Compound.nil)), (IFlowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.References1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (IFlowable)Compound.nil)), (IFlowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3496, 3495, this, env, globals));
		}
		public IFlowable MatchExpression(Sexp exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return MatchListAtom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires a ListAtom whose expanded content starts with a StringAtom, as checked by
		/// MatchListItems.
		/// </summary>
		public IFlowable MatchListAtom(Sexp exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp is ListAtom))
			{
				return MatchListItems(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first item's characters against KeyChars, then label 3 binds the remaining
		/// items to References1; empty content fails.
		/// </summary>
		public IFlowable MatchListItems(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp != (Compound.nil)))
			{
				IFlowable theapplyresult_22 = MatchStringAtom(exp.car, cframe, env, globals);
				MatcherClosure theclosure_22 = this;
				int theindex_22 = 3;
				object[] thestate_22 = new object[]{exp.cdr, env, globals};
				IFlowable thelambdaresult_22 = new IGenericInternalFunction(theclosure_22, theindex_22, thestate_22);
				return theapplyresult_22.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)thelambdaresult_22);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fails when nothing follows the string, so the list item needs at least two entries;
		/// otherwise the remaining items go to References1 after withEndingAtomToKons.
		/// </summary>
		public IFlowable MatchListTail(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp != (Compound.nil)))
				return BindListTail(exp.withEndingAtomToKons(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public IFlowable BindListTail(Sexp exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.References1, exp)));
		}
		public IFlowable MatchStringAtom(Sexp exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchCharSequence(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public IFlowable MatchCharSequence(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return MatchCharList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the KeyChars segment bound earlier by MatchGroupSegments from its start to its
		/// end, comparing each character with exp using equalp. A mismatch or a too-short exp
		/// fails, and FinishMatch rejects leftover characters, so the string must equal the key
		/// exactly: with KeyChars "ab", "ab" matches but "a" and "abc" do not.
		/// </summary>
		public IFlowable MatchCharList(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			Compound endelem = null;
			Compound curelem = null;
			Sexp bvalue = cframe.getBinding(SymbolConstants.KeyChars).firstValue();
			// A KeyChars binding that is not a SegmentAtom raises a plain Exception instead of
			// failing quietly.
			if ((bvalue is SegmentAtom))
			{
				SegmentAtom thecast = ((SegmentAtom)(bvalue));
				endelem = thecast.getEnd();
				curelem = thecast.getStart();
			}
			else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			for (; ((curelem != endelem)); (curelem) = (curelem.cdr), (exp) = (exp.cdr))
			{
				if ((exp != (Compound.nil)))
				{
					if ((!(((Sexp)exp.car).equalp(curelem.car))))
						return KStream.theEmptyStream;
				}
				else return KStream.theEmptyStream;
			}
			return FinishMatch(exp, cframe, env, globals);
		}
		public IFlowable FinishMatch(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp == (Compound.nil))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The group item must be a ListAtom whose content begins with a StringAtom and has further
		/// entries after it (see MatchGroupTail).
		/// </summary>
		public IFlowable MatchGroup(Sexp exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp is ListAtom))
			{
				return MatchGroupItems(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the first string's characters into KeyChars and RestChars, then label 2 binds the
		/// rest of the content to References2.
		/// </summary>
		public IFlowable MatchGroupItems(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp != (Compound.nil)))
			{
				IFlowable theapplyresult_23 = MatchStringGroup(exp.car, cframe, env, globals);
				MatcherClosure theclosure_23 = this;
				int theindex_23 = 2;
				object[] thestate_23 = new object[]{exp.cdr, env, globals};
				IFlowable thelambdaresult_23 = new IGenericInternalFunction(theclosure_23, theindex_23, thestate_23);
				return theapplyresult_23.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)thelambdaresult_23);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty remainder fails, so a group holding only its string never matches.
		/// </summary>
		public IFlowable MatchGroupTail(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp != (Compound.nil)))
				return BindGroupTail(exp.withEndingAtomToKons(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public IFlowable BindGroupTail(Sexp exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.References2, exp)));
		}
		public IFlowable MatchStringGroup(Sexp exp, Frame cframe, IEnvironment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchCharGroup(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public IFlowable MatchCharGroup(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return MatchGroupSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Enumerates every split of the character list into a KeyChars prefix and a RestChars
		/// suffix. BindGroupSegment returns a new frame, so each position returns at once with a
		/// label 1 promise for the next, and the final call at nil gives the split with an empty
		/// suffix. For "ab" the splits are ("", "ab"), ("a", "b") and ("ab", "").
		/// </summary>
		public IFlowable MatchGroupSegments(Compound exp, Compound iseg, Frame cframe, IEnvironment env, Globals globals)
		{
			Frame iframe = cframe;
			IFlowable result = null;
			Atom segment = new SegmentAtom(iseg, exp);
			cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.KeyChars, segment)));
			for (; (exp != (Compound.nil)); (exp) = (exp.cdr), ((SegmentAtom)segment).setEnd(exp))
			{
				if ((result = MatchGroupSegment(exp, cframe, env, globals)) != (KStream.theEmptyStream))
				{
					IFlowable theapplyresult_24 = result;
					MatcherClosure theclosure_24 = this;
					int theindex_24 = 1;
					object[] thestate_24 = new object[]{exp, iseg, iframe, env, globals};
					IFlowable thepromiseresult_24 = new IGenericPromise(theclosure_24, theindex_24, thestate_24);
					return theapplyresult_24.interleave((IForzable)thepromiseresult_24);
				}
			}
			return MatchGroupSegment(exp, cframe, env, globals);
		}
		public IFlowable MatchGroupSegment(Compound exp, Frame cframe, IEnvironment env, Globals globals)
		{
			return BindGroupSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds RestChars to the characters from exp to the end of the list.
		/// </summary>
		public IFlowable BindGroupSegment(Compound exp, Compound iseg, Frame cframe, IEnvironment env, Globals globals)
		{
			return cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.RestChars, new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Builds the id 3 result in the frame-extended env. Segment is called with Slot1,
		/// ListAll(String(KeyChars and RestChars), Segment(References2 and References1)), Slot2,
		/// ListAll(String(KeyChars), References1) and Slot3, in that order. Its value is the single
		/// argument to MergeReferencesSpec. Segment bindings are spliced in with appendFunc, and
		/// single values are added with consFunc.
		/// </summary>
		public IFlowable ExpandMatchResult(IEnvironment env, Globals globals)
		{
			return env.lookupVariable(SymbolConstants.MergeReferencesSpec).apply(env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolConstants.ListAll).apply(env.lookupVariable(SymbolConstants.StringSymbol).apply(env.lookupVariable(SymbolConstants.KeyChars).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolConstants.RestChars).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (IFlowable)Compound.nil)), (IFlowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.References2).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolConstants.References1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (IFlowable)Compound.nil)), (IFlowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (IFlowable)Compound.nil)), (IFlowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolConstants.ListAll).apply(env.lookupVariable(SymbolConstants.StringSymbol).apply(env.lookupVariable(SymbolConstants.KeyChars).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (IFlowable)Compound.nil), (IFlowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.References1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (IFlowable)Compound.nil)), (IFlowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (IFlowable)Compound.nil))))), (IFlowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (IFlowable)Compound.nil), (IFlowable)null, globals);
		}
		/// <summary>
		/// Binds XSymbol to the sole argument; any other argument count gives the empty stream.
		/// </summary>
		public IFlowable BindSingleVariable(Compound exp, IEnvironment env, Globals globals)
		{
			Frame cframe = ((Frame)(PairFrame.nil));
			if (((exp != Compound.nil) && ((exp.cdr) == (Compound.nil))))
			{
				cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.XSymbol, exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public IFlowable ReturnSingleBinding(IEnvironment env, Globals globals)
		{
			return env.lookupVariable(SymbolConstants.XSymbol);
		}
		public IFlowable BindPairVariables(Compound exp, IEnvironment env, Globals globals)
		{
			Frame cframe = ((Frame)(PairFrame.nil));
			if ((exp != Compound.nil))
			{
				cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.XSymbol, exp.car)));
				(exp) = (exp.cdr);
			}
			else return KStream.theEmptyStream;
			if ((exp != Compound.nil))
			{
				cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.YSymbol, exp.car)));
				(exp) = (exp.cdr);
			}
			else return KStream.theEmptyStream;
			// Rest becomes everything after the second argument, and may be empty.
			return BindPairSegment(exp, exp, cframe, env, globals);
		}
		public IFlowable BindPairSegment(Compound exp, Compound iseg, Frame cframe, IEnvironment env, Globals globals)
		{
			return cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.Rest, new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Calls AppendSegments with AppendSegment(X, Y) followed by the elements of Rest spliced
		/// in; for X=a, Y=b, Rest=(c d) the arguments are (AppendSegment(a, b) c d).
		/// </summary>
		public IFlowable BuildPairResult(IEnvironment env, Globals globals)
		{
			return env.lookupVariable(SymbolConstants.AppendSegments).apply(env.lookupVariable(SymbolConstants.AppendSegment).apply(env.lookupVariable(SymbolConstants.XSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.YSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (IFlowable)Compound.nil)), (IFlowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolConstants.Rest).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (IFlowable)Compound.nil)), (IFlowable)null, globals);
		}
		/// <summary>
		/// Same check and binding as BindSingleVariable, used by id 0.
		/// </summary>
		public IFlowable BindSingleVariableStrict(Compound exp, IEnvironment env, Globals globals)
		{
			Frame cframe = ((Frame)(PairFrame.nil));
			if (((exp != Compound.nil) && ((exp.cdr) == (Compound.nil))))
			{
				cframe = (Frame)(cframe.addBinding(new Binding(SymbolConstants.XSymbol, exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the XSymbol binding from the frame-extended environment.
		/// </summary>
		public IFlowable ReturnVariable(IEnvironment env, Globals globals)
		{
			return env.lookupVariable(SymbolConstants.XSymbol);
		}
	}
}
