/*
 * Three closure atoms, each of which binds its call arguments against the pattern Symbols.m12756
 * and then dispatches on the head of that bound value. The dispatch tries two clause matchers in
 * order. A matcher returns a frame of bindings, or KStream.theEmptyStream on failure; the first
 * result that is not the empty stream is adjoined to the environment before that clause's body
 * runs. In the first class, the first matcher returns its incoming frame whatever the head is. In
 * the dwCallback and dwFrom classes, it accepts only a Symbols.z112777 term with exactly two
 * arguments, as recognised by WfeHelper. Each first-clause body forces Symbols.z112761 over
 * Symbols.z116199, then returns Symbols.z112763 applied to a computed value and a per-class
 * constant; the second clause yields Compound.nil, and Globals.FALSE is returned when neither
 * matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// Both clause matchers here return the frame they are given unchanged, so the head never decides
/// which clause runs.
/// </summary>
public class com_ms_win32_MCI_WAVE_DELETE_PARMS : ClosureAtom {
  public   com_ms_win32_MCI_WAVE_DELETE_PARMS(Environment env)
  : base(env) { }


  public override Flowable apply
(Compound args,Flowable exp,Globals globals)
  {    
Environment bindings;
     // The closure's captured env supplies the outer definitions; the resulting bindings
     // environment, not the field, is what the dispatcher receives as env.
     bindings = MUtils.mmpat(Symbols.m12756,args,env);
    
        return
this.m16196(bindings,globals);
    
  }    
  public Flowable m16196(Environment env,Globals globals)
  {    
// Only the head of the value bound to Symbols.m12756 is passed to the clause matchers.
Sexp head=env.lookupVariable(Symbols.m12756).getHead();
Flowable match;

    if ((match=
this.z116197(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {

      // The matcher result is a stream whose head is the binding frame; adjoining it makes those
      // bindings visible to the clause body.
      env=env.adjoin((Frame)match.getHead());

      return
(

        this.m16198(env,globals));

    } else 
    if ((match=this.z116201(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {

      env=env.adjoin((Frame)match.getHead());

      return
(


Compound.nil);

    }
    // Reached only when both matchers return the empty stream.
    return Globals.FALSE;
  }    
  public Flowable z116201(Sexp expr,Frame cframe,Environment env,Globals globals)
  {
    return cframe;
  }
  public Flowable m16198(Environment env,Globals globals)
  {    
    // The result is discarded; forceAllSolutions drives every solution so its effects happen
    // before the returned call is built.
    env.lookupVariable(Symbols.z112761).apply((Compound)env.lookupVariable(Symbols.z116199).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

    // The argument list is built with cross over Compound.consFunc: first the result of m12764
    // applied to z112765's result on an empty list, then Constants.m16200.
    return env.lookupVariable(Symbols.z112763).apply((Compound)env.lookupVariable(Symbols.m12764).apply((Compound)env.lookupVariable(Symbols.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)(Constants.m16200).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
  }
  public Flowable z116197(Sexp expr,Frame cframe,Environment env,Globals globals)
  {
    return cframe;
  }  
}
  public class com_ms_win32_MCI_WAVE_DELETE_PARMS_dwCallback : ClosureAtom {
  public   com_ms_win32_MCI_WAVE_DELETE_PARMS_dwCallback(Environment env)
  : base(env) { }


  public override Flowable apply
(Compound args,Flowable exp,Globals globals)
  {    
Environment bindings;
     bindings = MUtils.mmpat(Symbols.m12756,args,env);
    
        return
this.m16206(bindings,globals);
    
  }    
  public Flowable m16206(Environment env,Globals globals)
  {    
Sexp head=env.lookupVariable(Symbols.m12756).getHead();
Flowable match;
Frame emptyFrame=PairFrame.nil;

    if ((match=
this.m16208(head,emptyFrame,env,globals))!=KStream.theEmptyStream) {

      env=env.adjoin((Frame)match.getHead());

      return
(

        this.z116209(env,globals));

    } else 
    if ((match=this.m16210(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {

      env=env.adjoin((Frame)match.getHead());

      return
(


Compound.nil);

    }
    return Globals.FALSE;
  }    
  public Flowable m16210(Sexp expr,Frame cframe,Environment env,Globals globals)
  {
    return cframe;
  }
  public Flowable z116209(Environment env,Globals globals)
  {    
    env.lookupVariable(Symbols.z112761).apply((Compound)env.lookupVariable(Symbols.z116199).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

    // z112779 is applied to the first argument that z116207 bound as z112773; Constants.z114781 is
    // the second element of the list passed to z112763.
    return env.lookupVariable(Symbols.z112763).apply((Compound)env.lookupVariable(Symbols.z112779).apply((Compound)env.lookupVariable(Symbols.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)(Constants.z114781).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
  }
  /// <summary>
  /// WfeHelper recognises a Symbols.z112777 term and its argument list (the cdr) goes to z116207;
  /// any other head fails with the empty stream.
  /// </summary>
  public Flowable m16208(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    Sexp functor;
    if ((functor=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z112777))!=null) {
      return
this.z116207(((Compound)functor).cdr,cframe,env,globals);
    }
    return KStream.theEmptyStream;
  }
  public Flowable z116207(Compound exp,Frame cframe,Environment env,Globals globals)
  {
    // Exactly two arguments are required; a term with three arguments, for example, yields the
    // empty stream and the dispatcher falls through to m16210.
    if (exp.Length()==2) {
      // Bindings are added to the frame passed in, so starting from PairFrame.nil gives a frame
      // holding just these two entries.
      cframe=cframe.addBinding(new Binding(Symbols.z112773,(Flowable)exp.car));
      exp=exp.cdr;
      cframe=cframe.addBinding(new Binding(Symbols.m12774,(Flowable)exp.car));
      exp=exp.cdr;

      return cframe;
    }
    return KStream.theEmptyStream;
  }
}  
  /// <summary>
  /// Dispatches the same way as the dwCallback class; only the constant used in m16218 differs.
  /// </summary>
  public class com_ms_win32_MCI_WAVE_DELETE_PARMS_dwFrom : ClosureAtom {
  public   com_ms_win32_MCI_WAVE_DELETE_PARMS_dwFrom(Environment env)
  : base(env) { }


  public override Flowable apply
(Compound args,Flowable exp,Globals globals)
  {    
Environment bindings;
     bindings = MUtils.mmpat(Symbols.m12756,args,env);
    
        return
this.z116215(bindings,globals);
    
  }    
  public Flowable z116215(Environment env,Globals globals)
  {    
Sexp head=env.lookupVariable(Symbols.m12756).getHead();
Flowable match;
Frame emptyFrame=PairFrame.nil;

    if ((match=
this.z116217(head,emptyFrame,env,globals))!=KStream.theEmptyStream) {

      env=env.adjoin((Frame)match.getHead());

      return
(

        this.m16218(env,globals));

    } else 
    if ((match=this.z116219(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {

      env=env.adjoin((Frame)match.getHead());

      return
(


Compound.nil);

    }
    return Globals.FALSE;
  }    
  public Flowable z116219(Sexp expr,Frame cframe,Environment env,Globals globals)
  {
    return cframe;
  }
  public Flowable m16218(Environment env,Globals globals)
  {    
    env.lookupVariable(Symbols.z112761).apply((Compound)env.lookupVariable(Symbols.z116199).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();

    // Identical to the dwCallback body except that Constants.z114879 replaces Constants.z114781.
    return env.lookupVariable(Symbols.z112763).apply((Compound)env.lookupVariable(Symbols.z112779).apply((Compound)env.lookupVariable(Symbols.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)(Constants.z114879).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
  }
  public Flowable z116217(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    Sexp functor;
    if ((functor=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z112777))!=null) {
      return
this.m16216(((Compound)functor).cdr,cframe,env,globals);
    }
    return KStream.theEmptyStream;
  }
  /// <summary>
  /// Performs the same two-argument binding as z116207, supplying Symbols.z112773 for m16218.
  /// </summary>
  public Flowable m16216(Compound exp,Frame cframe,Environment env,Globals globals)
  {
    if (exp.Length()==2) {
      cframe=cframe.addBinding(new Binding(Symbols.z112773,(Flowable)exp.car));
      exp=exp.cdr;
      cframe=cframe.addBinding(new Binding(Symbols.m12774,(Flowable)exp.car));
      exp=exp.cdr;

      return cframe;
    }
    return KStream.theEmptyStream;
  }
}
}
