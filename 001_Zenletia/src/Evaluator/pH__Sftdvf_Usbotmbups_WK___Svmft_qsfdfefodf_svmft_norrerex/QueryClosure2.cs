/*
 * Rewrites an argument list by finding an element headed by OperatorSymbols.LogicalOrSymbol and
 * rebuilding the list around it, using one of four parallel pipelines picked by the closure id.
 * Each pipeline tries every split point of the list. At each one it binds the prefix (Slot1), the
 * element's head (FunctionTwo), the element's arguments (Slot3) and the suffix (Slot2) in a Frame,
 * and streams those frames. apply adjoins a frame to the closure's environment and calls a rebuild
 * method. The four rebuild methods differ only in the operator value they apply to the result:
 * IsSymbol, GreaterOrEqualSymbol, LessOrEqualSymbol or GreaterThanSymbol. Deferred steps come back
 * through call, where an integer label picks the method and a state array carries its arguments.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;

public class QueryClosure2:ClosureAtom{
/// <summary>
/// Picks which pipeline apply runs; the constants inside apply give the mapping.
/// </summary>
private int closureid = 0; 
/// <summary>
/// The globals argument is not kept; only env goes to the base class and cid to closureid.
/// </summary>
public QueryClosure2(int cid, Environment env, Globals globals)
    : base(env) {
    this.closureid = cid;
}
/// <summary>
/// Runs the selected pipeline over args, with exp acting as a mode switch. When exp is not
/// CallXOperatorSymbol, only the stream's head frame is used, so one rebuilt result comes back.
/// When exp is CallXOperatorSymbol, every frame is flatmapped through that pipeline's build label,
/// so all rewrites are produced. With no match, CallX mode returns the empty stream, a SymbolAtom
/// exp is returned unchanged, and any other exp, null included, raises UnknownErrorException.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) 
      {
	Flowable ra = null;
	Flowable temp = null;
    // Ids map to pipelines: 3 conjunction (build label 11), 1 negation (5), 2 disjunction (8), 0
    // leaf (2). Any other id matches no case, so temp stays null, the no-match check below does
    // not fire and null is returned.
    const int CALL_VICE_EXTER_WALK=3;
    const int CALL_VICE_EXTE_WALK=1;
    const int CALL_VICE_EXT_WALK=2;
    const int CALL_VICE_EX_WALK=0;
    switch(closureid) { 
    case CALL_VICE_EXTER_WALK:
    	temp = RunConjunction(args, env, globals);
    	// The else below pairs with the inner if on exp, so both branches run only when some frame
    	// was found.
    	if (temp != KStream.theEmptyStream)
    		if (exp!= OperatorSymbols.CallXOperatorSymbol) {
    			ra = BuildAnswerStream(env.adjoin((Frame)temp.getHead()), globals);
    		} else {
    			Flowable frames = temp;
    			QueryClosure2 owner = this;
    			int label = 11;
    			// Label 11 reads globals as state[0] and takes each frame from arg's head.
    			object[] state = new object[]{ globals,  };
    			ra = frames.flatmap(new GenericInternalFunction(owner, label, state));
    			
    		}
    	break;

    case CALL_VICE_EXTE_WALK:
    	temp = RunNegation(args, env, globals);
    	if (temp != KStream.theEmptyStream)
    		if (exp!= OperatorSymbols.CallXOperatorSymbol) {
    			ra = BuildNegationStream(env.adjoin((Frame)temp.getHead()), globals);
    		} else {
    			Flowable frames = temp;
    			QueryClosure2 owner = this;
    			int label = 5;
    			object[] state = new object[]{ globals,  };
    			ra = frames.flatmap(new GenericInternalFunction(owner, label, state));
    			
    		}
    	break;

    case CALL_VICE_EXT_WALK:
    	temp = RunDisjunction(args, env, globals);
    	if (temp != KStream.theEmptyStream)
    		if (exp!= OperatorSymbols.CallXOperatorSymbol) {
    			ra = BuildDisjunctionStream(env.adjoin((Frame)temp.getHead()), globals);
    		} else {
    			Flowable frames = temp;
    			QueryClosure2 owner = this;
    			int label = 8;
    			object[] state = new object[]{ globals,  };
    			ra = frames.flatmap(new GenericInternalFunction(owner, label, state));
    			
    		}
    	break;

    case CALL_VICE_EX_WALK:
    	temp = RunLeafQuery(args, env, globals);
    	if (temp != KStream.theEmptyStream)
    		if (exp!= OperatorSymbols.CallXOperatorSymbol) {
    			ra = BuildLeafStream(env.adjoin((Frame)temp.getHead()), globals);
    		} else {
    			Flowable frames = temp;
    			QueryClosure2 owner = this;
    			int label = 2;
    			object[] state = new object[]{ globals,  };
    			ra = frames.flatmap(new GenericInternalFunction(owner, label, state));
    			
    		}
    	break;

    }
    // temp is compared by reference with the shared empty-stream instance to detect that the scan
    // found nothing.
    if (temp == KStream.theEmptyStream)
    	if (exp == OperatorSymbols.CallXOperatorSymbol)
    		ra = KStream.theEmptyStream;
    	else if (exp is SymbolAtom)
    		ra = exp;
    	else
    		throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
    
    return ra;
}


/// <summary>
/// Dispatch for deferred steps created by this class, in groups of three: 0–2 leaf, 3–5 negation,
/// 6–8 disjunction, 9–11 conjunction. Labels 0, 3, 6 and 9 get {suffix, env, globals} with the
/// matched frame as arg. Labels 1, 4, 7 and 10 get {cursor, list start, frame without Slot1, env,
/// globals}. Labels 2, 5, 8 and 11 get {globals}. An unknown label returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) 
      {
	Flowable ra = null;
    switch(label) { 
    case 0:
    	ra = LeafWithSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    	break;

    case 1:
    	// Resumes the scan one element past the position that matched, reusing the list start and
    	// the pre-Slot1 frame so a fresh prefix segment is built.
    	ra = LeafFrames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
    	break;

    case 2:
    	// The adjoined environment is stored in a static field of InternalFunction, which is
    	// shared by every instance, before the rebuild reads it.
    	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
    	ra = BuildLeafStream(InternalFunction.addjoinresult, (Globals)state[0]);
    	break;

    case 3:
    	ra = NegateWithSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    	break;

    case 4:
    	ra = NegateFrames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
    	break;

    case 5:
    	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
    	ra = BuildNegationStream(InternalFunction.addjoinresult, (Globals)state[0]);
    	break;

    case 6:
    	ra = DisjoinWithSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    	break;

    case 7:
    	ra = DisjoinFrames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
    	break;

    case 8:
    	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
    	ra = BuildDisjunctionStream(InternalFunction.addjoinresult, (Globals)state[0]);
    	break;

    case 9:
    	ra = AddSegmentBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    	break;

    case 10:
    	ra = ConjoinFrames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
    	break;

    case 11:
    	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
    	ra = BuildAnswerStream(InternalFunction.addjoinresult, (Globals)state[0]);
    	break;

    }
    return ra;
}


/// <summary>
/// Starts from an empty PairFrame with the whole list as both cursor and list start.
/// </summary>
public Flowable RunConjunction(Compound exp
      , Environment env
      , Globals globals
      ) 
{
  Frame cframe = PairFrame.nil;

  return ConjoinFrames(exp,exp,cframe,env,globals);

}


/// <summary>
/// Tries each split point in turn. At the first position whose element matches, it returns those
/// frames interleaved with a promise (label 10) that continues the scan from the next element, so
/// later matches are produced only on demand. If nothing matches, the loop ends with exp at nil and
/// ConjoinRest returns the empty stream.
/// </summary>
public Flowable ConjoinFrames(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
  // Keeps the frame from before the Slot1 binding, so a resumed scan can add its own prefix
  // binding.
  Frame iseg1 = cframe;
  Flowable fref1 = null;
  // Slot1 is bound to one SegmentAtom from the list start up to the cursor; moving its end as the
  // cursor advances grows the prefix without rebinding.
  SegmentAtom iseg2 = new SegmentAtom(iseg,exp);
  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, iseg2));
  while(exp!=Compound.nil) {
  if((fref1 = ConjoinRest(exp
      , cframe
      , env
      , globals
      ))!=KStream.theEmptyStream) {
      const int VALUEXACCUMWALK=10;

      return fref1.interleave(new GenericPromise(this,VALUEXACCUMWALK,new object[]{exp, iseg, iseg1, env, globals}));
      }
      exp=exp.cdr;
      // For (a b c) the prefix is () with the cursor at a, (a) at b and (a b) at c.
      iseg2.setEnd(exp);
}
return ConjoinRest(exp
      , cframe
      , env
      , globals
      );}



/// <summary>
/// Matches the element at the cursor; for each resulting frame, label 9 binds Slot2 to the elements
/// after it. An empty cursor yields the empty stream.
/// </summary>
public Flowable ConjoinRest(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if(exp!=Compound.nil){
  const int WALKXCONSXWALK=9;

  return EvaluateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,WALKXCONSXWALK,new object[]{exp.cdr, env, globals}));
  }
return KStream.theEmptyStream;
}


/// <summary>
/// Label 9 target; the returned frame itself serves as the single-result Flowable.
/// </summary>
public Flowable AddSegmentBinding(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  return AddSegmentBindingFrom(exp,exp,cframe,env,globals);

}


public Flowable AddSegmentBindingFrom(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  // Slot2 spans exp through to the end of the list, e.g. (b) after the element matched in (a (op x
  // y) b).
  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp,Compound.nil)));

  return cframe;

}


/// <summary>
/// A null result from wfeCheckExpression means the element cannot match; a non-null result is used
/// as a Compound.
/// </summary>
public Flowable EvaluateExpression(Sexp exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
{

  return EvaluateAssertion((Compound)exp,cframe,env,globals);
  }
return KStream.theEmptyStream;
}

/// <summary>
/// The element matches only when its head is LogicalOrSymbol itself or a typed expression wrapping
/// it. An empty list or any other head yields the empty stream.
/// </summary>
public Flowable EvaluateAssertion(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if(exp!=Compound.nil){
if(!exp.car.equalp(OperatorSymbols.LogicalOrSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))) return KStream.theEmptyStream;
// The head is bound as found, wrapper included, so the rebuild reuses it unchanged.
cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
exp=exp.cdr;
}
else { 
return KStream.theEmptyStream;
}


  // exp now holds the element's arguments, which become Slot3.
  return AddRestBinding(exp,exp,cframe,env,globals);

}


public Flowable AddRestBinding(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  // For the element (op x y), Slot3 is (x y).
  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp,Compound.nil)));

  return cframe;

}


/// <summary>
/// Rebuilds the list as Slot1 ++ [Paren applied to (FunctionTwo applied to Slot3)] ++ Slot2, and
/// applies IsSymbol's value to it; every name is looked up in the adjoined environment. Example: (a
/// (op x y) b) gives the frame Slot1=(a), FunctionTwo=op, Slot3=(x y), Slot2=(b). The result is
/// IsSymbol's value applied to (a P b), where P is Paren's value applied to a one-element list
/// holding op's result on (x y).
/// </summary>
public Flowable BuildAnswerStream(Environment env
      , Globals globals
      ) 
{

  return env.lookupVariable(OperatorSymbols.IsSymbol)
.apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
.cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
.apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
.apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
.cross(Compound.appendFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol)
.cross(Compound.appendFunc, Compound.nil))), null, globals);

}


/// <summary>
/// Builds the same frames RunConjunction would for the same list; only the continuation labels (6
/// and 7) differ.
/// </summary>
public Flowable RunDisjunction(Compound exp
      , Environment env
      , Globals globals
      ) 
{
  Frame cframe = PairFrame.nil;

  return DisjoinFrames(exp,exp,cframe,env,globals);

}


/// <summary>
/// Same split-point loop as ConjoinFrames, resuming through label 7.
/// </summary>
public Flowable DisjoinFrames(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
  Frame iseg1 = cframe;
  Flowable fref1 = null;
  SegmentAtom iseg2 = new SegmentAtom(iseg,exp);
  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, iseg2));
  while(exp!=Compound.nil) {
  if((fref1 = DisjoinRest(exp
      , cframe
      , env
      , globals
      ))!=KStream.theEmptyStream) {
      const int VALUEXACCUMWALK=7;

      return fref1.interleave(new GenericPromise(this,VALUEXACCUMWALK,new object[]{exp, iseg, iseg1, env, globals}));
      }
      exp=exp.cdr;
      iseg2.setEnd(exp);
}
return DisjoinRest(exp
      , cframe
      , env
      , globals
      );}


/// <summary>
/// Per-element step of the disjunction scan; label 6 adds the suffix binding to each frame.
/// </summary>
public Flowable DisjoinRest(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if(exp!=Compound.nil){
  const int WALKXCONSXWALK=6;

  return DisjoinExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,WALKXCONSXWALK,new object[]{exp.cdr, env, globals}));
  }
return KStream.theEmptyStream;
}


/// <summary>
/// Label 6 target; binds Slot2 to everything after the matched element.
/// </summary>
public Flowable DisjoinWithSegment(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  return AddDisjunctionBinding(exp,exp,cframe,env,globals);

}


public Flowable AddDisjunctionBinding(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp,Compound.nil)));

  return cframe;

}


/// <summary>
/// Same screening as EvaluateExpression.
/// </summary>
public Flowable DisjoinExpression(Sexp exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
{

  return DisjoinAssertion((Compound)exp,cframe,env,globals);
  }
return KStream.theEmptyStream;
}

/// <summary>
/// Same head test and bindings as EvaluateAssertion.
/// </summary>
public Flowable DisjoinAssertion(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if(exp!=Compound.nil){
if(!exp.car.equalp(OperatorSymbols.LogicalOrSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))) return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
exp=exp.cdr;
}
else { 
return KStream.theEmptyStream;
}


  return AddDisjunctionTail(exp,exp,cframe,env,globals);

}


public Flowable AddDisjunctionTail(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp,Compound.nil)));

  return cframe;

}


/// <summary>
/// Same rebuild as BuildAnswerStream, except that the outer operator is looked up under
/// GreaterOrEqualSymbol.
/// </summary>
public Flowable BuildDisjunctionStream(Environment env
      , Globals globals
      ) 
{

  return env.lookupVariable(OperatorSymbols.GreaterOrEqualSymbol)
.apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
.cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
.apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
.apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
.cross(Compound.appendFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol)
.cross(Compound.appendFunc, Compound.nil))), null, globals);

}


/// <summary>
/// Same scan as RunConjunction with labels 3 and 4; nothing in the scan inverts a match.
/// </summary>
public Flowable RunNegation(Compound exp
      , Environment env
      , Globals globals
      ) 
{
  Frame cframe = PairFrame.nil;

  return NegateFrames(exp,exp,cframe,env,globals);

}


/// <summary>
/// Same split-point loop as ConjoinFrames, resuming through label 4.
/// </summary>
public Flowable NegateFrames(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
  Frame iseg1 = cframe;
  Flowable fref1 = null;
  SegmentAtom iseg2 = new SegmentAtom(iseg,exp);
  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, iseg2));
  while(exp!=Compound.nil) {
  if((fref1 = NegateRest(exp
      , cframe
      , env
      , globals
      ))!=KStream.theEmptyStream) {
      const int VALUEXACCUMWALK=4;

      return fref1.interleave(new GenericPromise(this,VALUEXACCUMWALK,new object[]{exp, iseg, iseg1, env, globals}));
      }
      exp=exp.cdr;
      iseg2.setEnd(exp);
}
return NegateRest(exp
      , cframe
      , env
      , globals
      );}



/// <summary>
/// Per-element step of the negation scan; label 3 adds the suffix binding.
/// </summary>
public Flowable NegateRest(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if(exp!=Compound.nil){
  const int WALKXCONSXWALK=3;

  return NegateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,WALKXCONSXWALK,new object[]{exp.cdr, env, globals}));
  }
return KStream.theEmptyStream;
}


/// <summary>
/// Label 3 target; binds Slot2 to everything after the matched element.
/// </summary>
public Flowable NegateWithSegment(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  return AddNegationBinding(exp,exp,cframe,env,globals);

}


public Flowable AddNegationBinding(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp,Compound.nil)));

  return cframe;

}


public Flowable NegateExpression(Sexp exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
{

  return NegateAssertion((Compound)exp,cframe,env,globals);
  }
return KStream.theEmptyStream;
}

/// <summary>
/// Same head test and bindings as EvaluateAssertion.
/// </summary>
public Flowable NegateAssertion(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if(exp!=Compound.nil){
if(!exp.car.equalp(OperatorSymbols.LogicalOrSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))) return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
exp=exp.cdr;
}
else { 
return KStream.theEmptyStream;
}


  return AddNegationTail(exp,exp,cframe,env,globals);

}


public Flowable AddNegationTail(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp,Compound.nil)));

  return cframe;

}


/// <summary>
/// Same rebuild as BuildAnswerStream, with the outer operator looked up under LessOrEqualSymbol.
/// </summary>
public Flowable BuildNegationStream(Environment env
      , Globals globals
      ) 
{

  return env.lookupVariable(OperatorSymbols.LessOrEqualSymbol)
.apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
.cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
.apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
.apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
.cross(Compound.appendFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol)
.cross(Compound.appendFunc, Compound.nil))), null, globals);

}


/// <summary>
/// Same scan as RunConjunction with labels 0 and 1.
/// </summary>
public Flowable RunLeafQuery(Compound exp
      , Environment env
      , Globals globals
      ) 
{
  Frame cframe = PairFrame.nil;

  return LeafFrames(exp,exp,cframe,env,globals);

}


/// <summary>
/// Same split-point loop as ConjoinFrames, resuming through label 1.
/// </summary>
public Flowable LeafFrames(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
  Frame iseg1 = cframe;
  Flowable fref1 = null;
  SegmentAtom iseg2 = new SegmentAtom(iseg,exp);
  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, iseg2));
  while(exp!=Compound.nil) {
  if((fref1 = LeafRest(exp
      , cframe
      , env
      , globals
      ))!=KStream.theEmptyStream) {
      const int VALUEXACCUMWALK=1;

      return fref1.interleave(new GenericPromise(this,VALUEXACCUMWALK,new object[]{exp, iseg, iseg1, env, globals}));
      }
      exp=exp.cdr;
      iseg2.setEnd(exp);
}
return LeafRest(exp
      , cframe
      , env
      , globals
      );}


/// <summary>
/// Per-element step of the leaf scan; label 0 adds the suffix binding.
/// </summary>
public Flowable LeafRest(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if(exp!=Compound.nil){
  const int WALKXCONSXWALK=0;

  return LeafExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,WALKXCONSXWALK,new object[]{exp.cdr, env, globals}));
  }
return KStream.theEmptyStream;
}


/// <summary>
/// Label 0 target; binds Slot2 to everything after the matched element.
/// </summary>
public Flowable LeafWithSegment(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  return AddLeafBinding(exp,exp,cframe,env,globals);

}


public Flowable AddLeafBinding(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp,Compound.nil)));

  return cframe;

}


public Flowable LeafExpression(Sexp exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
{

  return LeafAssertion((Compound)exp,cframe,env,globals);
  }
return KStream.theEmptyStream;
}

/// <summary>
/// Same head test and bindings as EvaluateAssertion.
/// </summary>
public Flowable LeafAssertion(Compound exp
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{
if(exp!=Compound.nil){
if(!exp.car.equalp(OperatorSymbols.LogicalOrSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))) return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
exp=exp.cdr;
}
else { 
return KStream.theEmptyStream;
}


  return AddLeafTail(exp,exp,cframe,env,globals);

}


public Flowable AddLeafTail(Compound exp
      , Compound iseg
      , Frame cframe
      , Environment env
      , Globals globals
      ) 
{

  cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp,Compound.nil)));

  return cframe;

}


/// <summary>
/// Same rebuild as BuildAnswerStream, with the outer operator looked up under GreaterThanSymbol.
/// </summary>
public Flowable BuildLeafStream(Environment env
      , Globals globals
      ) 
{

  return env.lookupVariable(OperatorSymbols.GreaterThanSymbol)
.apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
.cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
.apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
.apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
.cross(Compound.appendFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, Compound.nil), null, globals)
.cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol)
.cross(Compound.appendFunc, Compound.nil))), null, globals);

}
}
}
