/*
 * A pattern-matching closure with three cases, tried in order. apply binds the arguments under
 * m55802 through MUtils.mmpat, and evaluate matches the head of that value. The first case needs
 * the functor z155823 wrapping exactly one argument, which must itself be functor z155819 with
 * exactly two arguments, bound to z155815 and m55816; it returns the value of m56060. The second
 * case needs the functor m55836 with no arguments and returns the result of calling the value of
 * z155859 with an empty argument list. When both fail, the default returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
public class java_util_MissingResourceException_getClassName : ClosureAtom {
  public java_util_MissingResourceException_getClassName(Zenletia.Kablok.Runtime.evaluator.environments.Environment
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

    // Only the head of the value bound by apply is matched against the patterns.
    expression = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
    cframe = PairFrame.nil;
    // The order of the branches matters: the default accepts anything, so it must come last or the
    // two real patterns would never be reached.
    if ((match = matchFirstPattern(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
    }
    else
    if ((match = matchSecondPattern(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    // Calls whatever z155859 is bound to, with Compound.nil as the argument list and null in the
    // exp slot; no value from the matched frame is passed to it.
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
  /// Fallback that returns the given frame untouched, binding no names.
  /// </summary>
  public Flowable matchDefault(Sexp
   expr, Frame
   cframe, Environment
   env,Globals globals){ return cframe;}/* matchDefault */

  public Flowable matchSecondPattern(Sexp
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // Accepts only the functor m55836 and leaves the argument check to
    // matchSecondPatternArguments.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55836)) != null) return matchSecondPatternArguments(((Compound)exp).cdr, cframe, env, globals);
     else return KStream.theEmptyStream;
  }/*matchSecondPattern*/

  public Flowable matchSecondPatternArguments(Compound
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // Reference comparison with Compound.nil: any argument at all, even one, makes the second
    // pattern fail.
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
    // Exactly one argument: the list must be non-empty and its tail nil. That single element, not
    // the list, goes on to matchInnerPattern, so the pattern is a nested call.
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return matchInnerPattern(exp.car, cframe, env, globals);
     else return KStream.theEmptyStream;
  }/*matchFirstPatternArguments*/

  public Flowable matchInnerPattern(Sexp
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // The nested expression must carry the functor z155819 before its own arguments are bound.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null) return bindInnerPatternArguments(((Compound)exp).cdr, cframe, env, globals);
     else return KStream.theEmptyStream;
  }/*matchInnerPattern*/

  public Flowable bindInnerPatternArguments(Compound
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // Exactly two arguments, bound in order to z155815 and then m55816. A list of one or three
    // returns theEmptyStream, and that makes the whole first pattern fail.
    if (exp.Length() == 2) {    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, exp.car));
    exp = exp.cdr;
    return cframe;
    }
    else return KStream.theEmptyStream;
  }/*bindInnerPatternArguments*/
}/*java_util_MissingResourceException_getClassName*/
}/*namespace Zenletia.JLCA.Maps*/
