/*
 * Partial QueryClosure class holding compiled rule code for the Kablok runtime. Execute looks up
 * operators in the environment and applies them to argument lists built by cross-ing with consFunc
 * onto Compound.nil. It forces every solution after each step, so each env.setVariable happens
 * eagerly and in order, and OriginalTypes is set before CallbackParams reads it. The other methods
 * form a backtracking matcher over the translated body: CheckMatch looks for a PercentSeqSymbol
 * form, the Interleave methods split a list at each position into a prefix segment bound in the
 * frame, and the FlatMap methods match one element and hand the rest to a continuation object.
 * Each matcher returns KStream.theEmptyStream for no match, and a Frame or stream of frames for a
 * match.
 */
using System;
using Zenletia.Evaluator;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex{using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.parser.sexpressions;public partial class QueryClosure:ClosureAtom{public Flowable Execute(Environment env,Globals globals)
{env.lookupVariable(SymbolCatalog.GreaterThanSymbol).apply((env.lookupVariable(SymbolCatalog.SegmentLengthSymbol)).apply((env.lookupVariable(SymbolCatalog.InnerClassStackSymbol)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(((Sexp)(Keywords.m7988)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)))),null,globals).flatmap((InternalFunction)(new ifinternalfunction(428,427,this,env,globals))).forceAllSolutions();env.setVariable(SymbolCatalog.OriginalTypesSymbol,(env.lookupVariable(SymbolCatalog.MapSegmentSymbol)).apply((((Sexp)(new QueryClosure(3,env,globals))).cross((InternalFunction)(Compound.consFunc),(env.lookupVariable(SymbolCatalog.GetOriginalParamTypesSymbol)).apply((env.lookupVariable(SymbolCatalog.GetMethodByNameSymbol)).apply(MUtils.theexecuting(new Compound((Sexp)(SymbolCatalog.GetHandleSymbol),(Compound)(Compound.nil)),env.lookupVariable(SymbolCatalog.CurrentClassRefSymbol)).apply(Compound.nil,null,globals).cross((InternalFunction)(Compound.consFunc),(((Sexp)(Keywords.z19065)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)))),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)))),null,globals)).forceAllSolutions();env.setVariable(SymbolCatalog.CallbackReturnSymbol,(env.lookupVariable(SymbolCatalog.GetTypeSymbol)).apply((env.lookupVariable(SymbolCatalog.GetMethodByNameSymbol)).apply(MUtils.theexecuting(new Compound((Sexp)(SymbolCatalog.GetHandleSymbol),(Compound)(Compound.nil)),env.lookupVariable(SymbolCatalog.CurrentClassRefSymbol)).apply(Compound.nil,null,globals).cross((InternalFunction)(Compound.consFunc),(((Sexp)(Keywords.z19065)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)))),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals)).forceAllSolutions();env.setVariable(SymbolCatalog.CallbackParamsSymbol,(env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol)).apply((env.lookupVariable(SymbolCatalog.OriginalTypesSymbol)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).flatmap((InternalFunction)(new ifinternalfunction(430,429,this,env,globals))).flatmap((InternalFunction)(new ifinternalfunction(432,431,this,env,globals)))).forceAllSolutions();return Compound.nil;}public Flowable BindSingleElement(Compound exp,Environment env,Globals globals)
{Frame frame=PairFrame.nil;if(!(ReferenceEquals(exp,Compound.nil))&&ReferenceEquals(exp.cdr,Compound.nil))
{frame=frame.addBinding(new Binding(SymbolCatalog.OriginalTypeSymbol,(Flowable)(exp.car)));return frame;}else{return KStream.theEmptyStream;}}

/// <summary>
/// Applies PercentVariableSymbol's function to two arguments. The first is the PercentVarSymbol
/// result for the name of a fresh GetNewVar on Keywords.m9090. The second is the ArrowSymbol result
/// for the OriginalType variable, which BindSingleElement binds in its frame. Each argument list is
/// built by cross-ing with consFunc onto Compound.nil, so every call receives a proper list.
/// </summary>
public Flowable EvaluateLookupBinding(Environment env,Globals globals)
{return (env.lookupVariable(SymbolCatalog.PercentVariableSymbol)).apply((env.lookupVariable(SymbolCatalog.PercentVarSymbol)).apply(MUtils.theexecuting(new Compound((Sexp)(SymbolCatalog.NameSymbol),(Compound)(Compound.nil)),env.lookupVariable(SymbolCatalog.GetNewVarSymbol).apply((((Sexp)(Keywords.m9090)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil))),null,globals)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),((env.lookupVariable(SymbolCatalog.ArrowSymbol)).apply((env.lookupVariable(SymbolCatalog.OriginalTypeSymbol)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)))),null,globals);}

