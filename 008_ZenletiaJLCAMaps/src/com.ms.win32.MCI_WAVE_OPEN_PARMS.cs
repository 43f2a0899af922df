/*
 * Rule object whose first rule, MatchAny, returns the frame it receives whatever the argument, so
 * no bindings are added before conversion. When that frame is not the empty stream,
 * ApplyConversionRule runs z112761 on z116245 for its effects. It then returns z112763 applied to
 * m12764's result on z112765(), paired with the constant m16246.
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


   public class com_ms_win32_MCI_WAVE_OPEN_PARMS : ClosureAtom
   {
      public com_ms_win32_MCI_WAVE_OPEN_PARMS(Environment env)
         : base(env)
      {
      }

      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Environment matchEnv = null;


         // Binds the argument list to m12756; MatchRules reads its head.
         matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
         return MatchRules(matchEnv, globals);
      }
      public Flowable MatchRules(Environment env, Globals globals)
      {
         Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
         Flowable res = null;
         Frame cframe = PairFrame.nil;
         // MatchAny is tried with PairFrame.nil; whether this branch runs depends only on that
         // frame not being the empty stream, since the argument is never inspected.
         if ((res = MatchAny(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
      /// <summary>
      /// z112761 is applied to a one-element list of z116245's value, and every solution is forced
      /// and discarded before the result is built.
      /// </summary>
      public Flowable ApplyConversionRule(Environment env, Globals globals)
      {
         (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116245).cross(Compound.consFunc, Compound.nil), null, globals) as Flowable).forceAllSolutions();
         // Innermost first: z112765 with no arguments, its result alone passed to m12764, then
         // that result paired with the constant m16246 for z112763.
         return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
                  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
                     Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16246.cross(Compound.consFunc, Compound.nil)),
               null, globals);
      }
      /// <summary>
      /// Returns the frame it is given without examining expr.
      /// </summary>
      public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
         return cframe;
      }
   }
}
