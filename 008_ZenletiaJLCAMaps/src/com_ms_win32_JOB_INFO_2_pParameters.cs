/*
 * Acts as a callable closure that rewrites one expression shape. apply binds its arguments through
 * MUtils.mmpat under m5224, and m6680 then tries two clauses in order on the head of that binding.
 * The first clause, m6682 with z16681, accepts a two-argument expression whose functor passes the
 * m5258 check and binds those arguments, while m6684 accepts anything. A first-clause match runs
 * z16683 in the extended environment; otherwise the result is Compound.nil or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.matcher;
   
   
   public class com_ms_win32_JOB_INFO_2_pParameters : ClosureAtom
   {
      
      public com_ms_win32_JOB_INFO_2_pParameters(Environment env) : 
              base(env)
      {
      }
      
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Environment matchEnv = null;
         matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
         return this.m6680(matchEnv, globals);
      }
      
      public Flowable m6680(Environment env, Globals globals)
      {
         Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
         Flowable frame = null;
         Frame cframe = PairFrame.nil;
         // The empty stream signals a failed match; any other result carries the bindings frame as
         // its head, which is adjoined to env before the body runs.
         if ((frame = this.m6682(expr, cframe, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame)frame.getHead());
            return this.z16683(env, globals);
         }
         else
         {
            // The fallback starts from a fresh empty frame, so no bindings from the failed first
            // attempt carry over into it.
            if ((frame = this.m6684(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
               env = env.adjoin((Frame)frame.getHead());
               return Compound.nil;
            }
         }
         return Globals.FALSE;
      }
      
      public Flowable m6684(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
         return cframe;
      }
      
      public Flowable z16683(Environment env, Globals globals)
      {
         // Calls z15229 with m6582 and then with z16437 as the argument list; both results are
         // discarded, and both calls finish before the returned value is built.
         env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
         env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
         // Returns z15231 applied to two items: m5260 applied to the first matched argument, and
         // the constant m3106.
         return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m3106.cross(Compound.consFunc, Compound.nil)), null, globals);
      }
      
      public Flowable m6682(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         // The check yields null when the functor is not m5258; on success the cdr of its result
         // holds the arguments.
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
            return this.z16681(((Compound)exp).cdr, cframe, env, globals);
         return KStream.theEmptyStream;
      }
      
      public Flowable z16681(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // With functor m5258 and arguments (a b), the cdr has length 2, so a binds to z15255 and
         // b to z15241; one or three arguments give the empty stream, and the dispatcher moves on
         // to the fallback clause.
         if (exp.Length() == 2)
         {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
            exp = exp.cdr;
            return cframe;
         }
         return KStream.theEmptyStream;
      }
   }
}
