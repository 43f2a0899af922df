/*
 * Provides a closure that matches one expression form and rewrites it. apply binds the incoming
 * arguments through MUtils.mmpat under m5224, and m6698 tests the head of that binding against two
 * clauses in turn. m6700 and z16699 accept an expression whose functor passes the m5258 check and
 * that has exactly two arguments, binding them to variables. m6702 accepts any expression. A match
 * on the first clause runs z16701 with the new bindings; the fallback yields Compound.nil, and
 * Globals.FALSE ends the call when neither clause succeeds.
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
   
   
   public class com_ms_win32_JOB_INFO_2_pPrintProcessor : ClosureAtom
   {
      
      public com_ms_win32_JOB_INFO_2_pPrintProcessor(Environment env) : 
              base(env)
      {
      }
      
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Environment matchEnv = null;
         matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
         return this.m6698(matchEnv, globals);
      }
      
      public Flowable m6698(Environment env, Globals globals)
      {
         Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
         Flowable frame = null;
         Frame cframe = PairFrame.nil;
         // A result other than the empty stream holds the bindings frame as its head; that frame
         // extends env so z16701 can look up the matched arguments.
         if ((frame = this.m6700(expr, cframe, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame)frame.getHead());
            return this.z16701(env, globals);
         }
         else
         {
            // This clause gets its own empty frame rather than reusing cframe, keeping it
            // independent of the failed first attempt.
            if ((frame = this.m6702(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
               env = env.adjoin((Frame)frame.getHead());
               return Compound.nil;
            }
         }
         return Globals.FALSE;
      }
      
      public Flowable m6702(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
         return cframe;
      }
      
      public Flowable z16701(Environment env, Globals globals)
      {
         // Invokes z15229 twice, first on m6582 and then on z16437; the return values are thrown
         // away, and forcing all solutions completes both calls before the result is built.
         env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
         env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
         // The result is z15231 applied to two items: m5260 applied to the first matched argument,
         // and the constant m3136.
         return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m3136.cross(Compound.consFunc, Compound.nil)), null, globals);
      }
      
      public Flowable m6700(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         // A null result means the functor did not match m5258; otherwise the arguments are read
         // from the cdr of the returned compound.
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
            return this.z16699(((Compound)exp).cdr, cframe, env, globals);
         return KStream.theEmptyStream;
      }
      
      public Flowable z16699(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // For arguments (a b) the length is 2, so a goes to z15255 and b to z15241; any other
         // count returns the empty stream and sends control to the fallback clause.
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
