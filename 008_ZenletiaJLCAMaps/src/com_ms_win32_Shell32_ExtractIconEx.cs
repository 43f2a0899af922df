/*
 * Implements a callable closure that destructures the value bound to Symbols.m8 and, when it has
 * the expected shape, runs a fixed series of calls built from its parts. The expression must pass
 * WfeHelper.wfeFunctorCheckExpression against Symbols.m232, and the cdr of the checked result must
 * hold six elements. The first of these must pass the same check against Symbols.m30 with a
 * two-element cdr, and exactly five more must follow. Each matching helper returns a Frame of
 * bindings on success, or KStream.theEmptyStream on failure. The step from the first element to
 * the remaining five goes through flatmap and re-enters this object's call with label 0. On
 * success m4752 evaluates against the extended environment; otherwise the m4754 fallback decides
 * between Compound.nil and Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps{
using System;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using ExtraSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;

/// <summary>
/// Every helper below threads the same four values (expression, frame so far, environment,
/// globals), so each can be called from m4746 or resumed from call.
/// </summary>
public  class com_ms_win32_Shell32_ExtractIconEx : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

  /// <summary>
  /// The environment given here is the env that apply later reads when matching incoming arguments
  /// against Symbols.m8.
  /// </summary>
  public com_ms_win32_Shell32_ExtractIconEx(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      : base(env){
    
  }

   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Environment newE = null;
    // Binds the call's arguments against the pattern Symbols.m8 in the closure's own environment;
    // the resulting environment is what m4746 searches for Symbols.m8.
    newE =  Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m8, args, env);
    return m4746(newE, globals);
  }

  /// <summary>
  /// Tries the structured match first and the fallback second, so a value that passes z14751 never
  /// reaches m4754.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4746(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Only the head of the value bound to Symbols.m8 is destructured; any further solutions in
    // that value are not examined here.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeexp_a = env.lookupVariable(Symbols.m8).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmexp_a = null;
    // Matching starts from an empty frame, and each successful helper returns this frame with its
    // new bindings added.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Failure is signalled by returning the shared KStream.theEmptyStream instance, so the test
    // compares references rather than contents.
    if ((stmexp_a = z14751(wfeexp_a, _cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // The head of the returned stream is taken as the frame of bindings. Adjoining it makes
        // Symbols.m2118, z12119, m2120, z13511, z14395, m26 and z127 visible to lookupVariable in
        // m4752.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stmexp_a.getHead());
        return m4752(env, globals);
      }
    else {
      // Reached only when z14751 yields the empty stream, for example when the cdr has a length
      // other than six or the first element fails its own check.
      if ((stmexp_a = m4754(wfeexp_a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stmexp_a.getHead());
          // In this branch the match only selects the result; no further calls are evaluated.
          return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }
    // Returned when neither the structured match nor the fallback produces a non-empty result.
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }

  /// <summary>
  /// Ignores expr, env and globals and hands back the frame it was given; m4746 passes
  /// PairFrame.nil.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4754(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    return cframe;
  }

  /// <summary>
  /// Runs eight calls only for their effects, then builds and returns one nested call. Every
  /// argument list is formed by cross with Compound.consFunc onto Compound.nil, or onto a list
  /// built the same way.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4752(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Each of the seven calls on Symbols.z113 takes one argument, and forceAllSolutions evaluates
    // it fully before the next begins. The returned streams are discarded, and the calls run in
    // the order written.
    env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z14643).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m4644).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z14645).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m2524).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m4646).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z14647).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m4648).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    // Symbols.m26 holds the first element of the m30 term's cdr, bound by m4748.
    env.lookupVariable(Symbols.m4234).apply(env.lookupVariable(Symbols.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    // The returned value has the shape z1235(m16(z117(m18()), ExtraSymbols.z14753),
    // m236(m32(m2118), m32(z12119), m32(m2120), m32(z13511), m32(z14395))). The five m32 calls
    // take the trailing elements in the order z14747 bound them, so reordering those bindings
    // reorders the arguments of m236.
    return env.lookupVariable(Symbols.z1235).apply(env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.z117).apply(env.lookupVariable(Symbols.m18).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ExtraSymbols.z14753).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m236).apply(env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m2118).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.z12119).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m2120).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.z13511).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.z14395).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
  }

  /// <summary>
  /// Passes the cdr of the checked expression to m4750, or returns the empty stream if the check
  /// against Symbols.m232 yields null.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14751(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.m232)) != null) return m4750(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
  else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); } 
                  /// <summary>
                  /// An empty list fails at once. Otherwise the first element is matched by z14749,
                  /// and each resulting frame goes to a GenericInternalFunction with label 0 and
                  /// state {cdr, env, globals}. That function resumes in call, which then matches
                  /// the remaining elements against that frame.
                  /// </summary>
                  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4750(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z14749(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
  else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        

  /// <summary>
  /// Requires exactly five elements and binds them in order. For a list (a b c d e), m2118=a,
  /// z12119=b, m2120=c, z13511=d and z14395=e, added to the frame that already holds m26 and z127.
  /// Any other length gives the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14747(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp.Length() == 5) {
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m2118, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
  exp = exp.cdr;
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z12119, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
  exp = exp.cdr;
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m2120, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
  exp = exp.cdr;
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z13511, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
  exp = exp.cdr;
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z14395, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
  exp = exp.cdr;
  return cframe; }
  else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }

  /// <summary>
  /// Mirrors z14751 but checks against Symbols.m30 and passes the cdr to m4748.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14749(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.m30)) != null) return m4748(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
  else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); } 
                  /// <summary>
                  /// Requires exactly two elements. For (p q), it binds m26=p and z127=q; one or
                  /// three elements give the empty stream.
                  /// </summary>
                  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4748(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp.Length() == 2) {
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m26, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
  exp = exp.cdr;
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z127, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
  exp = exp.cdr;
  return cframe; }
  else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }


  /// <summary>
  /// Continuation dispatcher for the GenericInternalFunction created in m4750. The state array is
  /// laid out as {remaining elements, environment, globals}, and arg is the frame produced by
  /// z14749.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
    switch (label) { 
                // The frame arrives as arg, so bindings from the first element carry into z14747.
                case  0 : result=z14747((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ],(Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]);break;
                // Any other label leaves result null; m4750 only creates label 0.
                default : 
       break;
    } 
    return result;
  }

}

}
