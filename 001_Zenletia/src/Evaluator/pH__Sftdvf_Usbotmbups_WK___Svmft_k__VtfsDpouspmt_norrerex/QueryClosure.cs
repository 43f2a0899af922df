/*
 * Rewrites a two-element argument list by pattern matching. The second argument must be a segment
 * whose first element has a fixed shape; the result is a new call built from the bound values.
 * apply picks one of four rule variants by the id given at construction and runs that variant's
 * matcher. The matcher is a chain of small methods that each check one level of the expression and
 * return either a binding frame or the empty stream. Deferred steps are wrapped in
 * GenericInternalFunction or GenericPromise objects carrying a numeric label, and call routes each
 * label back to the next method. Frames bind symbols such as MappedAttributesSymbol, RestSymbol,
 * StatementSlotOne/Two and IdSymbol, which the projection methods read back through env lookups,
 * so the names used on both sides must agree.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	
/// <summary>
/// Each instance is fixed to one variant through closureid. The match and projection methods of a
/// variant sit together, while the labelled continuations of all four variants share the single
/// call dispatcher in the region below.
/// </summary>
public class QueryClosure : ClosureAtom {

    /// <summary>
    /// Entry match for variant 3. The first element of args is bound as is to
    /// MappedAttributesSymbol in a fresh frame, and the second must be a SegmentAtom. Example: (m
    /// s) binds m and goes on with s; an empty list, (m) or (m s t) yields the empty stream.
    /// </summary>
    public Flowable EvaluateOneBinding(Compound exp, Environment env, Globals globals) {
        Frame new_frame = PairFrame.nil;

        if (exp != Compound.nil) {
          // The cast requires the first argument to already be a Flowable; addBinding's result is
          // reassigned, so the frame passed on is the returned one, not PairFrame.nil.
          new_frame = new_frame.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable)exp.car));
          exp = exp.cdr;
        }
        else return KStream.theEmptyStream;

        // exp.cdr == nil rejects lists with more than one element after the first.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
          return EvaluateSegmentBody(exp.car, new_frame, env, globals);

        return KStream.theEmptyStream; 
    }
    /// <summary>
    /// Only a SegmentAtom can match here; its segmentValue list is what the segment pattern walks.
    /// </summary>
    public Flowable EvaluateSegmentBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom)
          return EvaluateSegmentSequence(((SegmentAtom) exp).segmentValue (), cframe, env, globals);

        return KStream.theEmptyStream;
    }
    /// <summary>
    /// The segment must have at least one element. Its first element must be a DotSymbol form whose
    /// arguments are an IdDeclSymbol form holding only BindableAttributeName, followed by nothing
    /// but YesKeyword. Each frame that passes then continues through label 18 with the remaining
    /// elements.
    /// </summary>
    public Flowable EvaluateSegmentSequence(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;

      // flatmap runs the continuation on each frame of the left stream; call(18) gets that frame
      // as arg and exp.cdr, env and globals back from the state array in that order.
      return MatchCallFunctor(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
    }
    public Flowable BindSegmentEntry(Compound exp, Frame new_frame, Environment env, Globals globals) {
      return BindSegmentFrame(exp, exp, new_frame, env, globals);
    }
    /// <summary>
    /// Binds RestSymbol to a SegmentAtom from exp up to the Compound.nil end, which is every
    /// segment element after the matched first one, or an empty span for a one-element segment. The
    /// extended frame is itself the single result.
    /// </summary>
    public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame new_frame, Environment env, Globals globals) {
      return new_frame = new_frame.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression is cast to Compound and its cdr is treated
    /// as the form's argument list; null makes the whole match fail.
    /// </summary>
    public Flowable MatchCallFunctor(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
        return EvaluateCallArguments (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream; 
    }
    /// <summary>
    /// Needs at least one argument: the first must match the IdDeclSymbol form, and the arguments
    /// after it go through label 17 to MatchSingleKeyword.
    /// </summary>
    public Flowable EvaluateCallArguments(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;
        
      return MatchNegatedFunctor(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
    }
    /// <summary>
    /// Accepts only a one-element remainder that equalp's YesKeyword and returns the incoming frame
    /// with no new binding; zero or two-plus trailing arguments fail.
    /// </summary>
    public Flowable MatchSingleKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.YesKeyword))
        return cframe;
      
      return KStream.theEmptyStream;
    }
    public Flowable MatchNegatedFunctor(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
        return MatchNegatedKeyword (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The IdDeclSymbol form must carry exactly one argument, equal to BindableAttributeName.
    /// </summary>
    public Flowable MatchNegatedKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.BindableAttributeName))
        return cframe;
      
      return KStream.theEmptyStream; 
    }
    /// <summary>
    /// Projection for variant 3, run in an environment where the match frame's bindings are
    /// visible. It applies the SelectPropertyAttributesSymbol value to two arguments. The first is
    /// the SegmentSymbol value applied to M appended with an AttributeMarkerSymbol result built
    /// from BindableName and IdMarkerSymbol applied to TrueKeyword; the second is the Rest segment.
    /// Every apply passes null as exp, so a callee that is a QueryClosure projects only its first
    /// frame and throws when it finds no match.
    /// </summary>
    public Flowable ProjectJoinedResults(Environment env, Globals globals) {
      return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).
                apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).
                      apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).
                            cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).
                                  apply(AnalysisConstants.BindableName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.TrueKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).
                                  cross(Compound.consFunc, Compound.nil)), null, globals).
                      cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).
                            cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    /// <summary>
    /// Entry match for variant 2, with the same two-element contract as EvaluateOneBinding; the
    /// segment is handed to EvaluateSegmentList.
    /// </summary>
    public Flowable EvaluateTwoBindings(Compound exp, Environment env, Globals globals) {
      Frame new_frame = PairFrame.nil;

      if (exp != Compound.nil) {
        new_frame = new_frame.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else return KStream.theEmptyStream;

      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return EvaluateSecondSegment(exp.car, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    public Flowable EvaluateSecondSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (exp is SegmentAtom)
        return EvaluateSegmentList(((SegmentAtom) exp).segmentValue (), cframe, env, globals);

      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The first segment element may match either of two alternatives (see
    /// InterleaveSegmentResults). Every frame they produce continues through label 15, which binds
    /// the remaining elements to RestSymbol.
    /// </summary>
    public Flowable EvaluateSegmentList(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;

      return InterleaveSegmentResults(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
    }
    public Flowable BindArgumentSegment(Compound exp, Frame new_frame, Environment env, Globals globals) {
      return BindArgumentFrame(exp, exp, new_frame, env, globals);
    }
    /// <summary>
    /// Same Rest binding as BindSegmentFrame, reached for variant 2.
    /// </summary>
    public Flowable BindArgumentFrame(Compound exp, Compound iseg, Frame new_frame, Environment env, Globals globals) {
      return new_frame = new_frame.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
    /// <summary>
    /// Runs the YesKeyword alternative at once. The DefaultKeyword alternative goes into a
    /// GenericPromise with label 14, so it is evaluated only when interleave asks for it. arg_frame
    /// keeps the frame as it was before this element, for the promise.
    /// </summary>
    public Flowable InterleaveSegmentResults(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      Frame arg_frame = new_frame;

      Flowable rslt = null;
       rslt = EvaluateInterleaveHead(exp, new_frame, env, globals);
      
      return rslt.interleave (new GenericPromise (this, 14, exp, arg_frame, env, globals));
    }
    /// <summary>
    /// Promise target of label 14: the DefaultKeyword alternative, a DotSymbol form whose
    /// IdDeclSymbol argument holds BrowsableAttributeName.
    /// </summary>
    public Flowable InterleaveFromExpression(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      return MatchInterleaveFunctor(exp, new_frame, env, globals);
    }
    public Flowable MatchInterleaveFunctor(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
        return EvaluateInterleaveArgs (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    public Flowable EvaluateInterleaveArgs(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;

      return MatchInterleaveFunctorSecond(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
    }
    /// <summary>
    /// The trailing argument must be exactly DefaultKeyword, with nothing after it.
    /// </summary>
    public Flowable MatchInterleaveKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.DefaultKeyword))
        return cframe;
      
      return KStream.theEmptyStream;
    }
    public Flowable MatchInterleaveFunctorSecond(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
        return MatchInterleaveKeywordSecond (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Accepts only a single BrowsableAttributeName inside the IdDeclSymbol form.
    /// </summary>
    public Flowable MatchInterleaveKeywordSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.BrowsableAttributeName))
        return cframe;
      
      return KStream.theEmptyStream; 
    }
    /// <summary>
    /// Immediate alternative: DotSymbol form, then an IdDeclSymbol form with
    /// BrowsableAttributeName, then only YesKeyword, checked through label 12.
    /// </summary>
    public Flowable EvaluateInterleaveHead(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
        return EvaluateInterleaveRest (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    public Flowable EvaluateInterleaveRest(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;

      return EvaluateInterleaveArg(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
    }
    /// <summary>
    /// The trailing argument must be exactly YesKeyword for the immediate alternative.
    /// </summary>
    public Flowable MatchInterleaveKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.YesKeyword))
        return cframe;
      
      return KStream.theEmptyStream;
    }
    public Flowable EvaluateInterleaveArg(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
        return MatchInterleaveTail (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    public Flowable MatchInterleaveTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.BrowsableAttributeName))
        return cframe;
      
      return KStream.theEmptyStream; 
    }
    /// <summary>
    /// Label 16 and the non-CallX path of apply both arrive here with the match bindings already
    /// adjoined.
    /// </summary>
    public Flowable ProjectEnvironmentBinding(Environment env, Globals globals) {
      return ProjectBoundResults(env, globals);
    }
    /// <summary>
    /// Projection for variant 2. If the value of MappedAttributesSymbol is a segment that already
    /// holds an AttributeMarkerSymbol form with BrowsableName, the call is rebuilt from M and Rest
    /// unchanged. Otherwise M gets a marker built from BrowsableName and IdMarkerSymbol of
    /// TrueKeyword appended, as in ProjectJoinedResults. Only the first frame of the search
    /// (getHead) is adjoined. Globals.FALSE is returned only if both branches give the empty
    /// stream.
    /// </summary>
    public Flowable ProjectBoundResults(Environment env, Globals globals) {
      // Example: M as (a (AttributeMarker BrowsableName k) b) matches at its second element and
      // takes the first branch. M as (a b), or an M that is not a SegmentAtom, falls to the second
      // branch and gets the marker appended.
      Sexp exp = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead(); Flowable sofl = null; Frame new_frame = PairFrame.nil; if ((sofl = EvaluateSegmentAtom(exp, new_frame, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame) sofl.getHead());return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).
                apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).
                      cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol). 
                            cross(Compound.consFunc, Compound.nil)), null, globals);
        } else if ((sofl = PassThroughFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame) sofl.getHead());return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).
                  apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).
                        apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).
                              cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).
                                    apply(AnalysisConstants.BrowsableName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.TrueKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).
                                    cross(Compound.consFunc, Compound.nil)), null, globals).
                        cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).
                              cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        else
          return Globals.FALSE; 
    }
    /// <summary>
    /// Fallback for the second branch: it ignores expr and returns the frame it receives, here
    /// PairFrame.nil, so no bindings are added before the appending projection.
    /// </summary>
    public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
    /// <summary>
    /// Only a SegmentAtom M is searched; any other value fails this branch.
    /// </summary>
    public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (exp is SegmentAtom)
        return EvaluateSegmentValue(((SegmentAtom) exp).segmentValue (), cframe, env, globals); 

      return KStream.theEmptyStream; 
    }
    /// <summary>
    /// Starts the scan with both the segment start and the scan position at the first element.
    /// </summary>
    public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {return CollectSegmentValues(exp, exp, cframe, env, globals);}
    /// <summary>
    /// Scans for the first position whose element matches the AttributeMarker pattern.
    /// StatementSlotOne is bound to a SegmentAtom from iseg to the scan position. Example: for (a b
    /// (AttributeMarker BrowsableName k) c), positions a and b fail and the third matches. SlotOne
    /// then spans (a b), IdSymbol is k, and StatementSlotTwo spans (c).
    /// </summary>
    public Flowable CollectSegmentValues(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // The frame holding sa is built once; the loop's setEnd moves sa's end forward with exp, so
      // at a match it covers exactly the elements before the matched one.
      Frame arg_frame = cframe;Flowable sofl = null;SegmentAtom sa = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, sa));
      // On a match, the frames are interleaved with a label-11 promise that restarts the scan one
      // element later from arg_frame and a fresh SegmentAtom, so later matches come lazily. When
      // the loop runs off the end, the last call gets nil and returns the empty stream; an empty
      // segment also ends here.
      for(;exp != Compound.nil;exp = exp.cdr, sa.setEnd(exp))
      if ((sofl = EvaluateCollectedItems(exp, cframe, env, globals)) != KStream.theEmptyStream) return sofl.interleave(new GenericPromise(this, 11, exp, iseg, arg_frame, env, globals)); return EvaluateCollectedItems(exp, cframe, env, globals); }
    /// <summary>
    /// Matches the element at the scan position; the elements after it go through label 10 so
    /// StatementSlotTwo captures them.
    /// </summary>
    public Flowable EvaluateCollectedItems(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;

      return MatchCollectFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
    }
    public Flowable BindCollectedEntry(Compound exp, Frame new_frame, Environment env, Globals globals) {
      return BindCollectedFrame(exp, exp, new_frame, env, globals);
    }
    /// <summary>
    /// StatementSlotTwo spans from the element after the match to the end of the list.
    /// </summary>
    public Flowable BindCollectedFrame(Compound exp, Compound iseg, Frame new_frame, Environment env, Globals globals) {
      return new_frame = new_frame.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, new SegmentAtom(exp, Compound.nil))); }
    public Flowable MatchCollectFunctor(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol)) != null)
        return EvaluateCollectFormat (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The AttributeMarker form must have exactly two arguments, the first equal to BrowsableName.
    /// The second is bound to IdSymbol whatever its value, but it must be castable to Flowable. Any
    /// other length fails.
    /// </summary>
    public Flowable EvaluateCollectFormat(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp.Length () == 2)
        if (!exp.car.equalp(AnalysisConstants.BrowsableName))
          return KStream.theEmptyStream;
        else
        {
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, (Flowable) exp.car));
          exp = exp.cdr; return cframe;
        }

      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Entry match for variant 1, with the same two-element contract. The segment's first element
    /// must be a DotSymbol form of IdDeclSymbol BrowsableAttributeName followed only by NoKeyword
    /// (label 7), and the rest are bound through label 8.
    /// </summary>
    public Flowable EvaluateSingleSegment(Compound exp, Environment env, Globals globals) {
      Frame new_frame = PairFrame.nil;

      if (exp != Compound.nil) {
        new_frame = new_frame.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else return KStream.theEmptyStream;

      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return EvaluateSegmentOperand(exp.car, new_frame, env, globals);

      return KStream.theEmptyStream; 
    }
    public Flowable EvaluateSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (exp is SegmentAtom)
        return EvaluateOperandList(((SegmentAtom) exp).segmentValue (), cframe, env, globals);

      return KStream.theEmptyStream;
    }
    /// <summary>
    /// An empty segment fails; otherwise each frame from the first element continues with the
    /// remaining elements via label 8.
    /// </summary>
    public Flowable EvaluateOperandList(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;

      return MatchOperandFunctor(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
    }
    public Flowable BindOperandSegment(Compound exp, Frame new_frame, Environment env, Globals globals) {
      return BindOperandFrame(exp, exp, new_frame, env, globals);
    }
    public Flowable BindOperandFrame(Compound exp, Compound iseg, Frame new_frame, Environment env, Globals globals) {
      return new_frame = new_frame.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
    public Flowable MatchOperandFunctor(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
        return EvaluateOperandArguments (((Compound) exp).cdr, new_frame, env, globals);

      return KStream.theEmptyStream;
    }
    public Flowable EvaluateOperandArguments(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;
        
      return MatchOperandFunctorSecond(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
    }
    /// <summary>
    /// NoKeyword is what sets this pattern apart from variant 2, which accepts YesKeyword or
    /// DefaultKeyword on the same BrowsableAttributeName.
    /// </summary>
    public Flowable MatchOperandKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.NoKeyword))
        return cframe;
      
      return KStream.theEmptyStream;
    }
    public Flowable MatchOperandFunctorSecond(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
        return MatchOperandKeywordSecond (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The IdDeclSymbol form must hold exactly BrowsableAttributeName.
    /// </summary>
    public Flowable MatchOperandKeywordSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.BrowsableAttributeName))
        return cframe;
      
      return KStream.theEmptyStream; 
    }
    public Flowable ProjectOperandResults(Environment env, Globals globals) {
      return ProjectOperandJoin(env, globals);
    }
    /// <summary>
    /// Projection for variant 1. It uses the same search-then-append logic as ProjectBoundResults,
    /// but the appended marker carries IdMarkerSymbol applied to FalseKeyword. An M that already
    /// contains a BrowsableName marker is passed on unchanged with Rest.
    /// </summary>
    public Flowable ProjectOperandJoin(Environment env, Globals globals) {
      Sexp exp = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead(); Flowable sofl = null; Frame new_frame = PairFrame.nil; if ((sofl = EvaluateOperandAtom(exp, new_frame, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame) sofl.getHead());return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).
                apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).
                      cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol). 
                            cross(Compound.consFunc, Compound.nil)), null, globals);
        } else if ((sofl = PassThroughOperand(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame) sofl.getHead());return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).
                  apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).
                        apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).
                              cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).
                                    apply(AnalysisConstants.BrowsableName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.FalseKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).
                                    cross(Compound.consFunc, Compound.nil)), null, globals).
                        cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).
                              cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        else
          return Globals.FALSE; 
    }
    /// <summary>
    /// Fallback for the second branch of ProjectOperandJoin, returning the given frame unchanged.
    /// </summary>
    public Flowable PassThroughOperand(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
    public Flowable EvaluateOperandAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (exp is SegmentAtom)
        return EvaluateOperandValue(((SegmentAtom) exp).segmentValue (), cframe, env, globals); 

      return KStream.theEmptyStream; 
    }
    public Flowable EvaluateOperandValue(Compound exp, Frame cframe, Environment env, Globals globals) {return CollectOperandValues(exp, exp, cframe, env, globals);}
    /// <summary>
    /// Same lazy scan as CollectSegmentValues, restarted through label 6 instead of 11.
    /// </summary>
    public Flowable CollectOperandValues(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame arg_frame = cframe;Flowable sofl = null;SegmentAtom sa = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, sa));
      for(;exp != Compound.nil;exp = exp.cdr, sa.setEnd(exp))
      if ((sofl = EvaluateOperandItems(exp, cframe, env, globals)) != KStream.theEmptyStream) return sofl.interleave(new GenericPromise(this, 6, exp, iseg, arg_frame, env, globals)); return EvaluateOperandItems(exp, cframe, env, globals); }
    /// <summary>
    /// Matches the element at the scan position and binds the elements after it to StatementSlotTwo
    /// through label 5.
    /// </summary>
    public Flowable EvaluateOperandItems(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;

      return MatchOperandEntryFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
    }
    public Flowable BindOperandEntry(Compound exp, Frame new_frame, Environment env, Globals globals) {
      return BindOperandEntryFrame(exp, exp, new_frame, env, globals);
    }
    public Flowable BindOperandEntryFrame(Compound exp, Compound iseg, Frame new_frame, Environment env, Globals globals) {
      return new_frame = new_frame.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, new SegmentAtom(exp, Compound.nil))); }
    public Flowable MatchOperandEntryFunctor(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol)) != null)
        return MatchOperandEntryArgs (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly two arguments, first BrowsableName, second bound to IdSymbol; any other shape fails.
    /// </summary>
    public Flowable MatchOperandEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp.Length () == 2)
        if (!exp.car.equalp(AnalysisConstants.BrowsableName))
          return KStream.theEmptyStream;
        else
        {
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, (Flowable) exp.car));
          exp = exp.cdr; return cframe;
        }

      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Entry match for variant 0, with the same two-element contract. The segment's first element
    /// may be a DotSymbol form of IdDeclSymbol LocalizableAttributeName followed by NoKeyword, or
    /// the same followed by DefaultKeyword. Every frame then binds the remaining elements through
    /// label 3.
    /// </summary>
    public Flowable EvaluateTwoSegments(Compound exp, Environment env, Globals globals) {
      Frame new_frame = PairFrame.nil;

      if (exp != Compound.nil) {
        new_frame = new_frame.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else return KStream.theEmptyStream;

      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return EvaluateSegmentTail(exp.car, new_frame, env, globals);

      return KStream.theEmptyStream; 
    }
    public Flowable EvaluateSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (exp is SegmentAtom)
        return EvaluateTailValue(((SegmentAtom) exp).segmentValue (), cframe, env, globals);

      return KStream.theEmptyStream;
    }
    /// <summary>
    /// An empty segment fails; label 3 receives the elements after the first.
    /// </summary>
    public Flowable EvaluateTailValue(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp == Compound.nil)
        return KStream.theEmptyStream;

      return InterleaveTailResults(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
    }
    public Flowable BindTailEntry(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindTailFrame(exp, exp, cframe, env, globals);
    }
    public Flowable BindTailFrame(Compound exp, Compound iseg, Frame new_frame, Environment env, Globals globals) {
      return new_frame = new_frame.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
    /// <summary>
    /// The NoKeyword alternative is evaluated now, with continuation label 0; the DefaultKeyword
    /// alternative is deferred in a GenericPromise with label 2.
    /// </summary>
    public Flowable InterleaveTailResults(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      Frame arg_frame = new_frame;

      Flowable rslt = null;
       rslt = MatchTailFunctorSecond(exp, new_frame, env, globals);
      
      return rslt.interleave (new GenericPromise (this, 2, exp, arg_frame, env, globals));
    }
    /// <summary>
    /// Promise target of label 2: the DefaultKeyword alternative of variant 0.
    /// </summary>
    public Flowable ProjectTailSegment(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      return MatchTailFunctor(exp, new_frame, env, globals);
    }
    public Flowable MatchTailFunctor(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
        return EvaluateTailArguments (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// At least one argument is needed; the arguments after the IdDeclSymbol form go to
    /// MatchTailKeyword through label 1.
    /// </summary>
    public Flowable EvaluateTailArguments(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp != Compound.nil)
      {
        return EvaluateTailHead(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
    }
    public Flowable MatchTailKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.DefaultKeyword))
        return cframe;
      
      return KStream.theEmptyStream;
    }
    public Flowable EvaluateTailHead(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
        return MatchTailKeywordSecond (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    public Flowable MatchTailKeywordSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.LocalizableAttributeName))
        return cframe;
      
      return KStream.theEmptyStream;
    }
    public Flowable MatchTailFunctorSecond(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
        return EvaluateTailRest (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// At least one argument is needed; the arguments after the IdDeclSymbol form go to
    /// MatchTailKeywordFourth through label 0.
    /// </summary>
    public Flowable EvaluateTailRest(Compound exp, Frame new_frame, Environment env, Globals globals) {
      if (exp != Compound.nil)
      {
        return MatchTailFunctorThird(exp.car, new_frame, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Accepts only a single trailing NoKeyword.
    /// </summary>
    public Flowable MatchTailKeywordFourth(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.NoKeyword))
        return cframe;
      
      return KStream.theEmptyStream;
    }
    public Flowable MatchTailFunctorThird(Sexp exp, Frame new_frame, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
        return MatchTailKeywordThird (((Compound) exp).cdr, new_frame, env, globals);
      
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The IdDeclSymbol form must hold exactly LocalizableAttributeName.
    /// </summary>
    public Flowable MatchTailKeywordThird(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.LocalizableAttributeName))
        return cframe;
      
      return KStream.theEmptyStream; 
    }
    /// <summary>
    /// Projection for variant 0. It appends an AttributeMarkerSymbol result built from
    /// LocalizableName and IdMarkerSymbol applied to FalseKeyword to M, then adds Rest. Unlike
    /// variants 1 and 2, it does not first search M for an existing marker.
    /// </summary>
    public Flowable ProjectTailJoin(Environment env, Globals globals) {
      return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).
                apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).
                      apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).
                            cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).
                                  apply(AnalysisConstants.LocalizableName.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.FalseKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).
                                  cross(Compound.consFunc, Compound.nil)), null, globals).
                      cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).
                            cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    #region Support for GenericClosure
    /// <summary>
    /// Resumes a deferred step. GenericInternalFunction continuations receive the current stream
    /// element as arg and their saved values in state. The promise labels 2, 6, 11 and 14 ignore
    /// arg and take everything from state. Each label must stay paired with the constructor call
    /// that creates it, because the casts here depend on the number and order of saved values. A
    /// label with no case returns null.
    /// </summary>
    public override Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable ret = null;
            switch (label) {
              case 0: ret = MatchTailKeywordFourth((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 1: ret = MatchTailKeyword((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 2: ret = ProjectTailSegment((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
              case 3: ret = BindTailEntry((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              // Labels 4, 9, 16 and 19 serve the CallX path of apply. They adjoin the frame from
              // arg's head to the closure's env field and store that environment in the static
              // InternalFunction.addjoinresult, which each of them overwrites. Then they project;
              // state holds only globals.
              case 4: Environment new_env_4 = env.adjoin((Frame)arg.getHead());InternalFunction.addjoinresult = new_env_4; ret = ProjectTailJoin(new_env_4, (Globals)state[0]); break;
              case 5: ret = BindOperandEntry((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              // state[0] is the position of the previous match, so .cdr resumes the scan one
              // element later, with the same segment start and the frame from before
              // StatementSlotOne was bound.
              case 6: ret = CollectOperandValues((((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
              case 7: ret = MatchOperandKeyword((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 8: ret = BindOperandSegment((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 9: Environment new_env_9 = env.adjoin((Frame)arg.getHead());InternalFunction.addjoinresult = new_env_9; ret = ProjectOperandResults(new_env_9, (Globals)state[0]); break;
              case 10: ret = BindCollectedEntry((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              // Same restart as label 6, for the variant 2 scan.
              case 11: ret = CollectSegmentValues((((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
              case 12: ret = MatchInterleaveKeywordTail((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 13: ret = MatchInterleaveKeyword((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 14: ret = InterleaveFromExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
              case 15: ret = BindArgumentSegment((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 16: Environment new_env_16 = env.adjoin((Frame)arg.getHead());InternalFunction.addjoinresult = new_env_16; ret = ProjectEnvironmentBinding(new_env_16, (Globals)state[0]); break;
              case 17: ret = MatchSingleKeyword((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 18: ret = BindSegmentEntry((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]); break;
              case 19: Environment new_env_19 = env.adjoin((Frame)arg.getHead());InternalFunction.addjoinresult = new_env_19; ret = ProjectJoinedResults(new_env_19, (Globals)state[0]); break;
            
            }

            return ret;
    }
    #endregion
    /// <summary>
    /// Chooses the variant in apply; for an id outside 0 to 3 no case runs and apply returns null.
    /// </summary>
    private int closureid = 0;
    /// <summary>
    /// The env argument goes to the ClosureAtom base, and the methods here read it back as env.
    /// </summary>
    public QueryClosure(int cid, Environment env, Globals globals) :  base(env) {closureid = cid;}
    /// <summary>
    /// exp selects the mode. With CallXOperatorSymbol, every match frame is projected lazily
    /// through flatmap (labels 19, 16, 9, 4). With any other value, only the first frame is
    /// adjoined and projected at once.
    /// </summary>
    public override Flowable apply (Compound args, Flowable exp, Globals globals) { Flowable ret = null;
      // Failure is detected by reference comparison with the KStream.theEmptyStream singleton, so
      // every failing path above must return that exact object.
      Flowable rslt = null; switch(closureid) {
      case 3: rslt = EvaluateOneBinding(args, env, globals); if (rslt != KStream.theEmptyStream) if (exp != SymbolAtoms.CallXOperatorSymbol) ret = ProjectJoinedResults(env.adjoin((Frame) rslt.getHead()), globals); else ret = rslt.flatmap(new GenericInternalFunction(this, 19, globals)); break;
      case 2: rslt = EvaluateTwoBindings(args, env, globals); if (rslt != KStream.theEmptyStream) if (exp != SymbolAtoms.CallXOperatorSymbol) ret = ProjectEnvironmentBinding(env.adjoin((Frame) rslt.getHead()), globals); else ret = rslt.flatmap(new GenericInternalFunction(this, 16, globals)); break;
      case 1: rslt = EvaluateSingleSegment(args, env, globals); if (rslt != KStream.theEmptyStream) if (exp != SymbolAtoms.CallXOperatorSymbol) ret = ProjectOperandResults(env.adjoin((Frame) rslt.getHead()), globals); else ret = rslt.flatmap(new GenericInternalFunction(this, 9, globals)); break;
      case 0: rslt = EvaluateTwoSegments(args, env, globals); if (rslt != KStream.theEmptyStream) if (exp != SymbolAtoms.CallXOperatorSymbol) ret = ProjectTailJoin(env.adjoin((Frame) rslt.getHead()), globals); else ret = rslt.flatmap(new GenericInternalFunction(this, 4, globals)); break;
}
   // When the match fails, CallX mode yields the empty stream and a symbol exp is returned as the
   // result. Anything else throws UnknownErrorException carrying exp's text, or the fixed message
   // when exp is null.
   if (rslt == KStream.theEmptyStream)
          if (exp == SymbolAtoms.CallXOperatorSymbol)
            ret = KStream.theEmptyStream;
          else
            if (exp is SymbolAtom)
          ret = exp;
        else
          throw new UnknownErrorException (exp == null ? "Out of the language" : exp.ToString());
return ret; } }
}
