/*
 * Runs pattern-matching rules as a closure over an environment: a rule method reads a variable,
 * matches it against list patterns in order and evaluates the branch of the first pattern that
 * matches. Each matcher takes a Frame of bindings and returns a stream. An empty stream means no
 * match, and a Frame returned directly serves as a one-result stream whose head is that frame.
 * Matches are chained with flatmap into numbered continuations on this object, and further
 * alternatives are produced lazily through interleaved promises. The winning frame is adjoined to
 * the environment before the branch body looks up its variables.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public partial class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Tries two patterns on the head of NewMods. The first is a segment holding a bare
		/// OverrideMarker form; it calls Segment with the elements of S1 followed by those of S2,
		/// so the marker element itself is left out. The second is a catch-all that returns the
		/// value unchanged. Only the first frame of a successful match is used.
		/// </summary>
		public Flowable ExecuteRule(Environment env,Globals globals)
		{
			Sexp expression=env.lookupVariable(TranslationSymbols.NewMods).getHead();
			Flowable result=null;
			Frame frame=PairFrame.nil;
			if((result=MatchSegmentAtom(expression,frame,env,globals))!=KStream
.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(
TranslationSymbols.S1).cross(Compound.appendFunc,env.lookupVariable(TranslationSymbols.S2
).cross(Compound.appendFunc,(Flowable)Compound.nil)),null,globals);
			}
			else
				if((result=BindResult(expression,PairFrame.nil,env,globals))!=
KStream.theEmptyStream)
				{
					env=env.adjoin((Frame)result.getHead());
					// BindResult bound ElseSymbol to the whole expression, so this returns it as
					// it was read.
					return env.lookupVariable(TranslationSymbols.ElseSymbol);
				}
			return Globals.FALSE;
		}

		public Flowable BindResult(Sexp expr,Frame cframe,Environment env,Globals
 globals)
		{
			// No test is made on the expression here; it is simply bound to ElseSymbol.
			cframe=cframe.addBinding(new Binding(TranslationSymbols.ElseSymbol,(Flowable)expr));
			return cframe;
		}

		public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals
 globals)
		{
			// Any value that is not a SegmentAtom yields the empty stream.
			if(exp is SegmentAtom)
				return MatchSegmentFrom(((SegmentAtom)exp).segmentValue(),cframe,env,
globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentFrom(Compound exp,Frame cframe,Environment env,Globals
 globals)
		{
			return MatchSegmentElements(exp,exp,cframe,env,globals);
		}

		public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,
Environment env,Globals globals)
		{
			Frame savedFrame=cframe;
			Flowable result=null;
			// S1 runs from iseg up to the current position. The loop moves its end with setEnd, so
			// the S1 binding holds the elements before exp. Example: for (a b (marker) c), S1 is
			// () while a is tested, (a) for b and (a b) when (marker) matches.
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(TranslationSymbols.S1,(Flowable)segment));
			// Scans left to right and returns at the first position whose element matches. The
			// remaining positions are deferred into promise 33, which carries the frame as it was
			// before S1 was bound.
			for(;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))
				if((result=MatchElementList(exp,cframe,env,globals))!=KStream.
theEmptyStream)
					return result.interleave((Forzable)new GenericPromise((
DelayedCallInterface)this,33,new object[]{exp,iseg,savedFrame,env,globals}));
			// The loop only ends with exp empty, where MatchElementList returns the empty stream.
			return MatchElementList(exp,cframe,env,globals);
		}

		public Flowable MatchElementList(Compound exp,Frame cframe,Environment env,Globals
 globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=MatchHead(exp.car,cframe,env,globals);
				// Each frame from matching the head element goes, together with the rest of the
				// list, to continuation 32.
				return heads.flatmap(new GenericInternalFunction((
DelayedCallInterface)this,32,new object[]{exp.cdr,env,globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env,
Globals globals)
		{
			return BindSegment3(exp,exp,cframe,env,globals);
		}

		public Flowable BindSegment3(Compound exp,Compound iseg,Frame cframe,
Environment env,Globals globals)
		{
			// S2 takes the whole remainder from exp to the end, so any tail is accepted, including
			// an empty one.
			cframe=cframe.addBinding(new Binding(TranslationSymbols.S2,(Flowable)new SegmentAtom
(exp,(Compound)Compound.nil)));
			return cframe;
		}

		public Flowable MatchHead(Sexp exp,Frame cframe,Environment env,Globals
 globals)
		{
			// The element must pass the OverrideMarker functor check, and MatchEmptyTail then
			// requires that it has no arguments, so (marker x) does not match.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.OverrideMarker))!=
(Sexp)null)
				return MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyTail(Compound exp,Frame cframe,Environment env,Globals
 globals)
		{
			// On success the frame itself is returned, and callers read it back with getHead.
			if(exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Converts NewName with StringToNumbers and tries four patterns on the result in order.
		/// The first two pass the current class to MUtils.theexecuting and branch through numbered
		/// conditional continuations. The third rebuilds a string from the matched letters, and the
		/// last returns NewName unchanged.
		/// </summary>
		public Flowable ExecuteMatchRule(Environment env,Globals globals)
		{
			Sexp expression=env.lookupVariable(TranslationSymbols.StringToNumbers).apply(env.lookupVariable(
TranslationSymbols.NewName).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).getHead();
			Flowable result=null;
			Frame frame=PairFrame.nil;
			if((result=MatchSegmentAtomSequence(expression,frame,env,globals))!=KStream
.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.UserControlClass,
(Compound)Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClass)).flatmap(new ifinternalfunction(976,
 975,(Ifable)this,env,globals));
			}
			else
				if((result=MatchSegmentAtom3(expression,frame,env,globals))!=KStream
.theEmptyStream)
				{
					env=env.adjoin((Frame)result.getHead());
					return MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.UserControlClass,
(Compound)Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClass)).flatmap(new ifinternalfunction(980,
 979,(Ifable)this,env,globals));
				}
				else
				{
					Flowable matches=MatchExpression(expression,frame,env,globals);
					if((result=matches.flatmap(new GenericInternalFunction((
DelayedCallInterface)this,31,new object[]{env,globals})))!=KStream.
theEmptyStream)
					{
						env=env.adjoin((Frame)result.getHead());
						// Builds a segment of Letter1 followed by the elements of RestLetters and
						// maps closure 6 over it with MapSegment. The mapped elements are spliced
						// into the arguments of StringSymbol, and StringAppend puts OnPrefix in
						// front of the result.
						return env.lookupVariable(TranslationSymbols.StringAppend).apply(((Sexp)SharedAtoms.
OnPrefix).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(
TranslationSymbols.MapSegment).apply(((Sexp)new RuleClosure(6,env,globals)).cross(Compound.consFunc,env.lookupVariable(
TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(Compound.consFunc,env.lookupVariable(
TranslationSymbols.RestLetters).cross(Compound.appendFunc,(Flowable)Compound.nil)),null,globals).cross(Compound.consFunc,
(Flowable)Compound.nil)),null,globals).cross(Compound.appendFunc,(Flowable)Compound.nil),null,globals).cross(
Compound.consFunc,(Flowable)Compound.nil)),null,globals);
					}
					else
						if((result=BindEmptyFrame(expression,PairFrame.nil,env,globals))!=
KStream.theEmptyStream)
						{
							env=env.adjoin((Frame)result.getHead());
							return env.lookupVariable(TranslationSymbols.NewName);
						}
				}
			return Globals.FALSE;
		}

		public Flowable BindEmptyFrame(Sexp expr,Frame cframe,Environment env,Globals
 globals)
		{
			// Matches any expression without adding bindings, so the last branch always has a
			// frame.
			return cframe;
		}

		public Flowable BindSingleElement(Compound exp,Environment env,Globals globals)
		{
			Frame frame=PairFrame.nil;
			// Succeeds only for a one-element list, binding Value to that element; the empty list
			// and longer lists both give the empty stream.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				frame=frame.addBinding(new Binding(TranslationSymbols.Value,(Flowable)exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BuildSingleton(Environment env,Globals globals)
		{
			// Passes the single bound Value to IntegerToChar.
			return env.lookupVariable(TranslationSymbols.IntegerToChar).apply(env.lookupVariable(TranslationSymbols.Value).cross(
Compound.consFunc,(Flowable)Compound.nil),null,globals);
		}

		public Flowable ExecuteEvaluation(Environment env,Globals globals)
		{
			// Tests whether SegmentLength of Params equals One, then branches through conditional
			// continuations 984 and 983.
			return env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.SegmentLength).apply(
env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,(Flowable)Compound.nil),null,
globals).cross(Compound.consFunc,((Sexp)SharedAtoms.One).cross(Compound.consFunc,(
Flowable)Compound.nil)),null,globals).flatmap(new ifinternalfunction(984,983,
(Ifable)this,env,globals));
		}

		public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env,Globals
 globals)
		{
			return MatchSegmentExpression(exp,cframe,env,globals);
		}

		public Flowable MatchSegmentExpression(Sexp exp,Frame cframe,Environment env,Globals
 globals)
		{
			if(exp is SegmentAtom)
				return MatchPrefixedSegment(((SegmentAtom)exp).segmentValue(),cframe,env,
globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchPrefixedSegment(Compound exp,Frame cframe,Environment env,
Globals globals)
		{
			// The segment must begin with the atoms Int111 and then Int110, compared with equalp.
			// The next element goes to MatchWithTransform and the rest to continuation 29.
			// Example: for (Int111 Int110 x y), x is tested and (y) is passed on.
			if(exp!=Compound.nil&&exp.car.equalp((Sexp)SharedAtoms.Int111))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if(exp!=Compound.nil&&exp.car.equalp((Sexp)SharedAtoms.Int110))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if(exp!=Compound.nil)
			{
				Flowable matches=MatchWithTransform(exp.car,cframe,env,globals);
				return matches.flatmap(new GenericInternalFunction((
DelayedCallInterface)this,29,new object[]{exp.cdr,env,globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchCompoundSegment(Compound exp,Frame cframe,Environment env,Globals
 globals)
		{
			return BindCompoundSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindCompoundSegment(Compound exp,Compound iseg,Frame cframe,Environment
 env,Globals globals)
		{
			// RestLetters takes everything after the tested element, even when nothing is left.
			cframe=cframe.addBinding(new Binding(TranslationSymbols.RestLetters,(Flowable)new SegmentAtom(
exp,(Compound)Compound.nil)));
			return cframe;
		}

		public Flowable MatchWithTransform(Sexp exp,Frame cframe,Environment env,Globals
 globals)
		{
			Flowable filtered=null;
			// Letter1 is bound before filtering so that CheckCondition can read it. Frames that
			// pass go to continuation 28 along with the element.
			filtered=FilterMatches(BindTarget(exp,cframe,env,globals),env,globals);
			return filtered.flatmap(new GenericInternalFunction((
DelayedCallInterface)this,28,new object[]{exp,env,globals}));
		}

		public Flowable BindExpression2(Sexp exp,Frame cframe,Environment env,
Globals globals)
		{
			cframe=cframe.addBinding(new Binding(TranslationSymbols.FirstLetter,(Flowable)exp));
			return cframe;
		}

		public Flowable FilterMatches(Flowable matchresult,Environment env,
Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable condition=null;
				condition=CheckCondition(env.adjoin((Frame)matchresult),globals);
				// An empty condition drops the frame. A singleton keeps it unless it is the
				// Globals.FALSE object itself, compared by reference. A longer stream is filtered
				// value by value through continuation 27, which carries the frame.
				if(condition==KStream.theEmptyStream)
					condition=KStream.theEmptyStream;
				else
					if(condition.isSingletonStream())
						if(condition!=Globals.FALSE)
							condition=matchresult;
						else
							condition=KStream.theEmptyStream;
					else
						condition=condition.flatmap(new GenericInternalFunction(
(DelayedCallInterface)this,27,new object[]{matchresult}));
				return condition;
			}
		}

		public Flowable CheckCondition(Environment env,Globals globals)
		{
			// Compares Letter1 with the atom Int90 through LessOrEqual, then branches through
			// conditional continuations 982 and 981.
			return env.lookupVariable(TranslationSymbols.LessOrEqual).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(
Compound.consFunc,((Sexp)SharedAtoms.Int90).cross(Compound.consFunc,(Flowable)Compound.
nil)),null,globals).flatmap(new ifinternalfunction(982,981,(Ifable)this,env,
globals));
		}

		public Flowable BindTarget(Sexp exp,Frame cframe,Environment env,Globals
 globals)
		{
			cframe=cframe.addBinding(new Binding(TranslationSymbols.Letter1,(Flowable)exp));
			return cframe;
		}
	}
}
