/*
 * Rewrites a two-argument call form headed by the functor xxxx.m5258, the same functor the JobId
 * map checks, into a call of z15231. apply binds the arguments to xxxx.m5224, and Dispatch checks
 * the head with MatchPattern. On a match the frame from BindArguments is adjoined and Transform
 * runs; else MatchDefault yields an empty compound, or Globals.FALSE.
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
    public class com_ms_win32_JOB_INFO_3_NextJobId : ClosureAtom
    {
    public com_ms_win32_JOB_INFO_3_NextJobId( Environment env ) : base( env ) {}

      public override Flowable apply( Compound args, Flowable exp, Globals globals )
      {  Environment matchEnv = null ;
        matchEnv = ( Environment )MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env ) ;
        return Dispatch( matchEnv, globals ) ;
      }
    public Flowable Dispatch
      ( Environment env, Globals globals)
    { Sexp head = (Sexp)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
     Flowable match = null ;
      Frame emptyFrame = PairFrame.nil;
      // Tried before MatchDefault, which accepts any frame it is given; reversing the two would
      // bypass Transform.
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
 /// Returns cframe as is, whatever expr holds.
 /// </summary>
 public Flowable
  MatchDefault( Sexp expr, Frame cframe, Environment env, Globals globals)
  {
    return cframe ;
  }

 /// <summary>
 /// The z15229 call on the value of z16811 runs to completion through forceAllSolutions before the
 /// result is built; its value is not kept.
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
// Returns z15231 applied to m5260 of the first matched argument, bound to z15255, and the constant
// xxxxx.m6840, the only difference from the JobId transform.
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
                     ( Sexp ) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6840 ). cross(
                    ( InternalFunction ) Compound.consFunc,
                (
                    Flowable ) Compound.nil ) ),
      null, 
            globals );
  }

  public Flowable MatchPattern
    ( Sexp exp, Frame cframe, Environment env, Globals globals)
  { if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, ( Sexp ) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258 ) ) != null ) return BindArguments( ( ( Compound ) exp ).cdr, cframe, env, globals); else return KStream.theEmptyStream;
  }

  /// <summary>
  /// Accepts exactly two arguments: for (a b) it binds z15255 to a, steps to the next element, and
  /// binds z15241 to b; any other length yields the empty stream.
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