/// <summary>
/// Accepts only a one-element list: for (x) it returns a fresh frame binding ParamSymbol to x. Nil,
/// or a list of two or more elements, gives the empty stream, so a caller flat-mapping over it
/// drops those cases. BindSingleElement does the same for OriginalTypeSymbol.
/// </summary>
public Flowable BindSingleValue(Compound exp,Environment env,Globals globals)
{Frame frame=PairFrame.nil;if(!(ReferenceEquals(exp,Compound.nil))&&ReferenceEquals(exp.cdr,Compound.nil))
{frame=frame.addBinding(new Binding(SymbolCatalog.ParamSymbol,(Flowable)(exp.car)));return frame;}else{return KStream.theEmptyStream;}}

/// <summary>
/// Reads the ParamSymbol value, as bound by BindSingleValue, and passes it as the only argument to
/// HandleToTypeSymbol's function.
/// </summary>
public Flowable EvaluateValueLookup(Environment env,Globals globals)
{return (env.lookupVariable(SymbolCatalog.HandleToTypeSymbol)).apply((env.lookupVariable(SymbolCatalog.ParamSymbol)).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)),null,globals);}

/// <summary>
/// Defines CallbackAnswer from EvaluateBindingForm and forces all of its solutions first, because
/// the next step looks it up. PutCallbackMethod then gets the flat-mapped stream of that answer,
/// and the setVariable result is returned.
/// </summary>
public Flowable RunDefinition(Environment env,Globals globals)
{((Sexp)(env.defineVariable(SymbolCatalog.CallbackAnswerSymbol,EvaluateBindingForm(env,globals)))).forceAllSolutions();return env.setVariable(SymbolCatalog.PutCallbackMethodSymbol,(env.lookupVariable(SymbolCatalog.CallbackAnswerSymbol)).flatmap((InternalFunction)(new ifinternalfunction(426,425,this,env,globals))));}

/// <summary>
/// Returns FALSE when the head of TranslatedBody is a PercentSeqSymbol form whose elements match.
/// Otherwise it returns TRUE if the fallback PassThroughFrame4 gives a non-empty result. The
/// adjoined frame changes only this method's env parameter.
/// </summary>
public Flowable CheckMatch(Environment env,Globals globals)
{Sexp form=(env.lookupVariable(SymbolCatalog.TranslatedBodySymbol)).getHead();Flowable result=null;Frame frame=PairFrame.nil;if(!(ReferenceEquals(result=MatchFunctorBody2(form,frame,env,globals),KStream.theEmptyStream)))
{env=env.adjoin(((Frame)(result.getHead())));return Globals.FALSE;}else if(!(ReferenceEquals(result=PassThroughFrame4(form,PairFrame.nil,env,globals),KStream.theEmptyStream)))
{env=env.adjoin(((Frame)(result.getHead())));return Globals.TRUE;}else{return Globals.FALSE;}}

/// <summary>
/// Fallback clause: matches any expression by returning the given frame unchanged.
/// </summary>
public Flowable PassThroughFrame4(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}

/// <summary>
/// wfeFunctorCheckExpression returns null unless exp has the PercentSeqSymbol functor. On success
/// its arguments (the cdr) go to ProcessBody; otherwise the empty stream signals no match.
/// </summary>
public Flowable MatchFunctorBody2(Sexp exp,Frame cframe,Environment env,Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentSeqSymbol))!=null){return ProcessBody(((Compound)(exp)).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;}}

