/*
 * Implements a callable closure that matches its argument list, takes one expression from the
 * match and destructures it into named bindings, then builds a result from them. apply binds the
 * arguments into an environment, and m13538 tries m13544 on the expression. m13544 checks the
 * outer functor. It matches the first argument through z113541 and m13540, and the remaining four
 * through z113539, which it reaches by a flatmap continuation that call label 0 dispatches. On a
 * match the frame is adjoined to the environment and z113545 computes the value; otherwise a
 * fallback yields Compound.nil or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.utils;
   
   
   public class com_ms_win32_LPMMIOPROC_callback : ClosureAtom
   {
      
      public com_ms_win32_LPMMIOPROC_callback(Environment @env) : 
              base(env)
      {
      }
      
      public override Flowable apply(Compound @args, Flowable @exp, Globals @globals)
      {
         Environment @Env = null;
         // mmpat matches args against the pattern named by m12756, using the env member inherited
         // from the base class; m13538 then reads m12756 back from the resulting environment.
         @Env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, @args, @env);
         return this.m13538(@Env, @globals);
      }
      
      public Flowable m13538(Environment @env, Globals @globals)
      {
         // getHead takes the first element of that binding's value as the expression to
         // destructure.
         Sexp @expr = @env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
         Flowable @eval = null;
         Frame @cframe = PairFrame.nil;
         // Matches an expression shaped like (z112789 (z112777 a b) c d e f): five arguments, the
         // first itself a two-argument compound under functor z112777.
         if ((@eval = this.m13544(@expr, @cframe, @env, @globals)) != @KStream.theEmptyStream)
         {
            // Only the first frame of the result stream is adjoined; any further solutions are
            // ignored.
            @env = @env.adjoin(((Frame)(@eval.getHead())));
            return this.z113545(@env, @globals);
         }
         else 
            if ((@eval = this.m13546(@expr, PairFrame.nil, @env, @globals)) != @KStream.theEmptyStream)
         {
            @env = @env.adjoin(((Frame)(@eval.getHead())));
            return Compound.nil;
         }
         else 
            return Globals.FALSE;
      }
      
      public Flowable m13546(Sexp @expr, Frame @cframe, Environment @env, Globals @globals)
      {
         return @cframe;
      }
      
      /// <summary>
      /// Needs the environment to hold the bindings made by m13540 and z113539; without the adjoin
      /// in m13538 these lookups would not see the matched parts.
      /// </summary>
      public Flowable z113545(Environment @env, Globals @globals)
      {
         // Applies z112761 to an argument list built from m13530 with cross and consFunc; the
         // result is passed to forceAllSolutions and discarded, and this runs before the return
         // value is built.
         @env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13530).cross(@Compound.consFunc, @Compound.nil), null, @globals).forceAllSolutions();
         // Same as above with z113531, run after the m13530 call.
         @env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113531).cross(@Compound.consFunc, @Compound.nil), null, @globals).forceAllSolutions();
         // Returns m12792 applied to two items: z112763 of [z112779(z112773), the literal z11917],
         // and z112793 of z112779 applied to each of z112833, m12834, z112835 and m13542, in that
         // order.
         return @env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(@Compound.consFunc, @Compound.nil), null, @globals).cross(@Compound.consFunc, ((Sexp)(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917)).cross(@Compound.consFunc, @Compound.nil)), null, @globals).cross(@Compound.consFunc, @env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross(@Compound.consFunc, @Compound.nil), null, @globals).cross(@Compound.consFunc, @env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross(@Compound.consFunc, @Compound.nil), null, @globals).cross(@Compound.consFunc, @env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835).cross(@Compound.consFunc, @Compound.nil), null, @globals).cross(@Compound.consFunc, @env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(@env.lookupVariable(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542).cross(@Compound.consFunc, @Compound.nil), null, @globals).cross(@Compound.consFunc, @Compound.nil)))), null, @globals).cross(@Compound.consFunc, @Compound.nil)), null, @globals);
      }
      
      public Flowable m13544(Sexp @exp, Frame @cframe, Environment @env, Globals @globals)
      {
         // wfeFunctorCheckExpression gives null when the functor does not match, which yields the
         // empty stream; on a match its cdr is the argument list.
         if ((@exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(@exp, @pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
            return this.z113543(((Compound)(@exp)).cdr, @cframe, @env, @globals);
         else 
            return @KStream.theEmptyStream;
      }
      
      public Flowable z113543(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
      {
         // Each frame from matching the first argument is fed by flatmap into call label 0
         // together with the remaining arguments. The state order [cdr, env, globals] must match
         // the indexes used in call.
         if (@exp != @Compound.nil)
            return this.z113541(@exp.car, @cframe, @env, @globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 0, new object[] {
                        @exp.cdr, 
                        @env, 
                        @globals}))));
         else 
            return @KStream.theEmptyStream;
      }
      
      public Flowable z113539(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
      {
         // Exactly four arguments must remain after the first. With five in total, the cdr has
         // length 4 and binds; with six it has length 5, and the empty stream is returned.
         if (@exp.Length() == 4)
         {
            // Bindings extend the frame already holding z112773 and m12774, so a full match
            // carries six names.
            @cframe = @cframe.addBinding(new Binding(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, ((Flowable)(@exp.car))));
            @exp = @exp.cdr;
            @cframe = @cframe.addBinding(new Binding(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, ((Flowable)(@exp.car))));
            @exp = @exp.cdr;
            @cframe = @cframe.addBinding(new Binding(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835, ((Flowable)(@exp.car))));
            @exp = @exp.cdr;
            @cframe = @cframe.addBinding(new Binding(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542, ((Flowable)(@exp.car))));
            @exp = @exp.cdr;
            return @cframe;
         }
         else 
            return @KStream.theEmptyStream;
      }
      
      public Flowable z113541(Sexp @exp, Frame @cframe, Environment @env, Globals @globals)
      {
         // The first argument must itself be a compound headed by z112777.
         if ((@exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(@exp, @pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
            return this.m13540(((Compound)(@exp)).cdr, @cframe, @env, @globals);
         else 
            return @KStream.theEmptyStream;
      }
      
      public Flowable m13540(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
      {
         // The inner compound must have exactly two arguments, bound to z112773 and m12774 in
         // order.
         if (@exp.Length() == 2)
         {
            @cframe = @cframe.addBinding(new Binding(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, ((Flowable)(@exp.car))));
            @exp = @exp.cdr;
            @cframe = @cframe.addBinding(new Binding(@pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)(@exp.car))));
            @exp = @exp.cdr;
            return @cframe;
         }
         else 
            return @KStream.theEmptyStream;
      }
      
      public override Flowable call(int @label, object[] @state, Sexp @arg)
      {
         Flowable @ret = null;
         switch (@label)
         {
            // Label 0 is the continuation set up in z113543: state[0] is the remaining argument
            // list and arg is the frame from the first-argument match. Any other label returns
            // null.
            case 0:
               @ret = this.z113539(((Compound)(@state[0])), ((Frame)(@arg)), ((Environment)(@state[1])), ((Globals)(@state[2])));
            break;
         }
         return @ret;
      }
   }
}
