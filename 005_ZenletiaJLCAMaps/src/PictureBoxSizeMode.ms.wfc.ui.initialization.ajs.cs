/*
 * Rewrites two PictureBoxSizeMode forms by pattern matching on the arguments of a closure call.
 * Each apply binds the call's arguments to z140913 through MUtils.mmpat. It then tries its case
 * matchers in order: the first one that does not return KStream.theEmptyStream has its frame
 * adjoined to the environment and its body evaluated. A fallback case yields Compound.nil, and
 * Globals.FALSE comes back if no case matches.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps {
  public class com_ms_wfc_ui_PictureBoxSizeMode : ClosureAtom {
    public com_ms_wfc_ui_PictureBoxSizeMode(Environment env) : base(env) {
    }
    /// <summary>
    /// The body gets the environment from mmpat, so it finds the bound arguments and its closures
    /// there.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment matchEnv = null;
      matchEnv = MUtils.mmpat(SymbolHolders.PictureBoxSymbols.z140913, args, env);
      return EvaluateBody(matchEnv, globals);
    }
    public Flowable EvaluateBody(Environment env, Globals globals) {
      Sexp expr = env.lookupVariable(SymbolHolders.PictureBoxSymbols.z140913).getHead();
      Flowable solution = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
      // MatchTrueCase returns the frame it is given and never inspects expr. So this branch runs
      // whenever PairFrame.nil is not the empty stream.
      if ((solution = MatchTrueCase(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
        return env.lookupVariable(SymbolHolders.PictureBoxSymbols.z140917).apply(SymbolHolders.SymbolHolder.m40892.cross(Compound.consFunc, Compound.nil), null, globals);
      } else if ((solution = MatchFalseCase(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
        return Compound.nil;
      }
      // Reached only when both matchers return the empty stream.
      return Globals.FALSE;
    }
    public Flowable MatchFalseCase(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
      return cframe;
    }
    public Flowable MatchTrueCase(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
      return cframe;
    }
  }
  public class com_ms_wfc_ui_PictureBoxSizeMode_AUTO_SIZE : ClosureAtom {
    public com_ms_wfc_ui_PictureBoxSizeMode_AUTO_SIZE(Environment env) : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment matchEnv = null;
      matchEnv = MUtils.mmpat(SymbolHolders.PictureBoxSymbols.z140913, args, env);
      return EvaluateAutoSize(matchEnv, globals);
    }
    public Flowable EvaluateAutoSize(Environment env, Globals globals) {
      Sexp expr = env.lookupVariable(SymbolHolders.PictureBoxSymbols.z140913).getHead();
      Flowable solution = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
      // The argument matcher returns a frame only on success. On failure it returns the empty
      // stream, and the fallback is tried from a fresh PairFrame.nil.
      if ((solution = MatchAutoSizeArguments(expr, cframe, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
        return ApplyAutoSizeLayout(env, globals);
      } else if ((solution = MatchAutoSizeFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
        return Compound.nil;
      }
      return Globals.FALSE;
    }
    public Flowable MatchAutoSizeFallback(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
      return cframe;
    }
    public Flowable ApplyAutoSizeLayout(Environment env, Globals globals) {
      // Each forceAllSolutions runs its call to completion and drops the result. So m40930 runs on
      // the value bound to m40924, then z140931 runs, and both finish before the returned
      // expression is built.
      env.lookupVariable(SymbolHolders.PictureBoxSymbols.m40930).apply(env.lookupVariable(SymbolHolders.PictureBoxSymbols.m40924).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      env.lookupVariable(SymbolHolders.PictureBoxSymbols.z140931).apply(Compound.nil, null, globals).forceAllSolutions();
      // The argument to m40932 is built inside out. First z140917 is applied to z14825. Then
      // m40934 is applied four times, each time to the previous result crossed with one more
      // symbol: m4826, z14827, z140935, then z120319. The result of the zero-argument call to
      // z140933 heads that list.
      return env.lookupVariable(SymbolHolders.PictureBoxSymbols.m40932).apply(env.lookupVariable(SymbolHolders.PictureBoxSymbols.z140933).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolHolders.PictureBoxSymbols.m40934).apply(env.lookupVariable(SymbolHolders.PictureBoxSymbols.m40934).apply(env.lookupVariable(SymbolHolders.PictureBoxSymbols.m40934).apply(env.lookupVariable(SymbolHolders.PictureBoxSymbols.m40934).apply(env.lookupVariable(SymbolHolders.PictureBoxSymbols.z140917).apply(SymbolHolders.SymbolHolder.z14825.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, SymbolHolders.SymbolHolder.m4826.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, SymbolHolders.SymbolHolder.z14827.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, SymbolHolders.SymbolHolder.z140935.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, SymbolHolders.SymbolHolder.z120319.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    }
    public Flowable MatchAutoSizeArguments(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
      // WfeHelper returns null unless exp has functor m40928, which gives the empty stream below.
      // Otherwise only the arguments after the functor reach BindTwoArguments.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolHolders.PictureBoxSymbols.m40928)) != null)
        return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }
    public Flowable BindTwoArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
      // Exactly two arguments are needed. For an m40928 call with arguments a and b, m40924 is
      // bound to a and z140925 to b. Any other count returns the empty stream, so the fallback
      // case applies.
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolHolders.PictureBoxSymbols.m40924, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolHolders.PictureBoxSymbols.z140925, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
  }
}