/// <summary>
/// Starts the segment search with the prefix start and the scan position both at the first
/// argument.
/// </summary>
public Flowable ProcessBody(Compound exp,Frame cframe,Environment env,Globals globals)
{return InterleaveBody(exp,exp,cframe,env,globals);}

/// <summary>
/// Tries each split of the list. S1 is bound to a mutable SegmentAtom running from iseg up to exp,
/// and setEnd widens it as exp advances, so FlatMapBody always sees S1 as the elements before exp.
/// For (a b c) it tries S1=() with a, then S1=(a) with b, then S1=(a b) with c. At the first split
/// that yields solutions, it returns them interleaved with a GenericPromise holding exp, iseg, the
/// original frame, env and globals, so later splits are searched lazily. If no split matches, the
/// final call gets nil and returns the empty stream.
/// </summary>
public Flowable InterleaveBody(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{Frame startFrame=cframe;Flowable result=null;SegmentAtom segment=new SegmentAtom(iseg,exp);cframe=cframe.addBinding(new Binding(SymbolCatalog.S1Symbol,(Flowable)(segment)));for(;!(ReferenceEquals(exp,Compound.nil));exp=exp.cdr,segment.setEnd(exp))if(!(ReferenceEquals(result=FlatMapBody(exp,cframe,env,globals),KStream.theEmptyStream)))
{Flowable stream=result;QueryClosure target=this;int callId=94;Object[] args=new Object[5];args[0]=exp;args[1]=iseg;args[2]=startFrame;args[3]=env;args[4]=globals;return stream.interleave((new GenericPromise(target,callId,args)));}return FlatMapBody(exp,cframe,env,globals);}

/// <summary>
/// Matches the current element against a PercentMethodSymbol form through EvaluateGoal. It then
/// flat-maps each resulting frame through a GenericInternalFunction that carries the remaining
/// elements. Nil means there is no element to match, which counts as failure.
/// </summary>
public Flowable FlatMapBody(Compound exp,Frame cframe,Environment env,Globals globals)
{if(!(ReferenceEquals(exp,Compound.nil)))
{Flowable stream=EvaluateGoal(exp.car,cframe,env,globals);QueryClosure target=this;int callId=93;Object[] args=new Object[3];args[0]=exp.cdr;args[1]=env;args[2]=globals;return stream.flatmap((new GenericInternalFunction(target,callId,args)));}else{return KStream.theEmptyStream;}}

/// <summary>
/// Binds S2 to the whole remaining list through AddHeadSegment.
/// </summary>
public Flowable ProcessGoalSegment(Compound exp,Frame cframe,Environment env,Globals globals)
{return AddHeadSegment(exp,exp,cframe,env,globals);}

/// <summary>
/// The segment runs from exp to nil, so S2 covers every element left. The extended frame itself is
/// the result: a single solution that cannot fail.
/// </summary>
public Flowable AddHeadSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{return cframe=cframe.addBinding(new Binding(SymbolCatalog.S2Symbol,(Flowable)(new SegmentAtom(exp,Compound.nil))));}

/// <summary>
/// Succeeds only for a PercentMethodSymbol form; its arguments go to ProcessGoalTail.
/// </summary>
public Flowable EvaluateGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentMethodSymbol))!=null){return ProcessGoalTail(((Compound)(exp)).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;}}

/// <summary>
/// The first argument must equal Keywords.z19065 by equalp. An empty argument list, or any other
/// first argument, fails with the empty stream. The remaining arguments are then split by
/// InterleaveGoals.
/// </summary>
public Flowable ProcessGoalTail(Compound exp,Frame cframe,Environment env,Globals globals)
{if(!(ReferenceEquals(exp,Compound.nil))&&(exp.car).equalp(((Sexp)(Keywords.z19065))))
{exp=exp.cdr;}else{return KStream.theEmptyStream;}return InterleaveGoals(exp,exp,cframe,env,globals);}

