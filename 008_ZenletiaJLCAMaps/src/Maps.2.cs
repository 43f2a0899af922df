/*
 * Three closure atoms that each bind their argument list to one pattern variable. Each then checks
 * whether that value's head is a compound with one fixed functor and exactly two arguments. On a
 * match, the two arguments are bound in a new frame and one looked-up closure is run to
 * exhaustion. The result is then built by applying another closure to a list made from the first
 * argument and a constant. The classes differ only in that constant, and a head that does not
 * match ends in the default branch (Compound.nil) or Globals.FALSE.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher; 


using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
/// <summary>
/// Variant whose result list ends with the constant xxxxx.z16283; otherwise it follows the same
/// flow as the two classes below.
/// </summary>
public class com_ms_win32_IMAGELISTDRAWPARAMS_dwRop : ClosureAtom
{
  public com_ms_win32_IMAGELISTDRAWPARAMS_dwRop(Environment env) : base(env) {}

   /// <summary>
   /// Entry point for the evaluator: MUtils.mmpat binds args to m5224 over the captured env, and
   /// Evaluate reads that same variable back, so both must use m5224.
   /// </summary>
   public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
     Environment lenv = null;//local envvironment
     lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224 , args, env );
      return Evaluate (lenv, globals);
    }

   public Flowable Evaluate(Environment env, Globals globals)
    {
      // Only the first element of the bound value is examined; later elements are not inspected
      // here.
      Sexp head = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
      Flowable match = null;
      Frame frame = PairFrame.nil;
      // A match is signalled by any value other than KStream.theEmptyStream; its frame is adjoined
      // so that BuildResult can look up z15255 and z15241.
      if ((match = MatchPattern(head, frame, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)match.getHead());
            return BuildResult(env, globals);
        }
       else if ((match = MatchDefault(head, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream)
        {
            // The default branch adjoins the frame it got back and returns Compound.nil instead of
            // a built result.
            env = env.adjoin((Frame)match.getHead());
            return Compound.nil;
        }
       else 
         return Globals.FALSE;
    }

   /// <summary>
   /// Accepts any expression by returning the frame it was given; Evaluate passes PairFrame.nil, so
   /// this path adds no bindings.
   /// </summary>
   public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
     return cframe;
    } 

 public Flowable BuildResult(Environment env, Globals globals)
    {
    // Applies z15229 to a one-element list holding m6244's value and forces every solution; the
    // returned stream is dropped, so this call only matters for its effects and completes before
    // the result below is built.
    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc, (Flowable)Compound.nil),
            (Flowable)null, globals).forceAllSolutions();
    // The result is z15231 applied to a two-element list: first m5260 applied to the list
    // (z15255), then the constant z16283.
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, (Flowable)Compound.nil),
                    (Flowable)null, globals).cross(Compound.consFunc,
                    ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16283).cross(Compound.consFunc, (Flowable)Compound.nil)),
            (Flowable)null, globals);
    }

   public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // wfeFunctorCheckExpression returns null unless the head has functor m5258; on success its
        // cdr, the argument list, is bound.
        if ( (exp =  WfeHelper.wfeFunctorCheckExpression ( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258 )) != null )     
          return BindArguments(((Compound)exp).cdr, cframe, env, globals);
        else
         return KStream.theEmptyStream; 
    }

    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Exactly two arguments are required: for (f 3 4) the frame gets z15255 = 3 and z15241 =
        // 4, while (f 3) or (f 3 4 5) returns the empty stream and Evaluate falls back to
        // MatchDefault.
        if ( exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255 , (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,  (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else return KStream.theEmptyStream;
   }
}// end of function label...com_ms_win32_IMAGELISTDRAWPARAMS_dwRop...


/// <summary>
/// Same structure as the class above; only the constant at the end of the result list,
/// xxxxx.z13817, is different.
/// </summary>
public class com_ms_win32_IMAGELISTDRAWPARAMS_fStyle : ClosureAtom
{
  public com_ms_win32_IMAGELISTDRAWPARAMS_fStyle(Environment env) : base(env) {}

   public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
     Environment lenv = null;//local envvironment
     // The arguments are stored under m5224 in a local environment, which is the only environment
     // Evaluate sees.
     lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224 , args, env );
      return Evaluate (lenv, globals);
    }

   public Flowable Evaluate(Environment env, Globals globals)
    {
      Sexp head = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
      Flowable match = null;
      Frame frame = PairFrame.nil;
      // The functor pattern is tried first; only if it yields the empty stream is the catch-all
      // default consulted.
      if ((match = MatchPattern(head, frame, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)match.getHead());
            return BuildResult(env, globals);
        }
       else if ((match = MatchDefault(head, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)match.getHead());
            return Compound.nil;
        }
       else 
         return Globals.FALSE;
    }

   public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
     return cframe;
    } 

 public Flowable BuildResult(Environment env, Globals globals)
    {
    // The forced call on z15229 with m6244's value runs here too, before the returned list is
    // assembled.
    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc, (Flowable)Compound.nil),
            (Flowable)null, globals).forceAllSolutions();
    // The first element of the list passed to z15231 comes from m5260 applied to the first bound
    // argument, and the second is z13817.
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, (Flowable)Compound.nil),
                    (Flowable)null, globals).cross(Compound.consFunc,
                    ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13817).cross(Compound.consFunc, (Flowable)Compound.nil)),
            (Flowable)null, globals);
    }

   public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ( (exp =  WfeHelper.wfeFunctorCheckExpression ( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258 )) != null )     
          return BindArguments(((Compound)exp).cdr, cframe, env, globals);
        else
         return KStream.theEmptyStream; 
    }

    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // A head such as (f 7 8) binds z15255 to 7 and z15241 to 8; any other argument count gives
        // the empty stream.
        if ( exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255 , (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,  (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else return KStream.theEmptyStream;
   }
}// end of function label...com_ms_win32_IMAGELISTDRAWPARAMS_fStyle...


/// <summary>
/// Third variant; its result list ends with the constant xxxxx.m6302, and matching and binding are
/// the same as above.
/// </summary>
public class com_ms_win32_IMAGELISTDRAWPARAMS_hdcDst : ClosureAtom
{
  public com_ms_win32_IMAGELISTDRAWPARAMS_hdcDst(Environment env) : base(env) {}

   public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
     Environment lenv = null;//local envvironment
     // mmpat receives the same pattern variable, m5224, that Evaluate looks up below.
     lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224 , args, env );
      return Evaluate (lenv, globals);
    }

   public Flowable Evaluate(Environment env, Globals globals)
    {
      Sexp head = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
      Flowable match = null;
      Frame frame = PairFrame.nil;
      // PairFrame.nil is the starting frame, so after a match the only new bindings are the two
      // made in BindArguments.
      if ((match = MatchPattern(head, frame, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)match.getHead());
            // BuildResult depends on z15255 being bound, which only the matched path guarantees.
            return BuildResult(env, globals);
        }
       else if ((match = MatchDefault(head, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)match.getHead());
            return Compound.nil;
        }
       else 
         return Globals.FALSE;
    }

   public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
     return cframe;
    } 

 public Flowable BuildResult(Environment env, Globals globals)
    {
    // This forced application of z15229 precedes the returned call, so any effect it has is
    // visible to the closures applied after it.
    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc, (Flowable)Compound.nil),
            (Flowable)null, globals).forceAllSolutions();
    // The returned value is z15231 applied to (m5260-result m6302), where the m5260 result comes
    // from the first argument of the matched form.
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, (Flowable)Compound.nil),
                    (Flowable)null, globals).cross(Compound.consFunc,
                    ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6302).cross(Compound.consFunc, (Flowable)Compound.nil)),
            (Flowable)null, globals);
    }

   public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A head whose functor is not m5258 makes the check return null, and the method reports no
        // match with the empty stream.
        if ( (exp =  WfeHelper.wfeFunctorCheckExpression ( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258 )) != null )     
          return BindArguments(((Compound)exp).cdr, cframe, env, globals);
        else
         return KStream.theEmptyStream; 
    }

    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Two arguments are consumed in order, the first into z15255 and the second into z15241; a
        // count of 0, 1 or 3 binds nothing.
        if ( exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255 , (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,  (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else return KStream.theEmptyStream;
   }
}// end of function label...com_ms_win32_IMAGELISTDRAWPARAMS_hdcDst...

}
