/*
 * Matches an expression headed by InterpolationMarker whose arguments include an element headed by
 * NewMarker, and yields one frame per such element. InterleaveSegments walks the arguments and
 * binds Symbol1 to the prefix before the current position. ExpandCombinator binds Symbol2 to that
 * element's own arguments, and call label 0 then binds Symbol3 to the elements after it. The first
 * match is returned at once, interleaved with a promise (call label 1) that resumes the search one
 * element further on.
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
  public class InterleavingSegmentRule : Property
  {
    public InterleavingSegmentRule(Environment e, Globals g)
    {
      this.env = e;
      this.globals = g;
      this.type = SymbolCatalog.VjLiteralArray;
      this.env.defineVariable(SymbolCatalog.VjLiteralArray, (Flowable)this);
    }

    public override Flowable smatch(Sexp exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      return ExpandExpression(exp, cframe, env, globals);
    }

    public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.InterpolationMarker)) != null)
      {
        return (ExpandSegments(((Compound)exp).cdr, cframe, env, globals));
      }
      return KStream.theEmptyStream;
    }

    public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return(InterleaveSegments(exp,exp,cframe,env,globals));
    }
  
    public Flowable InterleaveSegments(Compound exp,Compound iseg,
                        Frame cframe, Environment env, Globals globals)
    {
      Frame preframe = cframe;
      Flowable x = null;
      SegmentAtom seg = new SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbol1, (Flowable)seg));
      // The increment moves exp first and then seg's end, so Symbol1 always spans the elements
      // before exp. For arguments (x (NewMarker y z) w), the first pass sees an empty prefix and
      // fails on x, and the second binds Symbol1 to (x).
      for (; (exp != Compound.nil); exp = exp.cdr, seg.setEnd(exp))
      {
        if ((x = ExpandRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          // Only the leftmost match is computed now. Forcing the promise restarts from the element
          // after it, with preframe and a fresh segment, so later matches arrive lazily.
          return x.interleave((Forzable)new GenericPromise(this, 1, new object[]{exp, iseg, preframe,
                                                       env, globals}));
        }
      }
      // exp is nil here, so this yields the empty stream: taking the whole list as the prefix
      // leaves no element to match.
      return ExpandRest(exp, cframe, env, globals);
    }

    public Flowable ExpandRest(Compound exp, Frame cframe,
                        Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        // Each frame from the combinator gains a Symbol3 binding through call label 0, which
        // receives that frame as its argument together with exp.cdr.
        return ExpandCombinator(exp.car, cframe, 
                                env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[] {exp.cdr,env,globals}));
      }
      return KStream.theEmptyStream;
    }

    public Flowable BindTailSegments(Compound exp,Frame cframe, Environment env,Globals globals)
    {
      return BindTailSegment(exp,exp, cframe,env, globals);
    }
  
    public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe, Environment env,Globals globals)
    {
      // Ending at nil makes the segment run from exp to the end of the list, so Symbol3 gets every
      // element after the matched one; in the example above that is (w).
      return cframe.addBinding(new Binding(SymbolCatalog.Symbol3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    public Flowable ExpandCombinator(Sexp exp, Frame cframe,
                        Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.NewMarker)) != null)
      {
        return ExpandCombinatorArgs(((Compound)exp).cdr , 
                                    cframe,env, globals );
      }
      return KStream.theEmptyStream;
    }

    public Flowable ExpandCombinatorArgs(Compound exp,Frame cframe, Environment env,Globals globals)
    {
      return BindCombinatorSegment(exp,exp, cframe,env, globals);
    }

    public Flowable BindCombinatorSegment(Compound exp,Compound iseg,Frame cframe, Environment env,Globals globals)
    {
      return cframe.addBinding(new Binding(SymbolCatalog.Symbol2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
    }
  
    public override Flowable call(int label,object[] state,Sexp arg)
    {
      Flowable result=null;
      switch (label)
      {
        case 0:
          result = BindTailSegments((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 1:
          result = InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
          break;
      }
      return result;
    }  
  }
}
