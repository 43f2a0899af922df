/*
 * Implements a closure whose apply method matches its arguments against a pattern to extend the
 * captured environment. It then evaluates two rules in order on the head of the value bound under
 * m20458. A successful first rule calls a function from the environment. A successful second rule
 * only extends the environment and returns an empty list. When neither rule matches, the result is
 * Globals.FALSE. Both match methods hand back the frame they are given.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.JLCA.Maps
{

public class java_io_ObjectInput: ClosureAtom
{
   public java_io_ObjectInput(Environment env) : base(env) { }
   public override Flowable apply(Compound args, Flowable exp, Globals globals)
   {
      Environment env = null;
      env = (Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, base.env);
      return EvaluateRules(env, globals);

   }
   public Flowable EvaluateRules(Environment env, Globals globals)
   {
      Sexp expr;
      expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
      Flowable bframe;
      Frame cframe = PairFrame.nil;
      
      // The second rule is tried only when the first returns the empty stream, so swapping the
      // branches changes which action runs.
      if ((bframe = MatchFirstRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin(bframe.getHead());
         // The function bound to m20462 is applied to the result of combining z120729 with the
         // empty list through Compound.consFunc, with a null expression.
         return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z121729).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null, globals);
      }
      else if ((bframe = MatchSecondRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin(bframe.getHead());
         return Compound.nil;
      }
      else
         return Globals.FALSE;
   }

   public Flowable MatchSecondRule(Sexp expr,Frame cframe, Environment env, Globals globals)
   {
      return cframe;
   }

   public Flowable MatchFirstRule(Sexp expr,Frame cframe, Environment env, Globals globals)
   {
      return cframe;
   }
}
}
