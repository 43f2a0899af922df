/*
 * Three closure atoms, alike except for one constant each, match a single argument expression and
 * rewrite it through functions looked up in the environment. A call enters at apply, which builds
 * an environment from the incoming arguments and hands it to evaluate. evaluate takes the head of
 * m12756 and tries matchPattern. That step requires the check against z112777 to pass and then
 * exactly two trailing elements, which it binds to z112773 and m12774. On a match the frame is
 * adjoined and evaluateMatched runs z112761 for its effects, then applies z112763 to the
 * transformed first argument paired with the class constant. Otherwise the fallback decides
 * between Compound.nil and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace     Zenletia.JLCA.Maps {
 using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
  /// <summary>
  /// Closure atom whose result, on a successful match, carries the constant m13288 as its second
  /// element.
  /// </summary>
  public class com_ms_win32_LOGFONT_lfOrientation:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
public com_ms_win32_LOGFONT_lfOrientation(Environment env):base (env){
 }
 public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Environment e = null;
 // mmpat works from the argument list and the closure's captured env; evaluate then reads m12756
 // back from the returned environment, so both must use the same name.
 e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
 return evaluate( e, globals);
 }
 public  Flowable evaluate(Environment env, Globals globals) {
 // Only the head of the value bound to m12756 is examined; any further elements play no part in
 // the match.
 Sexp arg = ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead());
 Flowable _result = null; Frame cframe = PairFrame.nil;
 // A result other than the empty stream means the pattern matched; its head is the binding frame,
 // which is adjoined so evaluateMatched can look up z112773 by name.
 if ((_result = matchPattern(arg, cframe, env, globals))!= KStream.theEmptyStream) {env = env.adjoin(((Frame)_result.getHead()));
 return evaluateMatched(env, globals);
 }
 else if ((_result = matchAny(arg, PairFrame.nil, env, globals))!= KStream.theEmptyStream) {env = env.adjoin(((Frame)_result.getHead()));
 return Compound.nil;
 }
 // Reached when neither the pattern nor the fallback produced a frame.
 return Globals.FALSE;
 }
 /// <summary>
 /// Returns the frame it was handed unchanged; evaluate passes PairFrame.nil, so whether this
 /// branch is taken depends on how that value compares with KStream.theEmptyStream.
 /// </summary>
 public  Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
 return cframe;
 }
 public  Flowable evaluateMatched(Environment env, Globals globals) {
 // Applies z112761 to a one-element list holding the value of z113217. forceAllSolutions drains
 // every result before the return expression below is built, and the results themselves are
 // discarded.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113217).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
 // Reads inside out. z112773, the first matched argument, is wrapped as a one-element list and
 // passed to z112779. Its result is consed in front of a one-element list holding m13288. That
 // two-element list is the argument to z112763, whose result is returned, so a match on (x y)
 // gives z112763 the pair (result of z112779 on x, m13288).
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil)),null,globals)).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13288).cross(Compound.consFunc,Compound.nil)),null,globals);
 }
 public  Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
 // wfeFunctorCheckExpression yields null when the check against z112777 fails. Otherwise its
 // result is cast to Compound and only the cdr, the part after the head, goes on to bindArguments.
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return bindArguments((((Compound)exp).cdr), cframe, env, globals);
 else return KStream.theEmptyStream;
 }
 public  Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
 // Exactly two elements are accepted. A tail (a b) binds z112773 to a and m12774 to b, while (a)
 // or (a b c) yields the empty stream, and evaluate then falls back.
 if (exp.Length() == 2 ) {
 // Each addBinding result is reassigned because the returned frame is the one holding the new
 // binding. exp advances with cdr so that the second binding reads the next element.
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car)); exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car)); exp = exp.cdr;
 return cframe;
 } else
 return KStream.theEmptyStream;
 }
}
}
namespace     Zenletia.JLCA.Maps {
 using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
  /// <summary>
  /// Same matching and evaluation as the class above; on a match the constant placed second in the
  /// pair given to z112763 is m13298.
  /// </summary>
  public class com_ms_win32_LOGFONT_lfOutPrecision:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
public com_ms_win32_LOGFONT_lfOutPrecision(Environment env):base (env){
 }
 public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Environment e = null;
 e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
 return evaluate( e, globals);
 }
 public  Flowable evaluate(Environment env, Globals globals) {
 Sexp arg = ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead());
 Flowable _result = null; Frame cframe = PairFrame.nil;
 if ((_result = matchPattern(arg, cframe, env, globals))!= KStream.theEmptyStream) {env = env.adjoin(((Frame)_result.getHead()));
 return evaluateMatched(env, globals);
 }
 else if ((_result = matchAny(arg, PairFrame.nil, env, globals))!= KStream.theEmptyStream) {env = env.adjoin(((Frame)_result.getHead()));
 return Compound.nil;
 }
 return Globals.FALSE;
 }
 public  Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
 return cframe;
 }
 public  Flowable evaluateMatched(Environment env, Globals globals) {
 // Forced first, with its results dropped, so that anything z112761 does happens before z112763 is
 // called.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113217).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
 // Same construction as before: (result of z112779 on the first argument, m13298) is passed to
 // z112763.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil)),null,globals)).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13298).cross(Compound.consFunc,Compound.nil)),null,globals);
 }
 public  Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return bindArguments((((Compound)exp).cdr), cframe, env, globals);
 else return KStream.theEmptyStream;
 }
 public  Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
 // Tails of any length other than two fail here, leaving evaluate to choose between Compound.nil
 // and Globals.FALSE.
 if (exp.Length() == 2 ) {
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car)); exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car)); exp = exp.cdr;
 return cframe;
 } else
 return KStream.theEmptyStream;
 }
}
}
namespace     Zenletia.JLCA.Maps {
 using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
  /// <summary>
  /// Same matching and evaluation again; here the constant paired with the transformed first
  /// argument is m13308.
  /// </summary>
  public class com_ms_win32_LOGFONT_lfPitchAndFamily:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
public com_ms_win32_LOGFONT_lfPitchAndFamily(Environment env):base (env){
 }
 public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Environment e = null;
 e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
 return evaluate( e, globals);
 }
 public  Flowable evaluate(Environment env, Globals globals) {
 Sexp arg = ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead());
 Flowable _result = null; Frame cframe = PairFrame.nil;
 if ((_result = matchPattern(arg, cframe, env, globals))!= KStream.theEmptyStream) {env = env.adjoin(((Frame)_result.getHead()));
 return evaluateMatched(env, globals);
 }
 else if ((_result = matchAny(arg, PairFrame.nil, env, globals))!= KStream.theEmptyStream) {env = env.adjoin(((Frame)_result.getHead()));
 return Compound.nil;
 }
 return Globals.FALSE;
 }
 public  Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
 return cframe;
 }
 public  Flowable evaluateMatched(Environment env, Globals globals) {
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113217).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
 // z112763 receives the two-element list (result of z112779 on z112773's value, m13308) and its
 // result becomes the atom's result.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil)),null,globals)).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13308).cross(Compound.consFunc,Compound.nil)),null,globals);
 }
 public  Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return bindArguments((((Compound)exp).cdr), cframe, env, globals);
 else return KStream.theEmptyStream;
 }
 public  Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
 // The order of bindings follows the tail: the first element goes to z112773, which
 // evaluateMatched reads, and the second goes to m12774.
 if (exp.Length() == 2 ) {
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car)); exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car)); exp = exp.cdr;
 return cframe;
 } else
 return KStream.theEmptyStream;
 }
}
}
