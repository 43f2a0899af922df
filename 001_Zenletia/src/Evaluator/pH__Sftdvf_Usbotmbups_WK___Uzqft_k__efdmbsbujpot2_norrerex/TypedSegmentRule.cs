/*
 * Matches an expression headed by InterpolationMarker and yields, for each argument that
 * AMHelper.isType accepts as VjConstant, a frame binding Symbol1 to the arguments before it and
 * Symbol2 to those after it. InterleaveTypedSegments walks the argument list, growing the Symbol1
 * prefix, and ExpandTypedSequence tests the element at the current position. The first match is
 * returned interleaved with a promise (call label 0) that resumes the search past that element.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
  public class TypedSegmentRule : Property
  {
    public TypedSegmentRule(Environment e, Globals g)
    {
      this.env = e;
      this.globals = g;
      this.type = SymbolCatalog.VjLiteralArray;
      this.env.defineVariable(SymbolCatalog.VjLiteralArray, (Flowable)this);
    }

    public override Flowable smatch(Sexp exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      return ExpandTypedExpression(exp, cframe, env, globals);
    }

    public Flowable ExpandTypedExpression(Sexp exp, Frame cframe, 
                                          Environment env, 
                                          Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.InterpolationMarker)) != null)
      {
        return (ExpandTypedArgs(((Compound)exp).cdr, cframe, env, globals));
      }
      return KStream.theEmptyStream;
    }

    public Flowable ExpandTypedArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return(InterleaveTypedSegments(exp,exp,cframe,env,globals));
    }
  
    public Flowable InterleaveTypedSegments(Compound exp,Compound iseg,
                        Frame cframe, Environment env, Globals globals)
    {
      Frame preframe = cframe;
      Flowable x = null;
      SegmentAtom seg = new SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbol1, (Flowable)seg));
      // exp advances before seg's end is set, so Symbol1 covers exactly the elements ahead of exp.
      // With arguments (a k b) and only k a constant, the second pass binds Symbol1 to (a) and
      // Symbol2 to (b).
      for (; (exp != Compound.nil); exp = exp.cdr, seg.setEnd(exp))
      {
        if ((x = ExpandTypedSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          // Forcing the promise restarts at the element after the match, from preframe, so each
          // later constant is found only when the stream is pulled that far.
          return x.interleave((Forzable)new GenericPromise(this, 0, new object[]{exp, iseg, preframe,
                                                       env, globals}));
        }
      }
      return ExpandTypedSequence(exp, cframe, env, globals);
    }

    public Flowable ExpandTypedSequence(Compound exp, Frame cframe,
                        Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        // A non-constant element ends this split point's attempt with the empty stream, and the
        // loop in InterleaveTypedSegments then moves on to the next position.
        if (!AMHelper.isType(SymbolCatalog.VjConstant,exp.car,env,globals)) return KStream.theEmptyStream;
      
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return BindTypedSegment(exp,exp, cframe,env, globals);
    }
  
    public Flowable BindTypedSegment(Compound exp,Compound iseg,Frame cframe, Environment env,Globals globals)
    {
      return cframe.addBinding(new Binding(SymbolCatalog.Symbol2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
    }
  
    public override Flowable call(int label,object[] state,Sexp arg)
    {
      Flowable result=null;
      switch (label)
      {
        case 0:
          result = InterleaveTypedSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
          break;
      }
      return result;
    } 
  }
}
