/*
 * A closure that dispatches on the shape of its single bound argument. apply stores the arguments
 * under m55802 via MUtils.mmpat, and evaluate matches that value's head against three cases in
 * turn. A z155823 call whose sole argument is a two-argument z155819 call binds z155815 and
 * m55816, then returns m56060 from the extended environment. A bare m55836 call with no arguments
 * invokes the function bound to z155859 with no arguments. Anything else reaches the default,
 * which yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
public class java_util_MissingResourceException_getKey : ClosureAtom {
  public java_util_MissingResourceException_getKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env): base(env){ }

  public override Flowable apply(Compound
   args, Flowable exp,Globals globals){
    Zenletia.Kablok.Runtime.evaluator.environments.Environment
     boundEnv = null;

    boundEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, env);
    return evaluate(boundEnv, globals);
  }

  public Flowable evaluate(Environment
   env,Globals globals){
    Sexp
     expression = null;
    Flowable
     match = null;
    Frame
     cframe = null;

    // evaluate depends on apply having bound m55802; only the head of that value is inspected.
    expression = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
    // Each pattern gets a fresh empty frame, so a partly matched first pattern leaves no bindings
    // behind for the second.
    cframe = PairFrame.nil;
    // A result counts as a match when it is not KStream.theEmptyStream; its head is the binding
    // frame, which is adjoined before the lookup.
    if ((match = matchFirstPattern(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
    }
    else
    if ((match = matchSecondPattern(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    // The function found under z155859 is called with Compound.nil as its arguments and null for
    // exp; the result of that call is returned as is.
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155859)
     .apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
    }
    else
    if ((match = matchDefault(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }/*evaluate*/

  /// <summary>
  /// Does no test on expr and returns the frame unchanged, so it matches every expression and binds
  /// nothing.
  /// </summary>
  public Flowable matchDefault(Sexp
   expr, Frame
   cframe, Environment
   env,Globals globals){ return cframe;}/* matchDefault */

  public Flowable matchSecondPattern(Sexp
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // Requires the functor m55836; a null from the check means this pattern does not apply.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55836)) != null) return matchSecondPatternArguments(((Compound)exp).cdr, cframe, env, globals);
     else return KStream.theEmptyStream;
  }/*matchSecondPattern*/

  public Flowable matchSecondPatternArguments(Compound
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // Succeeds only when no arguments follow the functor; any element in the list returns
    // theEmptyStream.
    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
     else return KStream.theEmptyStream;
  }/*matchSecondPatternArguments*/

  public Flowable matchFirstPattern(Sexp
   exp, Frame
   cframe, Environment
   env,Globals globals){
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155823)) != null) return matchFirstPatternArguments(((Compound)exp).cdr, cframe, env, globals);
     else return KStream.theEmptyStream;
  }/*matchFirstPattern*/

  public Flowable matchFirstPatternArguments(Compound
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // The outer call must have exactly one argument, so both an empty list and a two-element list
    // fail. The single argument is itself matched as an inner call.
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return matchInnerPattern(exp.car, cframe, env, globals);
     else return KStream.theEmptyStream;
  }/*matchFirstPatternArguments*/

  public Flowable matchInnerPattern(Sexp
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // The inner call must use the functor z155819; its cdr then holds the arguments to bind.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null) return bindInnerPatternArguments(((Compound)exp).cdr, cframe, env, globals);
     else return KStream.theEmptyStream;
  }/*matchInnerPattern*/

  public Flowable bindInnerPatternArguments(Compound
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // Binds the first of exactly two arguments to z155815 and the second to m55816, reassigning
    // cframe after each addBinding. Any other count returns theEmptyStream.
    if (exp.Length() == 2) {    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, exp.car));
    exp = exp.cdr;
    return cframe;
    }
    else return KStream.theEmptyStream;
  }/*bindInnerPatternArguments*/
}/*java_util_MissingResourceException_getKey*/
}/*namespace Zenletia.JLCA.Maps*/