/// <summary>
/// Uses the same split search as InterleaveBody, but the prefix is bound to RetSymbol and each
/// following element goes through FlatMapGoals. Solutions from later splits come from a
/// GenericPromise, and if no split matches, the final nil call returns the empty stream.
/// </summary>
public Flowable InterleaveGoals(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{Frame startFrame=cframe;Flowable result=null;SegmentAtom segment=new SegmentAtom(iseg,exp);cframe=cframe.addBinding(new Binding(SymbolCatalog.RetSymbol,(Flowable)(segment)));for(;!(ReferenceEquals(exp,Compound.nil));exp=exp.cdr,segment.setEnd(exp))if(!(ReferenceEquals(result=FlatMapGoals(exp,cframe,env,globals),KStream.theEmptyStream)))
{Flowable stream=result;QueryClosure target=this;int callId=92;Object[] args=new Object[5];args[0]=exp;args[1]=iseg;args[2]=startFrame;args[3]=env;args[4]=globals;return stream.interleave((new GenericPromise(target,callId,args)));}return FlatMapGoals(exp,cframe,env,globals);}

/// <summary>
/// Matches the current element with EvaluateForm. Each resulting frame, together with the rest of
/// the list, is passed to a GenericInternalFunction continuation; nil fails.
/// </summary>
public Flowable FlatMapGoals(Compound exp,Frame cframe,Environment env,Globals globals)
{if(!(ReferenceEquals(exp,Compound.nil)))
{Flowable stream=EvaluateForm(exp.car,cframe,env,globals);QueryClosure target=this;int callId=91;Object[] args=new Object[3];args[0]=exp.cdr;args[1]=env;args[2]=globals;return stream.flatmap((new GenericInternalFunction(target,callId,args)));}else{return KStream.theEmptyStream;}}

/// <summary>
/// Works like FlatMapGoals, but the element must match EvaluateFormHead, which accepts a
/// PercentSeqSymbol form.
/// </summary>
public Flowable FlatMapExpressions(Compound exp,Frame cframe,Environment env,Globals globals)
{if(!(ReferenceEquals(exp,Compound.nil)))
{Flowable stream=EvaluateFormHead(exp.car,cframe,env,globals);QueryClosure target=this;int callId=90;Object[] args=new Object[3];args[0]=exp.cdr;args[1]=env;args[2]=globals;return stream.flatmap((new GenericInternalFunction(target,callId,args)));}else{return KStream.theEmptyStream;}}

/// <summary>
/// Binds ModifSymbol to the whole remaining list through AddTailSegment.
/// </summary>
public Flowable AddGoalSegment(Compound exp,Frame cframe,Environment env,Globals globals)
{return AddTailSegment(exp,exp,cframe,env,globals);}

/// <summary>
/// The SegmentAtom ends at nil, so ModifSymbol takes every element from exp onward, and this match
/// cannot fail.
/// </summary>
public Flowable AddTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{return cframe=cframe.addBinding(new Binding(SymbolCatalog.ModifSymbol,(Flowable)(new SegmentAtom(exp,Compound.nil))));}

/// <summary>
/// Accepts only a PercentSeqSymbol form and binds its argument list through ProcessFormTail.
/// </summary>
public Flowable EvaluateFormHead(Sexp exp,Frame cframe,Environment env,Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentSeqSymbol))!=null){return ProcessFormTail(((Compound)(exp)).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;}}

/// <summary>
/// Passes the argument list as both start and position, so D2 gets all of it.
/// </summary>
public Flowable ProcessFormTail(Compound exp,Frame cframe,Environment env,Globals globals)
{return AddRestSegment(exp,exp,cframe,env,globals);}

/// <summary>
/// Works like AddTailSegment, but the binding goes to D2Symbol. An empty argument list binds D2 to
/// an empty segment.
/// </summary>
public Flowable AddRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{return cframe=cframe.addBinding(new Binding(SymbolCatalog.D2Symbol,(Flowable)(new SegmentAtom(exp,Compound.nil))));}}}
