/*
 * A closure whose only real case accepts any argument. apply binds the arguments under m55802
 * through MUtils.mmpat. evaluate tries matchAny, which does no test, and on success calls the
 * function bound to m55806 with the value that cross yields from xxxxx.z133617, Compound.consFunc
 * and Compound.nil. The branch that returns Compound.nil runs only if matchAny's result equals
 * KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
public class java_util_NoSuchElementException : ClosureAtom {
  public java_util_NoSuchElementException(Zenletia.Kablok.Runtime.evaluator.environments.Environment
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

    // Reads back the value that apply bound and takes its head, although neither matcher here
    // examines it.
    expression = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
    cframe = PairFrame.nil;
    // matchAny comes first and binds no names, so adjoining its frame adds nothing that the lookup
    // of m55806 depends on.
    if ((match = matchAny(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    // Because apply's first parameter is a Compound, the result of cross must be usable as a
    // Compound; null is passed for exp.
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55806)
     .apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxxx.z133617
     .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    else
    if ((match = matchDefault(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }/*evaluate*/

  /// <summary>
  /// Fallback with the same body as matchAny: it returns the given frame and binds nothing.
  /// </summary>
  public Flowable matchDefault(Sexp
   expr, Frame
   cframe, Environment
   env,Globals globals){ return cframe;}/* matchDefault */

  /// <summary>
  /// Accepts every expression without inspecting it and returns the incoming frame unchanged.
  /// </summary>
  public Flowable matchAny(Sexp
   expr, Frame
   cframe, Environment
   env,Globals globals){ return cframe;}/* matchAny */
}/*java_util_NoSuchElementException*/
}/*namespace Zenletia.JLCA.Maps*/
