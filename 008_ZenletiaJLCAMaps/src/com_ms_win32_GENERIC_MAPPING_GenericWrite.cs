/*
 * Implements a rule closure that rewrites the first element of its argument list when that element
 * passes the functor check against m5258 and has exactly two arguments. apply passes args to
 * MUtils.mmpat under m5224 and passes the resulting environment to evaluate. evaluate calls
 * matchPattern, which relies on bindArguments to build a frame of the two arguments. A matching
 * frame is adjoined to the environment before applyRule reads it. When the pattern fails, the
 * matchDefault branch returns Compound.nil, with Globals.FALSE as the last fallback.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{

/// <summary>
/// Declares no fields; everything it reads is found in the Environment passed to the ClosureAtom
/// base constructor or one built from it.
/// </summary>
public class com_ms_win32_GENERIC_MAPPING_GenericWrite : ClosureAtom {

  public com_ms_win32_GENERIC_MAPPING_GenericWrite(Environment env) : base(env)
  {
  }


    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // evaluate fetches the list again by m5224, so both uses must agree on that key.
    Environment matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    return evaluate(matchEnv, globals);
  }


  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Matching looks only at the head of the m5224 value, so later elements of args are never
    // checked.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutionFrame = null;
    // Starting from the empty PairFrame.nil leaves only the two bindings from bindArguments in a
    // successful frame.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // theEmptyStream from matchPattern means failure; any other value counts as a match.
    if ((solutionFrame = matchPattern(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutionFrame.getHead());
      // applyRule finds its inputs in this adjoined env, so the adjoin must precede it.
      return applyRule(env, globals);
    } else 
    if ((solutionFrame = matchDefault(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      // Reached once matchPattern failed, for example for a head with one or three arguments; this
      // branch gives Compound.nil instead of a rewrite.
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutionFrame.getHead());
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    } else 
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }


  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Leaves the given frame as it is and returns it, binding nothing, whatever expr holds.
      return cframe;
  }


  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyRule(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Applies the value bound to z15229 to a list formed from the value of m5230 via cross with
    // consFunc and Compound.nil, passing a null expression. forceAllSolutions drives every
    // solution, and the result is thrown away, so the call runs for its effect before the rewrite.
    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5230).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
    // Given head (m5258 a b), this applies m5260 to a list holding a, bound as z15255. It conses
    // the result onto a list holding the constant z15291 and applies z15231 to the pair, returning
    // (z15231 (m5260 a) z15291).
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15291).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
  }


  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // A null from wfeFunctorCheckExpression means no match; otherwise the cdr of the checked
    // Compound, the arguments after the functor, goes to bindArguments.
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return bindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); else 
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }


  /// <summary>
  /// For (a b), the frame gains z15255 = a and then z15241 = b. Any other length, including zero,
  /// returns theEmptyStream, and evaluate moves to its default branch.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length() == 2) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      return cframe;
    }  else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }

}

}
