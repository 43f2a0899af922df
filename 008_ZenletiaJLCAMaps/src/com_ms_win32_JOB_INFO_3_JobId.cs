/*
 * Rewrites a two-argument call form headed by the functor xxxx.m5258 into a call of z15231 on two
 * arguments. apply binds the incoming arguments to xxxx.m5224, and Dispatch tests the head of that
 * value with MatchPattern. On success Dispatch adjoins the frame built by BindArguments and runs
 * Transform; otherwise MatchDefault's fallback yields an empty compound, or Globals.FALSE if it
 * too fails.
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
    public class com_ms_win32_JOB_INFO_3_JobId : ClosureAtom
    {
    public com_ms_win32_JOB_INFO_3_JobId( Environment env ) : base( env ) {}

      public override Flowable apply( Compound args, Flowable exp, Globals globals )
      {  Environment matchEnv = null ;
        matchEnv = ( Environment )MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env ) ;
        return Dispatch( matchEnv, globals ) ;
      }
     public Flowable
  Dispatch( Environment env, Globals globals)
  { Sexp head = (Sexp)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
   Flowable match = null ;
    Frame emptyFrame = PairFrame.nil;
    // Matching starts from an empty frame, so only the bindings added by BindArguments reach the
    // environment that Transform reads.
    if (( match = MatchPattern( head, emptyFrame, env, globals) ) != KStream.theEmptyStream ) 
    { env = env.adjoin((Frame)match.getHead());
     return Transform( env, globals) ;
    }
    else if (( match = MatchDefault( head, PairFrame.nil, env, globals) ) != KStream.theEmptyStream ) 
    { env = env.adjoin((Frame)match.getHead());
     return Compound.nil;
    }
    else return Globals.FALSE ;
 }

 /// <summary>
 /// Ignores expr and hands back cframe unchanged.
 /// </summary>
 public Flowable
  MatchDefault( Sexp expr, Frame cframe, Environment env, Globals globals)
  {
    return cframe ;
  }

 /// <summary>
 /// Applies z15229 to the value of z16811 and forces every solution only for the effect of the
 /// call; that value is thrown away.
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
// Returns z15231 applied to two arguments: m5260 called with the value bound to z15255, which is
// the first matched argument, and the constant xxxxx.z16457.
return   env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
               env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(
                env.lookupVariable(
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255). cross(
                    ( InternalFunction ) Compound.consFunc,
                ( Flowable ) Compound.nil ),
      null, 
            globals ). cross(
                    ( InternalFunction ) Compound.consFunc,
                (
                     ( Sexp ) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16457 ). cross(
                    ( InternalFunction ) Compound.consFunc,
                (
                    Flowable ) Compound.nil ) ),
      null, 
            globals );
  }

  public Flowable
  MatchPattern( Sexp exp, Frame cframe, Environment env, Globals globals)
  { if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, ( Sexp ) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258 ) ) != null ) return BindArguments( ( ( Compound ) exp ).cdr, cframe, env, globals); else return KStream.theEmptyStream;
  }

 /// <summary>
 /// Uses Length() to demand exactly two arguments: for (a b) it binds z15255 to a and z15241 to b;
 /// for one or three arguments it returns the empty stream.
 /// </summary>
 public Flowable
  BindArguments( Compound exp, Frame cframe, Environment env, Globals globals)
  {if( exp.Length ( ) == 2 )
    {cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,
      ( Flowable ) exp.car ) );
      exp = exp.cdr ;
      cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,
      ( Flowable ) exp.car ) );
      exp = exp.cdr ;
      return cframe;
    }
        else return KStream.theEmptyStream;
}
}
}
