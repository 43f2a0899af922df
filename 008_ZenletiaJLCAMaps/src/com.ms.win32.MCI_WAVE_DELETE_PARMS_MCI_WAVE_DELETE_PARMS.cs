/*
 * Rule object that tests whether its first argument is a z112789 functor expression with exactly
 * one argument and, if it is, evaluates a fixed chain of calls looked up in the environment. apply
 * binds the arguments and MatchRules picks a rule. MatchFunctor and BindFunctorArguments check the
 * shape and record bindings in a Frame, which is adjoined to the environment before
 * ApplyConversionRule reads it. When the functor test fails, MatchFallback decides between
 * Compound.nil and Globals.FALSE.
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


   public class com_ms_win32_MCI_WAVE_DELETE_PARMS_MCI_WAVE_DELETE_PARMS : ClosureAtom
   {
      public com_ms_win32_MCI_WAVE_DELETE_PARMS_MCI_WAVE_DELETE_PARMS(Environment env)
         : base(env)
      {
      }

      /// <summary>
      /// Binds the whole argument list to m12756 through MUtils.mmpat and hands the resulting
      /// environment to MatchRules, whose value is returned unchanged.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Environment matchEnv = null;


         matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
         return MatchRules(matchEnv, globals);
      }
      public Flowable MatchRules(Environment env, Globals globals)
      {
         // Only the head of the list bound to m12756 is matched; any further arguments are not
         // examined.
         Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
         Flowable res = null;
         Frame cframe = PairFrame.nil;
         // The functor rule is tried first. A match yields a stream whose head is the binding
         // Frame, and adjoining it to env is what lets later lookups in ApplyConversionRule see
         // the bound names.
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
      /// <summary>
      /// Returns the frame it is given without inspecting expr; MatchRules passes PairFrame.nil
      /// here.
      /// </summary>
      public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
         return cframe;
      }
      /// <summary>
      /// First applies z112761 to a one-element list holding the value of z116199 and forces every
      /// solution, discarding them all; only then is the returned value built.
      /// </summary>
      public Flowable ApplyConversionRule(Environment env, Globals globals)
      {
         (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116199).cross(Compound.consFunc, Compound.nil), null, globals) as Flowable).forceAllSolutions();
         // Evaluated innermost first: z112765 with no arguments, its result alone passed to
         // m12764, that result paired with the constant m16200 for z112763, that result paired
         // with z112793() for m12792, and that result alone passed to z112791.
         return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(
               env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(
                  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
                     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
                           Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16200.cross(Compound.consFunc, Compound.nil)),
                  null, globals).cross(Compound.consFunc,
                  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(
                     Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
               null, globals).cross(Compound.consFunc, Compound.nil),
            null, globals);
      }
      public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         // A null from wfeFunctorCheckExpression is treated as no match; otherwise the arguments
         // after the head (cdr) are bound.
         exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789);
         if (exp != null)
            return BindFunctorArguments((exp as Compound).cdr, cframe, env, globals);
         else
            return KStream.theEmptyStream;
      }
      public Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // Accepts exactly one argument. For (a), the list is non-empty and its cdr is nil, so
         // m12774 is bound to a; for () or (a b) the empty stream is returned.
         if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil)
         {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
            return cframe;
         }
         else
            return KStream.theEmptyStream;
      }
   }
}
