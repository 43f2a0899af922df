/*
 * Implements a closure that pattern-matches its argument list, checks that the first matched
 * expression has a particular functor with exactly one argument, and builds a result by calling
 * procedures looked up from its environment. apply binds the arguments into an environment and
 * hands it to evaluateRules. evaluateRules tries two rules in a fixed order: the functor rule
 * first, and then a catch-all rule. When the functor rule matches, its bindings are adjoined to
 * the environment before applyFunctorRule runs, so that method can look up the matched values by
 * name.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {

  public class com_ms_win32_LPOVERLAPPED_COMPLETION_ROUTINE_LPOVERLAPPED_COMPLETION_ROUTINE
    : ClosureAtom {

    public com_ms_win32_LPOVERLAPPED_COMPLETION_ROUTINE_LPOVERLAPPED_COMPLETION_ROUTINE ( Environment env )
      : base ( env ) { }

    /// <summary>
    /// Matches the incoming argument list against the pattern named by m12756, using the closure's
    /// own captured environment; the environment that results is the only input evaluateRules
    /// needs.
    /// </summary>
    public override Flowable apply ( Compound args , Flowable exp , Globals globals ) {
      Environment matchEnv = null;
      matchEnv = MUtils . mmpat (
        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . m12756 , args , env );
      return evaluateRules ( matchEnv , globals );
    }

    public Flowable evaluateRules ( Environment env , Globals globals ) {
      // Only the head of the bound value is examined, so any later elements of that sequence are
      // ignored.
      Sexp exp = env . lookupVariable (
        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . m12756 ) . getHead ( );
      {
        Flowable flowBuffer = null;
        // Each rule starts from an empty frame, so bindings from one rule attempt cannot leak into
        // the next.
        Frame cframe = PairFrame . nil;
        // The reference comparison with the shared empty-stream instance is how a failed match is
        // detected; on success, the head of the returned stream is the frame of new bindings.
        if ( ( object ) ( flowBuffer = matchFunctorRule ( exp , cframe , env , globals ) ) != KStream . theEmptyStream ) {
          env = env . adjoin ( flowBuffer . getHead ( ) as Frame );
          return applyFunctorRule ( env , globals );
        } else if ( ( object ) ( flowBuffer = matchAnyRule ( exp , PairFrame . nil , env , globals ) ) != KStream . theEmptyStream ) {
          env = env . adjoin ( flowBuffer . getHead ( ) as Frame );
          return Compound . nil;
        } else
          return Globals . FALSE;
      }
    }

    /// <summary>
    /// Accepts any expression by returning the given frame unchanged and adding no bindings.
    /// </summary>
    public Flowable matchAnyRule ( Sexp expr , Frame cframe ,
      Environment env , Globals globals ) => cframe;

    /// <summary>
    /// Runs two calls for their effects and then builds and returns a deeply nested call
    /// expression.
    /// </summary>
    public Flowable applyFunctorRule ( Environment env , Globals globals ) {
      // forceAllSolutions makes the lazily produced results of this call evaluate now, before the
      // return expression is built; the call receives a one-element list holding z113577.
      env . lookupVariable (
        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112761 ) . apply (
          env . lookupVariable (
            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z113577 ) . cross (
            Compound . consFunc , Compound . nil ) , null , globals ) . forceAllSolutions ( );
      // Same call as the one above, this time on a one-element list holding m13578.
      env . lookupVariable (
        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112761 ) . apply (
          env . lookupVariable (
            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . m13578 ) . cross (
            Compound . consFunc , Compound . nil ) , null , globals ) . forceAllSolutions ( );
      // cross with consFunc prepends an element to a tail, so x.cross(consFunc, nil) makes a
      // one-element list and x.cross(consFunc, y.cross(consFunc, nil)) makes the two-element list
      // (x y). For example, z112763 here receives (m12764-result z113601), and m12792 receives a
      // pair whose second element is the result of z112793.
      return env . lookupVariable (
        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112791 ) . apply (
        env . lookupVariable (
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . m12792 ) . apply (
          env . lookupVariable (
            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112763 ) . apply (
            env . lookupVariable (
              pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . m12764 ) . apply (
              env . lookupVariable (
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112765 ) . apply (
                Compound . nil , null , globals ) . cross (
                Compound . consFunc , Compound . nil ) , null , globals ) . cross (
              Compound . consFunc ,
              pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxxx . z113601 . cross (
                Compound . consFunc , Compound . nil ) ) ,
            null , globals ) . cross (
            Compound . consFunc , env . lookupVariable (
              pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112793
            ) . apply (
              env . lookupVariable (
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112763 ) . apply (
                env . lookupVariable (
                  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112791 ) . apply (
                  env . lookupVariable (
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . m12792 ) . apply (
                    env . lookupVariable (
                      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112763 ) . apply (
                      env . lookupVariable (
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . m12764 ) . apply (
                        env . lookupVariable (
                          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112765 ) . apply (
                          Compound . nil , null , globals ) . cross (
                          Compound . consFunc , Compound . nil ) , null , globals ) . cross (
                      Compound . consFunc ,
                      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxxx . z113579 . cross (
                        Compound . consFunc , Compound . nil ) ) ,
                    null , globals ) . cross (
                    Compound . consFunc ,
                    env . lookupVariable (
                      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112793 ) . apply (
                      Compound . nil , null , globals ) . cross (
                      Compound . consFunc , Compound . nil ) ) , null , globals ) . cross (
                  Compound . consFunc ,
                  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxxx . z11917 . cross (
                    Compound . consFunc , Compound . nil ) ) , null , globals ) . cross (
                Compound . consFunc , Compound . nil ) ,
              null , globals ) . cross (
              Compound . consFunc , Compound . nil ) ,
            null , globals ) . cross (
            Compound . consFunc , Compound . nil ) ) ,
          null , globals ) . cross (
          Compound . consFunc , Compound . nil ) ,
        null , globals );
    }

    /// <summary>
    /// wfeFunctorCheckExpression yields a Compound only when the expression's functor matches
    /// z112789; its cdr holds the arguments.
    /// </summary>
    public Flowable matchFunctorRule ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if ( WfeHelper . wfeFunctorCheckExpression (
        exp , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . z112789 ) is
        Compound compound )
        return matchFunctorArguments ( compound . cdr , cframe , env , globals );
      else
        return KStream . theEmptyStream;
    }

    /// <summary>
    /// Succeeds only for exactly one argument. For example, an argument list (a) binds m12774 to a,
    /// while () or (a b) both yield the empty stream.
    /// </summary>
    public Flowable matchFunctorArguments ( Compound exp , Frame cframe ,
      Environment env , Globals globals ) {
      if ( ( object ) exp != Compound . nil &&
        ( object ) exp . cdr == Compound . nil ) {
        // addBinding returns the frame to use from then on, so the result is reassigned instead of
        // assuming the frame was changed in place.
        cframe = cframe . addBinding ( new Binding (
          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq . xxxx . m12774 , exp . car as Flowable ) );
        return cframe;
      } else
        return KStream . theEmptyStream;
    }
  }
}
