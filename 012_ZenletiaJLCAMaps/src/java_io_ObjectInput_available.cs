/*
 * Implements a closure that chooses its result from the shape of an expression, using three rules
 * tried in order. The first rule accepts a compound headed by z120477 with exactly one argument.
 * That argument must itself be headed by m20474 with exactly two arguments, which are bound to
 * m20470 and z120471, and the rule returns the value of z120507. The second rule accepts z120497
 * with no arguments and applies the function bound to m20498. The third rule returns an empty
 * list, and if no rule matches the result is Globals.FALSE.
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

public class java_io_ObjectInput_available: ClosureAtom
{
   public java_io_ObjectInput_available(Environment env) : base(env) { }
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
      
      // The cframe variable is never reassigned in this method, so the first two rules each start
      // matching from the empty PairFrame.
      if ((bframe = MatchFirstRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin(bframe.getHead());
         return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
      }
      else if ((bframe = MatchSecondRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin(bframe.getHead());
         return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply((Compound)Compound.nil,null, globals);
      }
      else if ((bframe = MatchThirdRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin(bframe.getHead());
         return Compound.nil;
      }
      else
         return Globals.FALSE;
   }

   public Flowable MatchThirdRule(Sexp expr,Frame cframe, Environment env, Globals globals)
   {
      return cframe;
   }

   public Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      // wfeFunctorCheckExpression returning null means exp is not headed by the given functor.
      // Otherwise the returned value is cast to Compound, and its cdr holds the arguments.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
         return MatchSecondRuleArguments(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   public Flowable MatchSecondRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
   {
      // Only an empty argument list matches. Any argument at all makes this rule fail with the
      // empty stream.
      if (exp == Compound.nil)
         return cframe;
      else
         return KStream.theEmptyStream;
   }

   public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
         return MatchFirstRuleArguments(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   public Flowable MatchFirstRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
   {
      // Exactly one argument is required. A nil list fails, and so does a list with a second
      // element; the single car is then matched as a nested expression.
      if (exp != Compound.nil && exp.cdr == Compound.nil)
         return MatchInnerExpression(exp.car, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   public Flowable MatchInnerExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
         return BindInnerArguments(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   public Flowable BindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
   {
      // The arguments are bound in order, the first to m20470 and the second to z120471. A list of
      // length one or three fails with the empty stream.
      if (exp.Length() == 2)
      {
         // Each addBinding result is assigned back to cframe, so the second binding is added on
         // top of the first. The frame holding both bindings is what EvaluateRules adjoins to the
         // environment.
         cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable)exp.car));
         exp = exp.cdr;
         cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable)exp.car));
         exp = exp.cdr;
         return cframe;
      }
      else
         return KStream.theEmptyStream;
   }
}
}
