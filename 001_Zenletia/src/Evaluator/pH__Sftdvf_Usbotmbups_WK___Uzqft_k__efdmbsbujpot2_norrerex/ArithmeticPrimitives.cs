/*
 * Decides whether an s-expression is one of eight functor-headed forms and yields a bindings frame
 * for each form that matches. smatch starts from an empty frame and hands off to
 * MatchAlternatives, which tries the this form first. The remaining seven are chained through
 * GenericPromise labels that call dispatches, and each step interleaves one form's results with a
 * promise for the next. Six forms bind their whole argument list to SymbolCatalog.Symbol1 as one
 * segment, while the this and super forms match only with no arguments and leave the frame as it
 * was. A failed functor check yields KStream.theEmptyStream, so that form adds nothing to the
 * combined stream.
 */
using System.Linq; using System.Collections.Generic;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex {
/// <summary>
/// Matcher object stored in an environment; call resumes deferred alternatives by integer label,
/// and the Try methods give each form one entry point for it.
/// </summary>
public class ArithmeticPrimitives : Property {
/// <summary>
/// Starts the chain: the this form's stream is interleaved with a promise for label 6, which tries
/// super and defers label 5, and so on down to label 0. The resulting order is this, super,
/// new-dot, new, call, id, dot, new-array, with every alternative after this held in a promise
/// rather than computed here.
/// </summary>
public Flowable MatchAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals){Frame cframex=cframe;Flowable result=null;result=MatchThis(exp,cframe,env,globals);return result.interleave(new GenericPromise(this,6,new object[]{exp,cframex,env,globals}));
}
/// <summary>
/// Each Try method forwards to its Match method; call reaches a form through these when a promise
/// with that form's label is resumed.
/// </summary>
public Flowable TryNewArray(Sexp exp,Frame cframe,Environment env,Globals globals){return MatchNewArray(exp,cframe,env,globals);
}
public Flowable TryDot(Sexp exp,Frame cframe,Environment env,Globals globals){return MatchDot(exp,cframe,env,globals);
}
public Flowable TryId(Sexp exp,Frame cframe,Environment env,Globals globals){return MatchId(exp,cframe,env,globals);
}
public Flowable TryCall(Sexp exp,Frame cframe,Environment env,Globals globals){return MatchCall(exp,cframe,env,globals);
}
public Flowable TryNew(Sexp exp,Frame cframe,Environment env,Globals globals){return MatchNew(exp,cframe,env,globals);
}
public Flowable TryNewDot(Sexp exp,Frame cframe,Environment env,Globals globals){return MatchNewDot(exp,cframe,env,globals);
}
public Flowable TrySuper(Sexp exp,Frame cframe,Environment env,Globals globals){return MatchSuper(exp,cframe,env,globals);
}
/// <summary>
/// Matches when wfeFunctorCheckExpression returns a compound headed by SymbolCatalog.NewArray; its
/// cdr, the argument list, goes on to the Args step, and any other expression yields the empty
/// stream.
/// </summary>
public Flowable MatchNewArray(Sexp exp,Frame cframe,Environment env,Globals globals){Sexp exp0;if((object)(exp0=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.NewArray)) != null){return MatchNewArrayArgs(((Compound)exp0).cdr,cframe,env,globals);
}else{return KStream.theEmptyStream;
}
}
/// <summary>
/// Passes the argument list as both parameters of the bind step.
/// </summary>
public Flowable MatchNewArrayArgs(Compound exp,Frame cframe,Environment env,Globals globals){return BindNewArraySegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds SymbolCatalog.Symbol1 to a SegmentAtom running from the start of the argument list to
/// Compound.nil, so the variable captures every argument at once; for arguments (a b c), Symbol1
/// holds the segment a b c. The extended frame is returned as the Flowable.
/// </summary>
public Flowable BindNewArraySegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolCatalog.Symbol1,new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Same shape as MatchNewArray, keyed on SymbolCatalog.DotSymbol.
/// </summary>
public Flowable MatchDot(Sexp exp,Frame cframe,Environment env,Globals globals){Sexp exp0;if((object)(exp0=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotSymbol)) != null){return MatchDotArgs(((Compound)exp0).cdr,cframe,env,globals);
}else{return KStream.theEmptyStream;
}
}
public Flowable MatchDotArgs(Compound exp,Frame cframe,Environment env,Globals globals){return BindDotSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// The whole argument list is bound to Symbol1; an empty list still matches, giving a segment from
/// nil to nil.
/// </summary>
public Flowable BindDotSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolCatalog.Symbol1,new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Same shape, keyed on SymbolCatalog.IdSymbol.
/// </summary>
public Flowable MatchId(Sexp exp,Frame cframe,Environment env,Globals globals){Sexp exp0;if((object)(exp0=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdSymbol)) != null){return MatchIdArgs(((Compound)exp0).cdr,cframe,env,globals);
}else{return KStream.theEmptyStream;
}
}
public Flowable MatchIdArgs(Compound exp,Frame cframe,Environment env,Globals globals){return BindIdSegment(exp,exp,cframe,env,globals);
}
public Flowable BindIdSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolCatalog.Symbol1,new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Same shape, keyed on SymbolCatalog.CallMarker.
/// </summary>
public Flowable MatchCall(Sexp exp,Frame cframe,Environment env,Globals globals){Sexp exp0;if((object)(exp0=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallMarker)) != null){return MatchCallArgs(((Compound)exp0).cdr,cframe,env,globals);
}else{return KStream.theEmptyStream;
}
}
public Flowable MatchCallArgs(Compound exp,Frame cframe,Environment env,Globals globals){return BindCallSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds all call arguments as one segment under Symbol1, the same variable every segment form
/// uses.
/// </summary>
public Flowable BindCallSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolCatalog.Symbol1,new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Same shape, keyed on SymbolCatalog.NewMarker.
/// </summary>
public Flowable MatchNew(Sexp exp,Frame cframe,Environment env,Globals globals){Sexp exp0;if((object)(exp0=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.NewMarker)) != null){return MatchNewArgs(((Compound)exp0).cdr,cframe,env,globals);
}else{return KStream.theEmptyStream;
}
}
public Flowable MatchNewArgs(Compound exp,Frame cframe,Environment env,Globals globals){return BindNewSegment(exp,exp,cframe,env,globals);
}
public Flowable BindNewSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolCatalog.Symbol1,new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Same shape, keyed on SymbolCatalog.NewDot.
/// </summary>
public Flowable MatchNewDot(Sexp exp,Frame cframe,Environment env,Globals globals){Sexp exp0;if((object)(exp0=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.NewDot)) != null){return MatchNewDotArgs(((Compound)exp0).cdr,cframe,env,globals);
}else{return KStream.theEmptyStream;
}
}
public Flowable MatchNewDotArgs(Compound exp,Frame cframe,Environment env,Globals globals){return BindNewDotSegment(exp,exp,cframe,env,globals);
}
public Flowable BindNewDotSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolCatalog.Symbol1,new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Keyed on SymbolCatalog.SuperMarker; unlike the segment forms, it adds no binding.
/// </summary>
public Flowable MatchSuper(Sexp exp,Frame cframe,Environment env,Globals globals){Sexp exp0;if((object)(exp0=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SuperMarker)) != null){return MatchSuperArgs(((Compound)exp0).cdr,cframe,env,globals);
}else{return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only for an empty argument list, compared by reference with Compound.nil, returning the
/// incoming frame unchanged; (super x) yields the empty stream.
/// </summary>
public Flowable MatchSuperArgs(Compound exp,Frame cframe,Environment env,Globals globals){if((object)exp == (object)Compound.nil){return cframe;
}else{return KStream.theEmptyStream;
}
}
/// <summary>
/// Keyed on SymbolCatalog.ThisMarker; this is the form MatchAlternatives tries first.
/// </summary>
public Flowable MatchThis(Sexp exp,Frame cframe,Environment env,Globals globals){Sexp exp0;if((object)(exp0=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ThisMarker)) != null){return MatchThisArgs(((Compound)exp0).cdr,cframe,env,globals);
}else{return KStream.theEmptyStream;
}
}
/// <summary>
/// Same rule as MatchSuperArgs: no arguments returns the frame untouched, and any argument gives no
/// match.
/// </summary>
public Flowable MatchThisArgs(Compound exp,Frame cframe,Environment env,Globals globals){if((object)exp == (object)Compound.nil){return cframe;
}else{return KStream.theEmptyStream;
}
}
/// <summary>
/// Resumes a deferred alternative, with state holding the expression, frame, environment and
/// globals captured when the promise was made. Labels 6 down to 1 each run one form and interleave
/// it with a promise for the next lower label. Label 0 runs new-array alone, ending the chain, and
/// an unknown label returns null.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg){Flowable result=null;switch(label){case 0:result=TryNewArray((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;case 1:result=TryDot((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,new object[]{state[0],state[1],state[2],state[3]}));break;case 2:result=TryId((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[]{state[0],state[1],state[2],state[3]}));break;case 3:result=TryCall((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[]{state[0],state[1],state[2],state[3]}));break;case 4:result=TryNew((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,new object[]{state[0],state[1],state[2],state[3]}));break;case 5:result=TryNewDot((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,4,new object[]{state[0],state[1],state[2],state[3]}));break;case 6:result=TrySuper((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,5,new object[]{state[0],state[1],state[2],state[3]}));break;}return result;}
/// <summary>
/// Registers the instance in the given environment under SymbolCatalog.VjRegularVar and records
/// that symbol as its type.
/// </summary>
public ArithmeticPrimitives(Environment e,Globals g){env=e;globals=g;type=SymbolCatalog.VjRegularVar;env.defineVariable(SymbolCatalog.VjRegularVar,this);}
/// <summary>
/// Entry point: each match starts from the empty PairFrame.nil, so bindings from an earlier match
/// are not carried into it.
/// </summary>
public override Flowable smatch(Sexp exp,Environment env,Globals globals){Flowable result=null;Frame cframe=PairFrame.nil;result=MatchAlternatives(exp,cframe,env,globals);return result;}}}
