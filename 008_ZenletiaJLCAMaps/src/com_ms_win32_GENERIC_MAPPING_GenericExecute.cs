/*
 * Implements a rule closure that looks at the first element of its argument list and rewrites it
 * only when that element passes the functor check against m5258 and carries exactly two arguments.
 * apply passes args to MUtils.mmpat under m5224 and hands the resulting environment to evaluate.
 * evaluate calls matchPattern, which hands the argument list to bindArguments to build a frame. A
 * successful frame is adjoined to the environment before applyRule reads the bindings back. If the
 * pattern fails, the matchDefault branch returns Compound.nil, and Globals.FALSE is the last
 * resort.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{

/// <summary>
/// Declares no fields; every value it uses is looked up in the Environment given to the ClosureAtom
/// base constructor or in the one built from it.
/// </summary>
public class com_ms_win32_GENERIC_MAPPING_GenericExecute : ClosureAtom {

  public com_ms_win32_GENERIC_MAPPING_GenericExecute(Environment env) : base(env)
  {
  }


    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // evaluate reads the list back under the same m5224 key, so the two uses must stay in step.
    Environment matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    return evaluate(matchEnv, globals);
  }


  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Only the head of the m5224 value is examined, so any later elements of args play no part in
    // matching.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutionFrame = null;
    // Matching starts from the empty PairFrame.nil, so the only bindings in a successful frame are
    // the two that bindArguments adds.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // theEmptyStream is the failure signal from matchPattern, and any other result counts as a
    // match.
    if ((solutionFrame = matchPattern(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutionFrame.getHead());
      // applyRule looks its inputs up in this adjoined env, so the adjoin has to happen first.
      return applyRule(env, globals);
    } else 
    if ((solutionFrame = matchDefault(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      // Reached when matchPattern failed, for example when the head has one or three arguments;
      // this branch returns Compound.nil instead of a rewrite.
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutionFrame.getHead());
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    } else 
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }


  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Adds no bindings and returns the frame it was given unchanged, whatever expr is.
      return cframe;
  }


  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyRule(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Applies the value bound to z15229 to a list built from the value of m5230 via cross with
    // consFunc and Compound.nil, passing a null expression. forceAllSolutions drives every
    // solution, and the result is discarded, so this runs only for its effect before the rewrite
    // is built.
    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5230).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
    // For a head (m5258 a b), this applies m5260 to a list holding a, which is bound as z15255. It
    // conses that result onto a list holding the constant z15271 and applies z15231 to the pair,
    // returning (z15231 (m5260 a) z15271).
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15271).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
  }


  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // A null result from wfeFunctorCheckExpression means no match; otherwise the cdr of the
    // checked Compound, the arguments without the functor, goes to bindArguments.
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return bindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); else 
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }


  /// <summary>
  /// For (a b), the frame gains z15255 = a and then z15241 = b. Any other length, including zero,
  /// returns theEmptyStream, so evaluate falls through to its default branch.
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
