/*
 * Translates one call form into a new call by pattern matching. apply binds the incoming argument
 * list under xxxx.z146341, and Evaluate takes the first element of that list and tries three
 * matchers in a fixed order. The first is a call form whose single argument is a two-part form;
 * both parts are bound into a frame and TranslateCall runs. The second is a bare form with no
 * arguments, which calls the function bound to z146371. Anything else reaches MatchDefault and
 * yields Compound.nil. Each matcher returns KStream.theEmptyStream on failure and a frame on
 * success.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.JLCA.Maps{
public class java_text_CharacterIterator_last : ClosureAtom {
public java_text_CharacterIterator_last(Environment env): base(env){}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   Environment extenv;
   // Evaluate looks up z146341 in the environment returned here, so it relies on mmpat having
   // bound the argument list under that symbol.
   extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
   return this.Evaluate(extenv, globals);
}
public Flowable Evaluate(Environment env, Globals globals) {
   // Only the head of the argument list is examined; later elements are never read by any matcher.
   Sexp wfexS = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
   Flowable lres;
   Frame cframe = PairFrame.nil;
   if((lres = this.MatchCallPattern(wfexS, cframe, env, globals)) != KStream.theEmptyStream) {
      // The head of lres is the matched frame, and adjoining it makes m46360 and z146361 visible
      // to the lookups in TranslateCall.
      env = env.adjoin((Frame)lres.getHead());
      return this.TranslateCall(env, globals);
   } else if((lres = this.MatchEmptyPattern(wfexS, cframe, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)lres.getHead());
      // The no-argument form binds nothing, so z146371 is called with an empty argument list.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Compound.nil, null, globals);
   } else if((lres = this.MatchDefault(wfexS, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)lres.getHead());
      return Compound.nil;
   } else return Globals.FALSE;
}
/// <summary>
/// Hands back the frame it receives, so it acts as the catch-all and has to stay the last branch
/// tried.
/// </summary>
public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
public Flowable MatchEmptyPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
   Sexp op = null;
   // The cdr of the matched compound is the argument list that follows the functor.
   if((op = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null) return this.MatchNoArguments(((Compound)op).cdr, cframe, env, globals);
   else return KStream.theEmptyStream;
}
public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals){
   if(exp == Compound.nil) return cframe;
      else return KStream.theEmptyStream;
}
/// <summary>
/// forceAllSolutions drains the stream from m46404 before the return expression is evaluated, so
/// its effects happen first; its results are discarded.
/// </summary>
public Flowable TranslateCall(Environment env, Globals globals){
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46404).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146405).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // For input z146367(m46364(a, b)) this returns m46406 called with z146433(a) and the
      // constant xxxxx.z146515; each argument list is built by crossing a value onto the tail with
      // consFunc, ending at Compound.nil.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46406).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z146515).cross(Compound.consFunc, Compound.nil)), null, globals);
}
public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
   Sexp op = null;
   if((op = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null) return this.MatchSingleArgument(((Compound)op).cdr, cframe, env, globals);
   else return KStream.theEmptyStream;
}
public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals){
   // A nil list (zero arguments) or a non-nil cdr (two or more) fails.
   if(exp != Compound.nil && exp.cdr == Compound.nil) return this.MatchQualifiedPattern(exp.car, cframe, env, globals);
      else return KStream.theEmptyStream;
}
public Flowable MatchQualifiedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
   Sexp op = null;
   if((op = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null) return this.BindPairArguments(((Compound)op).cdr, cframe, env, globals);
   else return KStream.theEmptyStream;
}
public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals){
   // For (a, b), m46360 is bound to a and z146361 to b; one or three parts fail and add no
   // bindings.
   if(exp.Length()==2) {
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, (Flowable)exp.car));
      exp = exp.cdr;
      // The result of addBinding is reassigned, so this binding is added to the frame that already
      // holds the first.
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, (Flowable)exp.car));
      exp = exp.cdr;
      return cframe;
   }
      else return KStream.theEmptyStream;
}
}}
