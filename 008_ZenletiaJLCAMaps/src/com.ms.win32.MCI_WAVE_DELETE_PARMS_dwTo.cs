/*
 * Rule object with the same matching flow as the one-argument rule above, but it expects a z112777
 * functor expression with exactly two arguments, bound to z112773 and m12774. On a match,
 * ApplyConversionRule runs z112761 on z116199 for its effects. It then returns z112763 applied to
 * z112779's result on the first bound argument, paired with the constant z114899. When the functor
 * test fails, MatchFallback decides between Compound.nil and Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.matcher;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.evaluator;


   public class com_ms_win32_MCI_WAVE_DELETE_PARMS_dwTo : ClosureAtom
   {
      public com_ms_win32_MCI_WAVE_DELETE_PARMS_dwTo(Environment env)
         : base(env)
      {
      }

      /// <summary>
      /// Binds the whole argument list to m12756 and lets MatchRules choose the result.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Environment matchEnv = null;


         matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
         return MatchRules(matchEnv, globals);
      }
      public Flowable MatchRules(Environment env, Globals globals)
      {
         // Only the head of the argument list is matched against the rules.
         Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
         Flowable res = null;
         Frame cframe = PairFrame.nil;
         // A match yields the binding Frame as the stream's head; adjoining it makes z112773
         // resolvable in ApplyConversionRule.
         if ((res = MatchFunctor(argument, cframe, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame)res.getHead());
            return ApplyConversionRule(env, globals);
         }
         else
            if ((res = MatchFallback(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame)res.getHead());
            return Compound.nil;
         }
         else
            return Globals.FALSE;
      }
      public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
         return cframe;
      }
      public Flowable ApplyConversionRule(Environment env, Globals globals)
      {
         // Side-effect step: z112761 is applied to a one-element list of z116199's value and all
         // its solutions are forced and discarded before the result is built.
         env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116199).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
         // z112779 receives a one-element list of the value bound to z112773 (the first functor
         // argument). Its result and the constant z114899 form a two-element list passed to
         // z112763.
         return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
                  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114899.cross(Compound.consFunc, Compound.nil)),
               null, globals);
      }
      public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         // A null result means exp is not a z112777 expression; otherwise its argument list (cdr)
         // goes to binding.
         exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777);
         if (exp != null)
            return BindFunctorArguments((exp as Compound).cdr, cframe, env, globals);
         else
            return KStream.theEmptyStream;
      }
      public Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // Exactly two arguments are required. For (a b), z112773 is bound to a and m12774 to b;
         // for (a) or (a b c), Length() is not 2 and the empty stream is returned.
         if (exp.Length() == 2)
         {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
            exp = exp.cdr;
            return cframe;
         }
         else
            return KStream.theEmptyStream;
      }
   }
}
