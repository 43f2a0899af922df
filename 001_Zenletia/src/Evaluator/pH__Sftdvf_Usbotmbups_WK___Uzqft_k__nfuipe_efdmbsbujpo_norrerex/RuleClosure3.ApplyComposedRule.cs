/*
 * Pattern matchers and rule builders for a rule closure. Each matcher takes an expression and a
 * frame of bindings and returns either a stream of extended frames or the shared
 * KStream.theEmptyStream for failure. On success a matcher returns the frame itself as a
 * one-result stream, so callers detect failure by comparing against that shared empty stream by
 * reference. List matchers match the first element, then flatmap a numbered
 * GenericInternalFunction over the resulting frames to go on with the rest of the list.
 * MatchHeadRule and ApplyComposedRule look up symbols such as NewMapResultantType, z112525 and S2,
 * which these matchers bind, and build results by applying functions found in the environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using System;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
public partial class RuleClosure3 : ClosureAtom {
/// <summary>
/// Fails on an empty list. Otherwise it matches the first element with MatchExpression and, for
/// every frame that yields, continues on the tail with continuation 37, passing the tail, env and
/// globals along.
/// </summary>
public Flowable  EvaluateSequence(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
        if (exp!=Compound.nil) {
          Flowable frames = MatchExpression(exp.car,cframe,env,globals);
          
          return frames.flatmap((InternalFunction)new GenericInternalFunction(this, 37,new object[] {exp.cdr,env,globals})); 
        }
        else return KStream.theEmptyStream;
    }
public Flowable  MatchSegment(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
      // Does not test the list itself, so an empty list still succeeds and binds S2 to an empty
      // segment.
      return BindWholeSegment(exp, exp, cframe, env, globals);
    }
public Flowable  BindWholeSegment(Compound exp, Compound iseg, Frame  cframe, Environment  env, Globals globals)
    {
        // Wrapping the list in a SegmentAtom with a nil tail binds it as a spliceable run, not a
        // single item. For example, the list (a b) binds S2 to the segment a b.
        cframe = cframe.addBinding(new Binding(TranslationSymbols.S2,new SegmentAtom(exp,Compound.nil))); 
      return cframe;
    }
public Flowable  MatchExpression(Sexp exp, Frame  cframe, Environment  env, Globals globals)
    {
        // A null result means the expression does not have VarMarker as its functor. Otherwise the
        // cdr of the returned compound is the argument list.
        exp = WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.VarMarker);
        if (exp!=null) {
        return BindSingleItem(((Compound)exp).cdr,cframe,env,globals); 
        }
        else return KStream.theEmptyStream;
    }
public Flowable  BindSingleItem(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
        // Requires exactly one argument. (x) binds z112525 to x, while () and (x y) both fail.
        if (exp!=Compound.nil&&exp.cdr==Compound.nil) {
        cframe = cframe.addBinding(new Binding(TranslationSymbols.z112525,exp.car)); 
        return cframe; 
        }
        else return KStream.theEmptyStream;

    }
public Flowable  ApplyComposedRule(Environment  env, Globals globals)
    {
      // Builds the argument list for the VariableMarker function as S1 appended to one item, then
      // S2 appended. That item is the VarMarker function applied to a one-element list. The list
      // holds the result of RenameIfNeeded applied to the four-element list (z112525,
      // ExpressionName, z112525, Zero).
      return (env.lookupVariable(TranslationSymbols.VariableMarker)).apply(env.lookupVariable(TranslationSymbols.S1).cross(Compound.appendFunc,env.lookupVariable(TranslationSymbols.VarMarker).apply(env.lookupVariable(TranslationSymbols.RenameIfNeeded).apply(env.lookupVariable(TranslationSymbols.z112525).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.ExpressionName).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.z112525).cross(Compound.consFunc,SharedAtoms.Zero.cross(Compound.consFunc,(Flowable)Compound.nil)))),null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.S2).cross(Compound.appendFunc,(Flowable)Compound.nil))),null,globals);    
    }
public Flowable  MatchHeadRule(Environment  env, Globals globals)
    {
        // NewMapResultantType is bound by BindPrefixSegment to a SegmentAtom, so its head is the
        // expression tested below.
        Sexp exp=(env.lookupVariable(TranslationSymbols.NewMapResultantType)).getHead();
        Flowable bfs=null;
        Frame cframe=PairFrame.nil;
        // The void form is tried first. The BindFrame2 branch accepts any expression, so reversing
        // the order would make the void case unreachable.
        if ((bfs=MatchSegmentAtom2(exp,cframe,env,globals))!=KStream.theEmptyStream) {
        // Adjoining the first matching frame makes its bindings visible to the lookups that
        // follow.
        env=env.adjoin((Frame)bfs.getHead());
      // In the void case, the VoidMarker function is applied to an empty list, its result is
      // wrapped in a one-element list, and that list is passed to the Segment function.
      return (env.lookupVariable(TranslationSymbols.Segment)).apply(env.lookupVariable(TranslationSymbols.VoidMarker).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
        }
        else if ((bfs=BindFrame2(exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
        env=env.adjoin((Frame)bfs.getHead());
      // The fallback returns the head expression unchanged, read back through the z112525 binding
      // just added.
      return env.lookupVariable(TranslationSymbols.z112525);
        }
        return Globals.FALSE;     
    }
public Flowable  BindFrame2(Sexp expr, Frame  cframe, Environment  env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(TranslationSymbols.z112525,expr)); 
        return cframe; 

    }
public Flowable  MatchSegmentAtom2(Sexp exp, Frame  cframe, Environment  env, Globals globals)
    {
        // Only a SegmentAtom head can match the void form. A plain expression head fails here and
        // falls through to BindFrame2.
        if (exp is SegmentAtom) {
        return MatchSingleSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals); 
        }
        else return KStream.theEmptyStream;
    }
public Flowable  MatchSingleSegment(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
        // The segment must hold exactly one element, so a segment of two items is not treated as
        // void.
        if (exp!=Compound.nil&&exp.cdr==Compound.nil) 
        return MatchFunctorSingle(exp.car,cframe,env,globals); 
        else return KStream.theEmptyStream;

    }
public Flowable  MatchFunctorSingle(Sexp exp, Frame  cframe, Environment  env, Globals globals)
    {
        exp=WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.IdMarker);
        if (exp!=null) {
        return MatchEqualConstant(((Compound)exp).cdr,cframe,env,globals);
        }
        else return KStream.theEmptyStream;
    }
public Flowable  MatchEqualConstant(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
        // Succeeds with the frame unchanged when the one argument equalp VoidTypeName. An IdMarker
        // form whose single argument is VoidTypeName therefore matches, and binds nothing.
        if (exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(SharedAtoms.VoidTypeName)) return cframe;
        else return KStream.theEmptyStream;

    }
public Flowable  MatchTrueFunctor(Sexp exp, Frame  cframe, Environment  env, Globals globals)
    {
        // Expects a NewDeclArrow form and hands its argument list to MatchTrueSequence.
        exp=WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.NewDeclArrow);
        if (exp!=null) {
        return MatchTrueSequence(((Compound)exp).cdr,cframe,env,globals);
        }
        else return KStream.theEmptyStream;
    }
public Flowable  MatchTrueSequence(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
        // The first argument must equal Globals.TRUE. It is consumed before the next element is
        // matched.
        if (exp!=Compound.nil&&exp.car.equalp(Globals.TRUE)) 
        exp=exp.cdr;
        else return KStream.theEmptyStream;
        if (exp!=Compound.nil) {
          // The next element must be a NewModsArrow form, whose arguments are bound to NewMapMods.
          // Continuation 36 then takes the remaining elements for each resulting frame.
          Flowable frames = MatchRestFunctor(exp.car,cframe,env,globals);
          
          return frames.flatmap((InternalFunction)new GenericInternalFunction(this, 36,new object[] {exp.cdr,env,globals})); 
        }
        else return KStream.theEmptyStream;


    }
public Flowable  MatchPrefixPair(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
        if (exp!=Compound.nil) {
        // NewMapName is bound to the first element with no test, so any value there is accepted.
        cframe = cframe.addBinding(new Binding(TranslationSymbols.NewMapName,exp.car));
        exp=exp.cdr; 
        }
        else return KStream.theEmptyStream;
        if (exp!=Compound.nil) {
          // The second element must be a NewParamsArrow form, whose arguments are bound to
          // NewMapParams. Continuation 35 handles the elements after it.
          Flowable frames = MatchTailFunctor(exp.car,cframe,env,globals);
          
          return frames.flatmap((InternalFunction)new GenericInternalFunction(this, 35,new object[] {exp.cdr,env,globals})); 
        }
        else return KStream.theEmptyStream;
    }
public Flowable  MatchSegmentPair(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
      return BindPrefixSegment(exp, exp, cframe, env, globals);
    }
public Flowable  BindPrefixSegment(Compound exp, Compound iseg, Frame  cframe, Environment  env, Globals globals)
    {
        // This segment binding is what MatchHeadRule later reads, taking its head to decide
        // between the void and the plain case.
        cframe = cframe.addBinding(new Binding(TranslationSymbols.NewMapResultantType,new SegmentAtom(exp,Compound.nil))); 
      return cframe;
    }
public Flowable  MatchTailFunctor(Sexp exp, Frame  cframe, Environment  env, Globals globals)
    {
        exp=WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.NewParamsArrow);
        if (exp!=null) {
        return MatchTailSegment(((Compound)exp).cdr,cframe,env,globals); 
        }
        else return KStream.theEmptyStream;
    }
public Flowable  MatchTailSegment(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
      return BindTailSegment2(exp, exp, cframe, env, globals);
    }
public Flowable  BindTailSegment2(Compound exp, Compound iseg, Frame  cframe, Environment  env, Globals globals)
    {
        // Binds every argument of the NewParamsArrow form as one segment, including none.
        cframe = cframe.addBinding(new Binding(TranslationSymbols.NewMapParams,new SegmentAtom(exp,Compound.nil))); 
      return cframe;
    }
public Flowable  MatchRestFunctor(Sexp exp, Frame  cframe, Environment  env, Globals globals)
    {
        exp=WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.NewModsArrow);
        if (exp!=null) {
        return MatchRestSegment(((Compound)exp).cdr,cframe,env,globals); 
        }
        else return KStream.theEmptyStream;
    }
public Flowable  MatchRestSegment(Compound exp, Frame  cframe, Environment  env, Globals globals)
    {
      return BindRestSegment2(exp, exp, cframe, env, globals);
    }
public Flowable  BindRestSegment2(Compound exp, Compound iseg, Frame  cframe, Environment  env, Globals globals)
    {
        // Binds every argument of the NewModsArrow form as one segment, including none.
        cframe = cframe.addBinding(new Binding(TranslationSymbols.NewMapMods,new SegmentAtom(exp,Compound.nil))); 
      return cframe;
    }
}
}
