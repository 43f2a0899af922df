/*
 * Defines a type constructor and a rule closure that match s-expressions into binding frames and
 * build query results as lazy streams of frames. TypeDeclarator.match accepts a list whose head is
 * an m13606 form with one argument and whose tail has exactly two items, binding m13732, z113735
 * and m13596; its execbody installs a RuleClosure under z113653. RuleClosure.apply binds its
 * single argument to z113723, ensures the head of z113659 is a segment holding an (z113665 m13662)
 * element, appending one otherwise, then builds the query from those names. Failure is signalled
 * throughout by KStream.theEmptyStream, and deferred work re-enters each class through call with a
 * numeric label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Bootstrap {
  public class RuleClosure : ClosureAtom {
    /// <summary>
    /// Branch bodies handed to ifinternalfunction in EvaluateQuery; both apply m13706 to a fixed
    /// atom followed by m13714 applied to m13732, differing only in that atom (z113707 for 1289,
    /// z113759 for 1290). An unknown label returns null.
    /// </summary>
    public override Flowable ifmethod(int label,Environment env,Globals globals) {
      Flowable result=null;
      switch(label) {
        case 1289:
          result=env.lookupVariable(Definitions.m13706).apply(((Sexp) Atoms.z113707).cross(Compound.consFunc,env.lookupVariable(Definitions.m13714).apply(env.lookupVariable(Definitions.m13732).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
          break;
        case 1290:
          result=env.lookupVariable(Definitions.m13706).apply(((Sexp) Atoms.z113759).cross(Compound.consFunc,env.lookupVariable(Definitions.m13714).apply(env.lookupVariable(Definitions.m13732).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
          break;
      }
      return result;
    }
    /// <summary>
    /// Succeeds only for a list of exactly one element, binding z113723 to it in a fresh frame; an
    /// empty list or two or more elements give the empty stream, which apply treats as an argument
    /// mismatch.
    /// </summary>
    public Flowable BindArgument(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe=cframe.addBinding(new Binding(Definitions.z113723,exp.car));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    public Flowable EvaluateQuery(Environment env,Globals globals) {
      // Run for its effect on z113659 before the query is built; forcing all solutions makes the
      // update happen now rather than when a lazy stream is read, and the returned value is
      // dropped.
      UpdateSegmentVariable(env,globals).forceAllSolutions();
      // Reads z113723 from BindArgument plus z113735, m13596 and m13732, the names TypeDeclarator
      // binds when it matches; the z113717 stream is flatmapped through the two ifmethod branches.
      return env.lookupVariable(Definitions.z113757).apply(env.lookupVariable(Definitions.m13758).apply(env.lookupVariable(Definitions.z113717).apply(env.lookupVariable(Definitions.z113723).cross(Compound.consFunc,env.lookupVariable(Definitions.m13760).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1290,1289,(Ifable) this,env,globals)).cross(Compound.consFunc,env.lookupVariable(Definitions.z113761).apply(((Sexp) Compound.nil).cross(Compound.consFunc,((Sexp) Atoms.m13762).cross(Compound.consFunc,env.lookupVariable(Definitions.z113735).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.m13700).apply(env.lookupVariable(Definitions.m13596).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Returns nil when the head of z113659 is a segment containing an (z113665 m13662) element;
    /// otherwise appends such an element, built by z113665, and stores the z113681 result back into
    /// z113659.
    /// </summary>
    public Flowable UpdateSegmentVariable(Environment env,Globals globals) {
      Sexp seg=env.lookupVariable(Definitions.z113659).getHead();
      Flowable returnvalue1=null;
      Frame cframe=PairFrame.nil;
      if ((returnvalue1=MatchSegment(seg,cframe,env,globals)) != KStream.theEmptyStream) {
        env=env.adjoin((Frame) returnvalue1.getHead());
        return Compound.nil;
      } else if ((returnvalue1=EmptyFrameMatch(seg,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
        env=env.adjoin((Frame) returnvalue1.getHead());
        return env.setVariable(Definitions.z113659,env.lookupVariable(Definitions.z113681).apply(env.lookupVariable(Definitions.z113659).cross(Compound.appendFunc,env.lookupVariable(Definitions.z113665).apply(((Sexp) Atoms.m13662).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
      } else return Globals.FALSE;
    }
    public Flowable EmptyFrameMatch(Sexp expr,Frame cframe,Environment env,Globals globals) {
      return cframe;
    }
    /// <summary>
    /// Only a SegmentAtom can match; its element list is searched from its first element.
    /// </summary>
    public Flowable MatchSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if (exp is SegmentAtom) return MatchSegmentCompound(((SegmentAtom) exp).segmentValue(),cframe,env,globals); else return KStream.theEmptyStream;
    }
    public Flowable MatchSegmentCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
      return MatchSegmentSequence(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// Finds, lazily, each position whose element matches. seg starts empty (from iseg up to exp)
    /// and its end moves with exp, so the bound prefix stops just before the element tried.
    /// Example: for (a E b) with E the matching form, a fails, exp advances to (E b) and seg
    /// becomes (a); E matches, giving z113677 = (a) and z113667 = (b).
    /// </summary>
    public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
      Frame cframe0=cframe;
      Flowable returnvalue0=null;
      SegmentAtom seg=new SegmentAtom(iseg,exp);
      cframe=cframe.addBinding(new Binding(Definitions.z113677,seg));
      for (; exp != Compound.nil; exp=exp.cdr,seg.setEnd(exp)) if ((returnvalue0=MatchElements(exp,cframe,env,globals)) != KStream.theEmptyStream) { 
        Flowable f=returnvalue0;
        RuleClosure g=this;
        int h=1;
        object[] d=new object[5];
        d[0]=exp;
        d[1]=iseg;
        d[2]=cframe0;
        d[3]=env;
        d[4]=globals;
        // The promise resumes the search at exp.cdr from cframe0, so a later solution gets its own
        // SegmentAtom instead of extending this one; interleave merges it with the current
        // solutions.
        return f.interleave(new GenericPromise(g,h,d));
      }
      // Reached only once exp is nil, where MatchElements yields the empty stream.
      return MatchElements(exp,cframe,env,globals);
    }
    /// <summary>
    /// Matches the first element, then passes each resulting frame through call label 0 with the
    /// rest of the list, which MatchTail binds.
    /// </summary>
    public Flowable MatchElements(Compound exp,Frame cframe,Environment env,Globals globals) {
      if (exp != Compound.nil) { 
        Flowable f=MatchFunctorElement(exp.car,cframe,env,globals);
        RuleClosure g=this;
        int h=0;
        object[] d=new object[3];
        d[0]=exp.cdr;
        d[1]=env;
        d[2]=globals;
        return f.flatmap(new GenericInternalFunction(g,h,d));
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchTail(Compound exp,Frame cframe,Environment env,Globals globals) {
      return AddSegmentBinding(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// Binds z113667 to the segment from exp to the end of the list.
    /// </summary>
    public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
      return cframe=cframe.addBinding(new Binding(Definitions.z113667,new SegmentAtom(exp,(Compound) Compound.nil)));
    }
    public Flowable MatchFunctorElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Definitions.z113665)) != null) return MatchSingleSymbol(((Compound) exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Succeeds only for exactly one argument equal by equalp to m13662, and adds no binding.
    /// </summary>
    public Flowable MatchSingleSymbol(Compound exp,Frame cframe,Environment env,Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) Atoms.m13662)) return cframe; else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Label 0 comes from MatchElements, with state [rest, env, globals] and the frame as arg;
    /// label 1 is the GenericPromise from MatchSegmentSequence, with state [exp, iseg, cframe0,
    /// env, globals], resuming one element later. These layouts must match the arrays built there.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg) {
      Flowable result=null;
      switch(label) {
        case 0:
          result=MatchTail((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
          break;
        case 1:
          result=MatchSegmentSequence(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
          break;
      }
      return result;
    }
    /// <summary>
    /// Selects the behaviour of apply; only 0 has a body.
    /// </summary>
    private int closureid=0;
    public RuleClosure(int cid,Environment env,Globals globals) : base(env) {
      this.closureid=cid;
    }
    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
      Flowable returnvalue=null;
      Flowable boundFrame=null;
      switch(closureid) {
        case 0:
          if ((boundFrame=BindArgument(args,env,globals)) != KStream.theEmptyStream) { 
            returnvalue=EvaluateQuery(env.adjoin((Frame) boundFrame.getHead()),globals);
          }
          break;
      }
      // Argument mismatch: the empty stream if exp is z113633, exp itself if it is a symbol, else
      // an error. For a closureid other than 0 boundFrame stays null, this line is skipped and
      // apply returns null.
      if (boundFrame == KStream.theEmptyStream) if (exp == Definitions.z113633) returnvalue=KStream.theEmptyStream; else if (exp is SymbolAtom) returnvalue=exp; else throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
      return returnvalue;
    }
  }
  public class TypeDeclarator : TypeConstructor {
    /// <summary>
    /// Declares z113935 in env and binds functor to a new instance; the constructor also binds
    /// z113935 to that same instance.
    /// </summary>
    public static Flowable DeclareFunctor(SymbolAtom functor,Environment env,Globals globals) {
      env.declareType(Definitions.z113935);
      return env.defineVariable(functor,new TypeDeclarator(env,globals));
    }
    /// <summary>
    /// Installs the rule closure under z113653 and a QueryClosure with id 5 under PreProcess, both
    /// holding this env.
    /// </summary>
    public override void execbody(Environment env,Globals globals) {
      env.defineVariable(Definitions.z113653,new RuleClosure(0,env,globals));
      env.defineVariable(Definitions.PreProcess, new QueryClosure(5, env, globals));
    }
    /// <summary>
    /// Matches ((m13606 A) B C): the head must be an m13606 form with one argument, bound to
    /// m13732, and the rest must have exactly two items, bound by MatchTwoArguments through call
    /// label 0. An empty list fails.
    /// </summary>
    public override Flowable match(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (exp != Compound.nil) { 
        Flowable f=MatchFunctorHead(exp.car,cframe,env,globals);
        TypeDeclarator g=this;
        int h=0;
        object[] d=new object[3];
        d[0]=exp.cdr;
        d[1]=env;
        d[2]=globals;
        return f.flatmap(new GenericInternalFunction(g,h,d));
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
      // Exactly two items: the first binds z113735, the second m13596; any other length fails.
      if (exp.Length() == 2) { 
        cframe=cframe.addBinding(new Binding(Definitions.z113735,exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Definitions.m13596,exp.car));
        exp=exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Definitions.m13606)) != null) return MatchSingleArgument(((Compound) exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
    }
    public Flowable MatchSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) { 
        cframe=cframe.addBinding(new Binding(Definitions.m13732,exp.car));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Label 0 is the continuation from match; state holds [rest, env, globals] and arg is the
    /// frame from MatchFunctorHead.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg) {
      Flowable result=null;
      switch(label) {
        case 0:
          result=MatchTwoArguments((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
          break;
      }
      return result;
    }
    public TypeDeclarator(Environment e,Globals g) : base(Definitions.z113765) {
      this.env=e;
      this.globals=g;
      this.type=Definitions.z113935;
      e.defineVariable(Definitions.z113935,this);
    }
  }
}
