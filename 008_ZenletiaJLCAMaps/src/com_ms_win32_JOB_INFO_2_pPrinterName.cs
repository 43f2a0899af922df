/*
 * Implements a closure that recognises one expression pattern and produces a rewritten form. apply
 * binds its arguments through MUtils.mmpat under m5224, and z16689 tries two clauses in order
 * against the head of that binding. z16691 and m6690 accept a two-argument expression whose
 * functor passes the m5258 check, recording both arguments in a frame. z16693 accepts any
 * expression. On a first-clause match m6692 builds the result from the bindings; otherwise the
 * answer is Compound.nil or Globals.FALSE.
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
   
   
   public class com_ms_win32_JOB_INFO_2_pPrinterName : ClosureAtom
   {
      
      public com_ms_win32_JOB_INFO_2_pPrinterName(Environment env) : 
              base(env)
      {
      }
      
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Environment matchEnv = null;
         matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
         return this.z16689(matchEnv, globals);
      }
      
      public Flowable z16689(Environment env, Globals globals)
      {
         Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
         Flowable frame = null;
         Frame cframe = PairFrame.nil;
         // The empty stream marks failure; on success the head of the returned value is the frame,
         // adjoined to env so that m6692 can see the bound arguments.
         if ((frame = this.z16691(expr, cframe, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame)frame.getHead());
            return this.m6692(env, globals);
         }
         else
         {
            // A fresh empty frame is passed here, so the fallback does not inherit any partial
            // bindings from the first clause.
            if ((frame = this.z16693(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
               env = env.adjoin((Frame)frame.getHead());
               return Compound.nil;
            }
         }
         return Globals.FALSE;
      }
      
      public Flowable z16693(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
         return cframe;
      }
      
      public Flowable m6692(Environment env, Globals globals)
      {
         // z15229 is called on m6582 and then on z16437; their return values are discarded, and
         // both calls complete before the result below is built.
         env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
         env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
         // Returns z15231 applied to two items: m5260 applied to the first matched argument, and
         // the constant m3126.
         return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m3126.cross(Compound.consFunc, Compound.nil)), null, globals);
      }
      
      public Flowable z16691(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         // When the functor is not m5258 the check returns null and this clause fails; otherwise
         // the cdr of its result lists the arguments.
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
            return this.m6690(((Compound)exp).cdr, cframe, env, globals);
         return KStream.theEmptyStream;
      }
      
      public Flowable m6690(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // Given arguments (a b), the length is 2, so a binds to z15255 and b to z15241; a count
         // of one or three yields the empty stream and the fallback clause is tried.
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
