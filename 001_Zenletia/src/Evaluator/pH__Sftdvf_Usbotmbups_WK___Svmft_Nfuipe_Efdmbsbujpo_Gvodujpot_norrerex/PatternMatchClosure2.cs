/*
 * Implements a closure whose apply picks one of four clauses by the id given to the constructor.
 * Each clause matches the argument list against a fixed pattern and yields either a binding Frame
 * or KStream.theEmptyStream; on success it evaluates a body in env adjoined with that frame.
 * Clause 0 is a backtracking matcher: segment variables are tried at every split point, and the
 * alternatives are chained lazily with flatmap and interleave. GenericInternalFunction and
 * GenericPromise objects carry a label and a state array back into call, which resumes the right
 * step. Values bound from the first argument are then checked by equalp against the second
 * argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{

    /// <summary>
    /// A single class serves several closures: closureid selects the clause in apply, and call
    /// resumes suspended matching steps by label.
    /// </summary>
    public class PatternMatchClosure2 : ClosureAtom
    {
        /// <summary>
        /// Clause 3 pattern: the argument list must hold exactly one element, and it must be equalp
        /// to ZeroAtom. A match yields the empty frame PairFrame.nil, so nothing is bound.
        /// </summary>
        public Flowable MatchEmptyPattern(Compound exp,Environment env,Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(AtomConstants.ZeroAtom))
            {
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of clause 3: it ignores the environment and always returns EmptyStringAtom.
        /// </summary>
        public Flowable GetSuccessStream(Environment env,Globals globals)
        {
            return AtomConstants.EmptyStringAtom;
        }

        /// <summary>
        /// Clause 2 pattern: any single argument matches. Zero arguments or two or more arguments
        /// give the empty stream.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp,Environment env,Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                // The body of clause 2 reads the argument back through the Dims symbol.
                frame = frame.addBinding(new Binding(LispSymbols.Dims,exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of clause 2: it builds the argument list for each call by consing onto
        /// Compound.nil.
        /// </summary>
        public Flowable BuildPairList(Environment env,Globals globals)
        {
            // Read from the inside out: Dims and OneAtom are passed to MinusSymbol, and that
            // result is passed to GetArrayDimsDenoter. ArrayBracketsAtom is then consed in front
            // of that value, and the two-element list is passed to StringAppend. Each function is
            // looked up in env, so it is resolved at call time.
            return env.lookupVariable(LispSymbols.StringAppend).apply(AtomConstants.ArrayBracketsAtom.cross(Compound.consFunc,env.lookupVariable(LispSymbols.GetArrayDimsDenoter).apply(env.lookupVariable(LispSymbols.MinusSymbol).apply(env.lookupVariable(LispSymbols.Dims).cross(Compound.consFunc,AtomConstants.OneAtom.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }

        /// <summary>
        /// Clause 1 pattern: exactly one argument, which must also pass the VjType check in
        /// AMHelper.isType. It is evaluated against the closure's env and globals.
        /// </summary>
        public Flowable MatchTypedVariable(Compound exp,Environment env,Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                // A failed type test rejects the match even though the arity was right, so apply
                // falls through to its no-match handling.
                if (AMHelper.isType(LispSymbols.VjType,exp.car,env,globals))
                {
                    frame = frame.addBinding(new Binding(LispSymbols.TypeSymbol,exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of clause 1: it builds the call form (GetCompleteName) and hands it to
        /// MUtils.theexecuting together with the value bound to TypeSymbol. It then applies the
        /// result to an empty argument list.
        /// </summary>
        public Flowable ExecuteBoundPattern(Environment env,Globals globals)
        {
            return MUtils.theexecuting(new Compound(LispSymbols.GetCompleteName,Compound.nil),env.lookupVariable(LispSymbols.TypeSymbol)).apply(Compound.nil,null,globals);
        }

        /// <summary>
        /// Clause 0 entry point. The first argument must be a SegmentAtom, which is matched and
        /// bound. Then every resulting frame is checked against the remaining arguments through
        /// label 6.
        /// </summary>
        public Flowable MatchSequenceHead(Compound exp,Environment env,Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp!=Compound.nil)
            {
                // The flatmap runs MatchSingleElement once per solution of the first argument, so
                // each split point found there is checked in turn.
                return MatchSegmentAtom(exp.car,frame,env,globals).flatmap(new GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one remaining argument (the second argument of the call). The frame
        /// from the first argument is passed in as cframe.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                return MatchFunctorArguments(exp.car,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second argument must be a form headed by EventMarker. Only its tail is matched
        /// further.
        /// </summary>
        public Flowable MatchFunctorArguments(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // When the check succeeds, exp is reassigned to the checked expression, so the cast to
            // Compound relies on the helper returning a list form.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.EventMarker))!=null)
            {
                return MatchArgumentList(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matching of the second argument's EventMarker body starts with the Mods segment.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return MatchSegmentLiteral(exp,cframe,env,globals);
        }

        /// <summary>
        /// Compares the leading elements of exp, one by one with equalp, against the cells of the
        /// Mods segment bound earlier. For example, if Mods spans (m1 m2) and exp is (m1 m2 n ...),
        /// the loop ends with exp at n.
        /// </summary>
        public Flowable MatchSegmentLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            Compound end = null;
            Compound start = null;
            // Mods must already be bound, so this method is only valid after the first argument
            // has been matched.
            Sexp s=cframe.getBinding(LispSymbols.Mods).firstValue();
            if (s is SegmentAtom)
            {
                SegmentAtom seg=(SegmentAtom)s;
                end=seg.getEnd();
                start=seg.getStart();
            }
            else
            {
                // A Mods binding that is not a SegmentAtom is treated as an internal error, not as
                // a failed match.
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Walks from the segment's start cell until it reaches its end cell. An empty segment
            // therefore consumes nothing.
            while (start!=end)
            {
                if (exp!=Compound.nil)
                {
                    if (!exp.car.equalp(start.car))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                start=start.cdr;
                exp=exp.cdr;
            }
            // Only the list left after the Mods elements is passed on.
            return MatchPrefixedTail(exp,cframe,env,globals);
        }

        /// <summary>
        /// The next three elements must be equalp, in order, to the values bound to Name,
        /// TypeSymbol and Args. If the list is too short, or any value differs, the result is the
        /// empty stream.
        /// </summary>
        public Flowable MatchPrefixedTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil&&cframe.getBinding(LispSymbols.Name).firstValue().equalp(exp.car))
            {
                exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil&&cframe.getBinding(LispSymbols.TypeSymbol).firstValue().equalp(exp.car))
            {
                exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil&&cframe.getBinding(LispSymbols.Args).firstValue().equalp(exp.car))
            {
                exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // After the three fixed items comes the Imps segment, which is compared the same way.
            return MatchSegmentTail(exp,cframe,env,globals);
        }

        /// <summary>
        /// Same element-by-element comparison as MatchSegmentLiteral, but against the Imps segment.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            Compound end = null;
            Compound start = null;
            Sexp s=cframe.getBinding(LispSymbols.Imps).firstValue();
            if (s is SegmentAtom)
            {
                SegmentAtom seg=(SegmentAtom)s;
                end=seg.getEnd();
                start=seg.getStart();
            }
            else
            {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while (start!=end)
            {
                if (exp!=Compound.nil)
                {
                    if (!exp.car.equalp(start.car))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                start=start.cdr;
                exp=exp.cdr;
            }
            // Whatever follows the Imps elements must be a NullStatement form followed by a
            // RemoveEventMarker form.
            return MatchAndContinue(exp,cframe,env,globals);
        }

        /// <summary>
        /// Matches the next element against a NullStatement form. Then, through label 5, it
        /// requires exactly one more element.
        /// </summary>
        public Flowable MatchAndContinue(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil)
            {
                return MatchWfeSequence(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one element must remain. Any trailing element after it rejects the match.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                return MatchWfeArgument(exp.car,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The last element must be a RemoveEventMarker form with no operands.
        /// </summary>
        public Flowable MatchWfeArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.RemoveEventMarker))!=null)
            {
                return MatchEndOfArguments(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Success returns the frame unchanged, so the second argument adds no bindings of its own.
        /// </summary>
        public Flowable MatchEndOfArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a NullStatement form whose tail must be empty.
        /// </summary>
        public Flowable MatchWfeSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.NullStatement))!=null)
            {
                return MatchEndOfSequence(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Success returns cframe as a one-frame result.
        /// </summary>
        public Flowable MatchEndOfSequence(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument of clause 0 must itself be a SegmentAtom, and matching works on the
        /// list it holds.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The whole list serves both as the current position and as the start of the P1 segment.
        /// </summary>
        public Flowable MatchSegmentValue(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return MatchSegmentElements(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds P1 to a prefix of the list and searches for the shortest prefix after which the
        /// EventMarker form matches. Example with list (a b c): it first tries P1 empty with head
        /// a, then P1 = (a) with head b, then P1 = (a b) with head c.
        /// </summary>
        public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame frame = cframe;
            Flowable flowable = null;
            // The segment runs from iseg up to, but not including, exp; the two are equal at
            // first, so the first try uses an empty prefix.
            SegmentAtom segatom=new SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Binding(LispSymbols.P1,segatom));
            while (exp!=Compound.nil)
            {
                // The first split point that yields a non-empty stream stops the loop.
                if ((flowable=MatchPatternHead(exp,cframe,env,globals))!=KStream.theEmptyStream)
                {
                    // The remaining split points are not searched now. The label 4 promise
                    // restarts from exp.cdr with the frame from before P1 was bound, and
                    // interleave merges those later solutions.
                    return flowable.interleave(new GenericPromise(this,4,new object[]{exp,iseg,frame,env,globals}));
                }
                exp=exp.cdr;
                // After a failed try, segatom's end is moved forward to match exp.
                segatom.setEnd(exp);
            }
            // At the end of the list, MatchPatternHead receives nil and returns the empty stream.
            return MatchPatternHead(exp,cframe,env,globals);
        }

        /// <summary>
        /// The element after the P1 prefix must match the EventMarker pattern. Through label 3, the
        /// rest of the list then becomes P2.
        /// </summary>
        public Flowable MatchPatternHead(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil)
            {
                return MatchFunctorPattern(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds everything after the matched element to P2, with no further search.
        /// </summary>
        public Flowable MatchRemainingSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindSegmentFrame(exp,exp,cframe,env,globals);
        }

        public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            // The segment runs from exp to Compound.nil, so P2 takes the whole remaining list, and
            // the frame is returned as the match result.
            return cframe=cframe.addBinding(new Binding(LispSymbols.P2,new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// The element must be an EventMarker form. Its operands are then split into Mods, three
        /// single items, Imps and the closing forms.
        /// </summary>
        public Flowable MatchFunctorPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.EventMarker))!=null)
            {
                return MatchFunctorBody(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the Mods segment at the first operand of the EventMarker form.
        /// </summary>
        public Flowable MatchFunctorBody(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return MatchSegmentSpan(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same shortest-first segment search as MatchSegmentElements, but it binds Mods and
        /// resumes through label 2.
        /// </summary>
        public Flowable MatchSegmentSpan(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame frame = cframe;
            Flowable flowable = null;
            SegmentAtom segatom=new SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Binding(LispSymbols.Mods,segatom));
            while (exp!=Compound.nil)
            {
                // MatchThreeElements must succeed at this split point; otherwise Mods grows by one
                // element.
                if ((flowable=MatchThreeElements(exp,cframe,env,globals))!=KStream.theEmptyStream)
                {
                    return flowable.interleave(new GenericPromise(this,2,new object[]{exp,iseg,frame,env,globals}));
                }
                exp=exp.cdr;
                segatom.setEnd(exp);
            }
            return MatchThreeElements(exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds the next three elements to Name, TypeSymbol and Args. With fewer than three
        /// elements left, the result is the empty stream.
        /// </summary>
        public Flowable MatchThreeElements(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil)
            {
                cframe=cframe.addBinding(new Binding(LispSymbols.Name,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil)
            {
                cframe=cframe.addBinding(new Binding(LispSymbols.TypeSymbol,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil)
            {
                cframe=cframe.addBinding(new Binding(LispSymbols.Args,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The remaining operands start the Imps segment search.
            return MatchTailSegment(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same segment search again, binding Imps and resuming through label 1. It finds the split
        /// after which an AddEventMarker form comes next.
        /// </summary>
        public Flowable MatchTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame frame = cframe;
            Flowable flowable = null;
            SegmentAtom segatom=new SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Binding(LispSymbols.Imps,segatom));
            while (exp!=Compound.nil)
            {
                if ((flowable=MatchHeadPattern(exp,cframe,env,globals))!=KStream.theEmptyStream)
                {
                    return flowable.interleave(new GenericPromise(this,1,new object[]{exp,iseg,frame,env,globals}));
                }
                exp=exp.cdr;
                segatom.setEnd(exp);
            }
            return MatchHeadPattern(exp,cframe,env,globals);
        }

        /// <summary>
        /// The element after the Imps segment must be an AddEventMarker form. Label 0 then requires
        /// exactly one more element.
        /// </summary>
        public Flowable MatchHeadPattern(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil)
            {
                // The frame passed on by flatmap becomes cframe for MatchSingleSubpattern in call.
                return MatchWfeEnd(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one element must remain after the AddEventMarker form, and it must be a
        /// NullStatement form.
        /// </summary>
        public Flowable MatchSingleSubpattern(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                return MatchWfeSingle(exp.car,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchWfeSingle(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.NullStatement))!=null)
            {
                return MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A NullStatement form with operands is rejected.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches an AddEventMarker form that has no operands.
        /// </summary>
        public Flowable MatchWfeEnd(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AddEventMarker))!=null)
            {
                return MatchNilEnd(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on an empty operand list, and then returns the frame as it is.
        /// </summary>
        public Flowable MatchNilEnd(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of clause 0: it rebuilds a single list from the values bound while matching the
        /// first argument. appendFunc is used for segment variables and consFunc for single items.
        /// </summary>
        public Flowable BuildResultFrame(Environment env,Globals globals)
        {
            // The list passed to Segment is: P1's elements, then the result of calling EventMarker
            // on Mods followed by Name, TypeSymbol, Args and Imps, then P2's elements. The
            // AddEventMarker and NullStatement items do not appear in the rebuilt EventMarker
            // call.
            return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.P1).cross(Compound.appendFunc,env.lookupVariable(LispSymbols.EventMarker).apply(env.lookupVariable(LispSymbols.Mods).cross(Compound.appendFunc,env.lookupVariable(LispSymbols.Name).cross(Compound.consFunc,env.lookupVariable(LispSymbols.TypeSymbol).cross(Compound.consFunc,env.lookupVariable(LispSymbols.Args).cross(Compound.consFunc,env.lookupVariable(LispSymbols.Imps).cross(Compound.appendFunc,Compound.nil))))),null,globals).cross(Compound.consFunc,env.lookupVariable(LispSymbols.P2).cross(Compound.appendFunc,Compound.nil))),null,globals);
        }

        /// <summary>
        /// Set once by the constructor and read only by apply to choose the clause.
        /// </summary>
        private int closureid=0;
        public PatternMatchClosure2(int cid,Environment env,Globals globals):base(env)
        {
            closureid=cid;
        }
        /// <summary>
        /// Resumes a suspended step. For labels 0, 3, 5 and 6, state holds (rest of list, env,
        /// globals) and the matched frame arrives as arg. For labels 1, 2 and 4, state holds
        /// (current cell, segment start, frame before the segment was bound, env, globals).
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
        {
            Flowable flowable=null;
            switch (label)
            {
                case 0:
                    // Each case unpacks state in the order used when its GenericInternalFunction
                    // or GenericPromise was created, so the two sides must be changed together.
                    flowable=MatchSingleSubpattern((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 1:
                    // The segment-search cases restart from the next cell, which gives the next
                    // longer segment.
                    flowable=MatchTailSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 2:
                    flowable=MatchSegmentSpan(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 3:
                    flowable=MatchRemainingSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 4:
                    flowable=MatchSegmentElements(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 5:
                    flowable=MatchSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 6:
                    flowable=MatchSingleElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 7:
                    // Label 7 evaluates the clause 0 body for each frame in the stream. The
                    // extended environment is also stored in the static
                    // InternalFunction.addjoinresult, which later calls overwrite.
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    flowable=BuildResultFrame(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
            }
            return flowable;
        }

        /// <summary>
        /// exp is used here as a mode flag and as a fallback value, not as an expression to
        /// evaluate.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            Flowable flowable=null;
            Flowable flowable2=null;
            // Each clause evaluates its body only when its pattern produced a non-empty result.
            switch (closureid)
            {
                case 3:
                    flowable2=MatchEmptyPattern(args,env,globals);
                    if (flowable2!=KStream.theEmptyStream)
                    {
                        flowable=GetSuccessStream(env.adjoin((Frame)flowable2.getHead()),globals);
                    }
                    break;
                case 2:
                    flowable2=BindSingleVariable(args,env,globals);
                    if (flowable2!=KStream.theEmptyStream)
                    {
                        flowable=BuildPairList(env.adjoin((Frame)flowable2.getHead()),globals);
                    }
                    break;
                case 1:
                    flowable2=MatchTypedVariable(args,env,globals);
                    if (flowable2!=KStream.theEmptyStream)
                    {
                        flowable=ExecuteBoundPattern(env.adjoin((Frame)flowable2.getHead()),globals);
                    }
                    break;
                case 0:
                    flowable2=MatchSequenceHead(args,env,globals);
                    if (flowable2!=KStream.theEmptyStream)
                    {
                        // Outside CallXOperator mode only the first match frame is used, so a
                        // single result is produced.
                        if (exp!=LispSymbols.CallXOperator)
                        {
                            flowable=BuildResultFrame(env.adjoin((Frame)flowable2.getHead()),globals);
                        }
                        else
                        {
                            // In CallXOperator mode every match frame is mapped through label 7,
                            // so all split points produce results lazily.
                            flowable=flowable2.flatmap(new GenericInternalFunction(this,7,new object[]{globals}));
                        }
                    }
                    break;
            }
            // Handles a failed match: CallXOperator mode gives the empty stream, a SymbolAtom in
            // exp is returned as the result, and anything else raises an error.
            if (flowable2==KStream.theEmptyStream)
            {
                if (exp==LispSymbols.CallXOperator)
                {
                    flowable=KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        flowable=((Flowable)exp);
                    }
                    else
                    {
                        // A null exp is reported with the fixed message "Out of the language". Any
                        // other non-symbol exp is reported with its own text.
                        throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
                    }
                }
            }
            return flowable;
        }
    }
}
