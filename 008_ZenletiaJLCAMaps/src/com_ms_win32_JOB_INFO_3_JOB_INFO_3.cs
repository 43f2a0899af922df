/*
 * Rewrites a call form headed by the functor xxxx.m5244 and holding one argument into a nested
 * chain of calls to functions looked up in the environment. apply binds the incoming arguments to
 * xxxx.m5224. Dispatch then takes the head of that value and passes it to MatchPattern, which
 * checks the functor and lets BindArguments record the argument in a frame. On a match the frame
 * is adjoined to the environment and Transform builds the result; otherwise MatchDefault gives an
 * empty compound, or Dispatch returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_JOB_INFO_3_JOB_INFO_3 : ClosureAtom
    {
    public com_ms_win32_JOB_INFO_3_JOB_INFO_3( Environment env ) : base( env ) {}

      public override Flowable apply( Compound args, Flowable exp, Globals globals )
      {  Environment matchEnv = null ;
        matchEnv = ( Environment )MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env ) ;
        return Dispatch( matchEnv, globals ) ;
      }
    /// <summary>
    /// Tries the specific pattern before MatchDefault; the order matters because MatchDefault
    /// accepts whatever frame it is handed.
    /// </summary>
    public Flowable Dispatch( Environment env, Globals globals)
    { Sexp head = (Sexp)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
     Flowable match = null ;
      Frame emptyFrame = PairFrame.nil;
      if (( match = MatchPattern( head, emptyFrame, env, globals) ) != KStream.theEmptyStream ) 
      { env = env.adjoin((Frame)match.getHead());
       return Transform( env, globals) ;
      }
      else if (( match = MatchDefault( head, PairFrame.nil, env, globals) ) != KStream.theEmptyStream ) 
      { env = env.adjoin((Frame)match.getHead());
       // Fallback: the default frame is adjoined but nothing is built, so the caller receives an
       // empty compound instead of a rewrite.
       return Compound.nil;
      }
      else return Globals.FALSE ;
   }

  /// <summary>
  /// Ignores expr and returns cframe unchanged, so this branch in Dispatch succeeds whenever that
  /// frame differs from the empty stream.
  /// </summary>
  public Flowable MatchDefault( Sexp expr, Frame cframe, Environment env, Globals globals)
  {
    return cframe ;
  }

  /// <summary>
  /// First applies z15229 to a one-element list holding the value of z16811 and forces all its
  /// solutions, so that call runs to completion before the returned expression is built; its value
  /// is discarded.
  /// </summary>
  public Flowable
  Transform( Environment env, Globals globals)
  { env.lookupVariable(
    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(
      env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16811 ). cross( ( InternalFunction ) Compound.consFunc, 
                ( Flowable ) Compound.nil ),
      null, 
            globals ). forceAllSolutions ( );
// Built inside out: z15233 is called with no arguments, its result goes alone to m5232, and that
// result plus the constant xxxxx.m6812 go to z15231. That result plus the result of calling m5248
// with no arguments go to z15247, whose result goes alone to m5246, which is returned. Each
// argument list is built by crossing with Compound.consFunc onto Compound.nil.
return   env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(
               env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(
                env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
               env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(
               env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply( 
                ( Compound ) Compound.nil,
      null, 
            globals ). cross(
                    ( InternalFunction ) Compound.consFunc,
                (
                    Flowable ) Compound.nil ),
      null, 
            globals ). cross(
                    ( InternalFunction ) Compound.consFunc,
                (
                     ( Sexp ) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6812 ). cross(
                    ( InternalFunction ) Compound.consFunc,
                (
                    Flowable ) Compound.nil ) ),
      null, 
            globals ). cross(
                    ( InternalFunction ) Compound.consFunc,
               env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply( 
                ( Compound ) Compound.nil,
      null, 
            globals ). cross(
                    ( InternalFunction ) Compound.consFunc,
                (
                    Flowable ) Compound.nil ) ),
      null, 
            globals ). cross(
                    ( InternalFunction ) Compound.consFunc,
                (
                    Flowable ) Compound.nil ),
      null, 
            globals );
  }

  public Flowable MatchPattern( Sexp exp, Frame cframe, Environment env, Globals globals)
  { if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, ( Sexp ) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244 ) ) != null ) return BindArguments( ( ( Compound ) exp ).cdr, cframe, env, globals); else return KStream.theEmptyStream;

  }

 /// <summary>
 /// Demands exactly one argument: for (x) it binds z15241 to x and returns the frame; for () or (x
 /// y) it returns the empty stream, sending Dispatch on to MatchDefault.
 /// </summary>
 public Flowable
  BindArguments( Compound exp, Frame cframe, Environment env, Globals globals)
  {if( exp != Compound.nil && exp.cdr == Compound.nil )
    {  cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,
      ( Flowable ) exp.car ) );

      return cframe;
    }
        else return KStream.theEmptyStream;
}
}
}
