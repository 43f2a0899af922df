/*
 * Implements a callable closure. Its apply method matches the incoming arguments against a pattern
 * to get a new environment, then tries two rules in order on the head of the value bound under
 * m20458. The first rule whose result is not the empty stream wins: its frame's head is adjoined
 * to the environment and that rule's action runs. When neither rule matches, the result is
 * Globals.FALSE. Both match methods return the frame they receive unchanged.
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


public class java_io_ObjAndPriority : ClosureAtom
{
   public java_io_ObjAndPriority(Environment env) : base(env) { }
   public override Flowable apply(Compound args, Flowable exp, Globals globals)
   {
      Environment env = null;
      // MUtils.mmpat matches args against the pattern named by m20458, starting from the closure's
      // captured environment, and the result is cast to Environment.
      env = (Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, base.env);
      return EvaluateRules(env, globals);

   }
   public Flowable EvaluateRules(Environment env, Globals globals)
   {
      Sexp expr;
      expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
      Flowable bframe;
      Frame cframe = PairFrame.nil;
      
      if ((bframe = MatchFirstRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin(bframe.getHead());
         // The value bound to m24404 is applied with an empty argument list and a null expression,
         // and its result becomes this closure's result.
         return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m24404).apply((Compound)Compound.nil,null, globals);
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
