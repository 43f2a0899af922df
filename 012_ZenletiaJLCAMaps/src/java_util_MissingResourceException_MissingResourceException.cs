/*
 * Implements a callable closure that matches its argument against one fixed shape. apply binds the
 * incoming arguments under m55802 through MUtils.mmpat, and evaluate then matches the head of that
 * value. evaluate tries matchFirstPattern first and matchDefault second, taking the first result
 * that is not KStream.theEmptyStream. The first pattern needs the functor z155823 followed by
 * exactly four arguments, bound in order to m55816, m56056, z156057 and z156875. On that match the
 * result is the value of m56060 in the environment extended with those bindings; otherwise the
 * default yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
public class java_util_MissingResourceException_MissingResourceException : ClosureAtom {
  public java_util_MissingResourceException_MissingResourceException(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env): base(env){ }

  public override Flowable apply(Compound
   args, Flowable exp,Globals globals){
    Zenletia.Kablok.Runtime.evaluator.environments.Environment
     boundEnv = null;

    // evaluate reads the arguments back from the returned environment under m55802, so apply and
    // evaluate must agree on that name.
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

    // Only the head of the bound value is matched; any later elements of the argument list are not
    // examined.
    expression = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
    // Every pattern attempt starts from the empty frame PairFrame.nil, so bindings from a failed
    // pattern cannot carry into the next one.
    cframe = PairFrame.nil;
    // The match result's head is cast to a Frame and adjoined to env, so the names bound by the
    // pattern become visible to the lookup that follows.
    if ((match = matchFirstPattern(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
    }
    else
    if ((match = matchDefault(expression, cframe, env, globals)) != KStream.theEmptyStream) {    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }/*evaluate*/

  /// <summary>
  /// Does no test and hands back the frame it was given, so it binds nothing and accepts any
  /// expression.
  /// </summary>
  public Flowable matchDefault(Sexp
   expr, Frame
   cframe, Environment
   env,Globals globals){ return cframe;}/* matchDefault */

  public Flowable matchFirstPattern(Sexp
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // A null from the functor check means no match; otherwise the checked expression is treated as
    // a Compound and only its cdr, the arguments, goes on to binding.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155823)) != null) return bindFirstPatternArguments(((Compound)exp).cdr, cframe, env, globals);
     else return KStream.theEmptyStream;
  }/*matchFirstPattern*/

  public Flowable bindFirstPatternArguments(Compound
   exp, Frame
   cframe, Environment
   env,Globals globals){
    // Requires exactly four arguments: a list of three or five returns theEmptyStream. addBinding
    // returns the extended frame, so cframe is reassigned each time before stepping to the next
    // cdr.
    if (exp.Length() == 4) {    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56056, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z156057, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z156875, exp.car));
    exp = exp.cdr;
    return cframe;
    }
    else return KStream.theEmptyStream;
  }/*bindFirstPatternArguments*/
}/*java_util_MissingResourceException_MissingResourceException*/
}/*namespace Zenletia.JLCA.Maps*/
