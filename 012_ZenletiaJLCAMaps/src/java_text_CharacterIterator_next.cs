/*
 * Performs the same three-way dispatch as its sibling maps. A call form whose single argument is a
 * two-part form is translated, a no-argument form calls z146371, and anything else gives
 * Compound.nil. The translation differs from the sibling: the inner m46406 call, here given the
 * constant xxxxx.z146529, is wrapped as the first argument of an outer z146499 call. The result of
 * calling z146501 with no arguments is passed as the second argument. The matchers share one frame
 * per attempt and report failure with KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.JLCA.Maps{
public class java_text_CharacterIterator_next : ClosureAtom {
public java_text_CharacterIterator_next(Environment env): base(env){}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   Environment extenv;
   // The argument list is bound under z146341 so that Evaluate can read it back by lookup.
   extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
   return this.Evaluate(extenv, globals);
}
public Flowable Evaluate(Environment env, Globals globals) {
   // Only the first argument is matched; the rest of the list plays no part.
   Sexp wfexS = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
   Flowable lres;
   Frame cframe = PairFrame.nil;
   // The default branch below accepts any expression, so the two specific patterns must be tried
   // before it.
   if((lres = this.MatchCallPattern(wfexS, cframe, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)lres.getHead());
      return this.TranslateCall(env, globals);
   } else if((lres = this.MatchEmptyPattern(wfexS, cframe, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)lres.getHead());
      // No parts are bound in this case, and z146371 receives Compound.nil as its arguments.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Compound.nil, null, globals);
   } else if((lres = this.MatchDefault(wfexS, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)lres.getHead());
      // The adjoined frame is empty here and nothing reads it before nil is returned.
      return Compound.nil;
   } else return Globals.FALSE;
}
/// <summary>
/// Accepts anything by returning its input frame unchanged.
/// </summary>
public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
public Flowable MatchEmptyPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
   Sexp op = null;
   // Succeeds only when the expression has functor m46370, and then passes on just the arguments
   // after the functor.
   if((op = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null) return this.MatchNoArguments(((Compound)op).cdr, cframe, env, globals);
   else return KStream.theEmptyStream;
}
public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals){
   if(exp == Compound.nil) return cframe;
      else return KStream.theEmptyStream;
}
/// <summary>
/// Order matters: the m46404 call on z146405's value is fully forced before the translated call is
/// built.
/// </summary>
public Flowable TranslateCall(Environment env, Globals globals){
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46404).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146405).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // With input z146367(m46364(a, b)) the result is z146499 called with two values:
      // m46406(z146433(a), z146529) and the result of calling z146501 with no arguments. Only the
      // first bound part, a, is read.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146499).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46406).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z146529).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146501).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}
public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
   Sexp op = null;
   if((op = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null) return this.MatchSingleArgument(((Compound)op).cdr, cframe, env, globals);
   else return KStream.theEmptyStream;
}
public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals){
   // Exactly one argument is required; that argument must itself match the two-part form.
   if(exp != Compound.nil && exp.cdr == Compound.nil) return this.MatchQualifiedPattern(exp.car, cframe, env, globals);
      else return KStream.theEmptyStream;
}
public Flowable MatchQualifiedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
   Sexp op = null;
   if((op = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null) return this.BindPairArguments(((Compound)op).cdr, cframe, env, globals);
   else return KStream.theEmptyStream;
}
public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals){
   // Length must be exactly 2; any other count returns the empty stream and no bindings are made.
   if(exp.Length()==2) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, (Flowable)exp.car));
      exp = exp.cdr;
      // The second part goes to z146361 after exp advances past the first.
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, (Flowable)exp.car));
      exp = exp.cdr;
      return cframe;
   }
      else return KStream.theEmptyStream;
}
}}
