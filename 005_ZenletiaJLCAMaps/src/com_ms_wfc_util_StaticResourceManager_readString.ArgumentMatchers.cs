/*
 * Matches Kablok s-expressions against format patterns and yields a stream of binding frames for
 * each successful match, with KStream.theEmptyStream signalling failure. EvaluateCall checks the
 * outer functor and passes its argument list to EvaluateArguments, which matches the head with
 * EvaluateFunctorForm and defers the tail to internal function 107 through flatmap. Each Bind
 * method extends a frame with one pattern variable. The paired Apply method adjoins that frame to
 * the environment and runs its Build guard call, keeping the frame unless the guard returns FALSE.
 * Frames are handled as Flowable values, so a bound frame is itself the single result of a
 * successful match.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
public partial class com_ms_wfc_util_StaticResourceManager_readString: ClosureAtom
{
  /// <summary>
  /// Returns the empty stream when the functor of exp does not fit pattern z156575; otherwise the
  /// cdr of the matched compound, its argument list, goes on to EvaluateArguments with the same
  /// frame.
  /// </summary>
  public Flowable EvaluateCall(Sexp exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
      Sexp functorMatch;
        functorMatch= WfeHelper.wfeFunctorCheckExpression(exp,Mappings.FormatPatterns.z156575);
      if(functorMatch != null)
      return EvaluateArguments(((Compound)functorMatch).cdr,cframe,env,globals);
      else return KStream.theEmptyStream;
    }
  /// <summary>
  /// Walks a list one element at a time: the head must match the functor form checked by
  /// EvaluateFunctorForm, and each frame it yields goes to internal function 107 together with the
  /// tail, env and globals. An empty list yields no frames, so nil here means failure rather than
  /// an empty success.
  /// </summary>
  public Flowable EvaluateArguments(Compound exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(exp != Compound.nil)
      return
        EvaluateFunctorForm(exp.car,cframe,env,globals).
        flatmap(new GenericInternalFunction(this,107,new object[]{exp.cdr,env,globals}));
    else
      return KStream.theEmptyStream;
  }
  /// <summary>
  /// Same walk as EvaluateArguments, but the head is bound to z156671 and checked by the fourth
  /// guard; surviving frames continue with the tail through internal function 106.
  /// </summary>
  public Flowable EvaluateOperands(Compound exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(exp != Compound.nil)
      return
        ApplyFourthMatch(BindFourthMatch(exp.car,cframe,env,globals),env,globals).
        flatmap(new GenericInternalFunction(this,106,new object[]{exp.cdr,env,globals}));
    else
      return KStream.theEmptyStream;
  }
  /// <summary>
  /// Same walk, with the head bound to m56672 and checked by the third guard; surviving frames
  /// continue through internal function 105.
  /// </summary>
  public Flowable EvaluateListTail(Compound exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(exp != Compound.nil)
      return
        ApplyThirdMatch(BindThirdMatch(exp.car,cframe,env,globals),env,globals).
        flatmap(new GenericInternalFunction(this,105,new object[]{exp.cdr,env,globals}));
    else
      return KStream.theEmptyStream;
  }
  /// <summary>
  /// Same walk, with the head bound to z156673 and checked by the second guard; surviving frames
  /// continue through internal function 104.
  /// </summary>
  public Flowable EvaluateListHead(Compound exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(exp != Compound.nil)
      return
        ApplySecondMatch(BindSecondMatch(exp.car,cframe,env,globals),env,globals).
        flatmap(new GenericInternalFunction(this,104,new object[]{exp.cdr,env,globals}));
    else
      return KStream.theEmptyStream;
  }
  /// <summary>
  /// Succeeds only for a list of exactly one element: (a) is checked, but () and (a b) give the
  /// empty stream. There is no continuation, so the guarded frame is the final result.
  /// </summary>
  public Flowable EvaluateSingleArgument(Compound exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(exp != Compound.nil &&
       exp.cdr == Compound.nil)
      return
        ApplySingleMatch(BindSingleMatch(exp.car,cframe,env,globals),env,globals);
    else
      return KStream.theEmptyStream;
  }
  public Flowable ApplySingleMatch(Flowable matchresult,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(matchresult == KStream.theEmptyStream)
      return KStream.theEmptyStream;
    else
    {
        Flowable result;
        result= null;
        // The cast relies on matchresult being the frame returned by BindSingleMatch; adjoining it
        // makes the new binding visible to lookupVariable inside BuildSingleMatchCall.
        result= BuildSingleMatchCall(env.adjoin((Frame)matchresult),globals);
      // Three outcomes: an empty guard result fails; a single result passes the original frame
      // unless it is the Globals.FALSE object, compared by reference; several results are each
      // handled by internal function 103 with the frame.
      if(result == KStream.theEmptyStream)
          result= KStream.theEmptyStream;
      else if(result.isSingletonStream())
        if(result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            result= matchresult;
          else result= KStream.theEmptyStream;
      else result= result.flatmap(new GenericInternalFunction(this,103,new object[]{matchresult}));
        return result;
    }
  }
  /// <summary>
  /// Calls the function bound to z156925 with a two-element argument list: the value bound to
  /// m56674, and the result of calling z156937 on the one-element list holding m7352. Each list is
  /// assembled with cross and Compound.consFunc ending in Compound.nil.
  /// </summary>
  public Flowable BuildSingleMatchCall(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return
      env.
      lookupVariable(Mappings.FormatPatterns.z156925).
      apply(
        env.
        lookupVariable(Mappings.FormatPatterns.m56674).
        cross(
          Compound.consFunc,
          env.
          lookupVariable(Mappings.FormatPatterns.z156937).
          apply(
            Mappings.EmptyMap.m7352.
            cross(
              Compound.consFunc,
              Compound.nil),
            null,
            globals).
          cross(
            Compound.consFunc,
            Compound.nil)),
        null,
        globals);
  }
  /// <summary>
  /// Records exp under m56674 and returns the resulting frame; ApplySingleMatch later casts this
  /// Flowable back to Frame, so the return must stay a frame.
  /// </summary>
  public Flowable BindSingleMatch(Sexp exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe =
      cframe.
      addBinding(
        new Binding(
          Mappings.FormatPatterns.m56674,exp));
    return cframe;
  }
  public Flowable ApplySecondMatch(Flowable matchresult,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(matchresult == KStream.theEmptyStream)
      return KStream.theEmptyStream;
    else
    {
        Flowable result;
        result= null;
        // Adjoins the frame from BindSecondMatch so that z156673 can be looked up by
        // BuildSecondMatchCall.
        result= BuildSecondMatchCall(env.adjoin((Frame)matchresult),globals);
      // Same three-way outcome as ApplySingleMatch; multiple guard results go to internal function
      // 102.
      if(result == KStream.theEmptyStream)
          result= KStream.theEmptyStream;
      else if(result.isSingletonStream())
        if(result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            result= matchresult;
          else result= KStream.theEmptyStream;
      else result= result.flatmap(new GenericInternalFunction(this,102,new object[]{matchresult}));
        return result;
    }
  }
  /// <summary>
  /// Identical call shape to BuildSingleMatchCall, except that the first argument is the value
  /// bound to z156673.
  /// </summary>
  public Flowable BuildSecondMatchCall(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return
      env.
      lookupVariable(Mappings.FormatPatterns.z156925).
      apply(
        env.
        lookupVariable(Mappings.FormatPatterns.z156673).
        cross(
          Compound.consFunc,
          env.
          lookupVariable(Mappings.FormatPatterns.z156937).
          apply(
            Mappings.EmptyMap.m7352.
            cross(
              Compound.consFunc,
              Compound.nil),
            null,
            globals).
          cross(
            Compound.consFunc,
            Compound.nil)),
        null,
        globals);
  }
  /// <summary>
  /// Binds exp to z156673, the variable that BuildSecondMatchCall reads.
  /// </summary>
  public Flowable BindSecondMatch(Sexp exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe =
      cframe.
      addBinding(
        new Binding(
          Mappings.FormatPatterns.z156673,exp));
    return cframe;
  }
  public Flowable ApplyThirdMatch(Flowable matchresult,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(matchresult == KStream.theEmptyStream)
      return KStream.theEmptyStream;
    else
    {
        Flowable result;
        result= null;
        // Adjoins the frame from BindThirdMatch so that m56672 is visible to BuildThirdMatchCall.
        result= BuildThirdMatchCall(env.adjoin((Frame)matchresult),globals);
      // Same three-way outcome as ApplySingleMatch; multiple guard results go to internal function
      // 101.
      if(result == KStream.theEmptyStream)
          result= KStream.theEmptyStream;
      else if(result.isSingletonStream())
        if(result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            result= matchresult;
          else result= KStream.theEmptyStream;
      else result= result.flatmap(new GenericInternalFunction(this,101,new object[]{matchresult}));
        return result;
    }
  }
  /// <summary>
  /// Same call shape as the other Build methods, with the value bound to m56672 as the first
  /// argument.
  /// </summary>
  public Flowable BuildThirdMatchCall(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return
      env.
      lookupVariable(Mappings.FormatPatterns.z156925).
      apply(
        env.
        lookupVariable(Mappings.FormatPatterns.m56672).
        cross(
          Compound.consFunc,
          env.
          lookupVariable(Mappings.FormatPatterns.z156937).
          apply(
            Mappings.EmptyMap.m7352.
            cross(
              Compound.consFunc,
              Compound.nil),
            null,
            globals).
          cross(
            Compound.consFunc,
            Compound.nil)),
        null,
        globals);
  }
  /// <summary>
  /// Binds exp to m56672, the variable that BuildThirdMatchCall reads.
  /// </summary>
  public Flowable BindThirdMatch(Sexp exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe =
      cframe.
      addBinding(
        new Binding(
          Mappings.FormatPatterns.m56672,exp));
    return cframe;
  }
  public Flowable ApplyFourthMatch(Flowable matchresult,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(matchresult == KStream.theEmptyStream)
      return KStream.theEmptyStream;
    else
    {
        Flowable result;
        result= null;
        // Adjoins the frame from BindFourthMatch so that z156671 is visible to
        // BuildFourthMatchCall.
        result= BuildFourthMatchCall(env.adjoin((Frame)matchresult),globals);
      // Same three-way outcome as ApplySingleMatch; multiple guard results go to internal function
      // 100.
      if(result == KStream.theEmptyStream)
          result= KStream.theEmptyStream;
      else if(result.isSingletonStream())
        if(result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            result= matchresult;
          else result= KStream.theEmptyStream;
      else result= result.flatmap(new GenericInternalFunction(this,100,new object[]{matchresult}));
        return result;
    }
  }
  /// <summary>
  /// Same call shape as the other Build methods, with the value bound to z156671 as the first
  /// argument.
  /// </summary>
  public Flowable BuildFourthMatchCall(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return
      env.
      lookupVariable(Mappings.FormatPatterns.z156925).
      apply(
        env.
        lookupVariable(Mappings.FormatPatterns.z156671).
        cross(
          Compound.consFunc,
          env.
          lookupVariable(Mappings.FormatPatterns.z156937).
          apply(
            Mappings.EmptyMap.m7352.
            cross(
              Compound.consFunc,
              Compound.nil),
            null,
            globals).
          cross(
            Compound.consFunc,
            Compound.nil)),
        null,
        globals);
  }
  /// <summary>
  /// Binds exp to z156671, the variable that BuildFourthMatchCall reads.
  /// </summary>
  public Flowable BindFourthMatch(Sexp exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe =
      cframe.
      addBinding(
        new Binding(
          Mappings.FormatPatterns.z156671,exp));
    return cframe;
  }
  /// <summary>
  /// Checks exp against pattern m56590 and, on success, binds the arguments of the matched
  /// compound; any other shape gives the empty stream.
  /// </summary>
  public Flowable EvaluateFunctorForm(Sexp exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
      Sexp functorMatch;
        functorMatch= WfeHelper.wfeFunctorCheckExpression(exp,Mappings.FormatPatterns.m56590);
      if(functorMatch != null)
      return BindTwoArguments(((Compound)functorMatch).cdr,cframe,env,globals);
    else
      return KStream.theEmptyStream;
  }
  public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // The length must be exactly 2. For (x y), x is bound to z156587 and then y to z156571; one or
    // three arguments fail without adding any binding.
    if(exp.Length() == 2)
    {
      cframe =
        cframe.
        addBinding(
          new Binding(
            Mappings.FormatPatterns.z156587,exp.car));
      exp = exp.cdr;
      cframe =
        cframe.
        addBinding(
          new Binding(
            Mappings.FormatPatterns.z156571,exp.car));
      exp = exp.cdr;
      return cframe;
    }
    else
      return KStream.theEmptyStream;
  }
  /// <summary>
  /// Alternative head form for pattern m56596; its arguments go to EvaluateFunctorArguments instead
  /// of BindTwoArguments.
  /// </summary>
  public Flowable EvaluateFunctorFormAlt(Sexp exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
      Sexp functorMatch;
        functorMatch= WfeHelper.wfeFunctorCheckExpression(exp,Mappings.FormatPatterns.m56596);
      if(functorMatch != null)
      return EvaluateFunctorArguments(((Compound)functorMatch).cdr,cframe,env,globals);
    else
      return KStream.theEmptyStream;
  }
  /// <summary>
  /// The head element goes through z160511 and then z160513, and each resulting frame is continued
  /// with the tail through internal function 99; an empty argument list fails.
  /// </summary>
  public Flowable EvaluateFunctorArguments(Compound exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(exp != Compound.nil)
      return
        z160513(z160511(exp.car,cframe,env,globals),env,globals).
        flatmap(new GenericInternalFunction(this,99,new object[]{exp.cdr,env,globals}));
    else
      return KStream.theEmptyStream;
  }
}
}
