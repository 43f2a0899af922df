/*
 * Builds a callable closure that collects its arguments under Symbols.m8 and tries one pattern
 * against the first of them. The pattern passes when WfeHelper.wfeFunctorCheckExpression accepts
 * that value against Symbols.m30 and the value carries exactly two arguments. In that case m892
 * and z1891 build a frame that binds those two arguments to Symbols.m26 and Symbols.z127. m890
 * then adjoins the frame to the environment, and z1893 first calls Symbols.z113 for its effects
 * and then builds the returned value. If the pattern fails, m890 falls back to z1895 and returns
 * Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
   public class com_ms_win32_OUTLINETEXTMETRIC_otmptSuperscriptSize_y : ClosureAtom {
      public com_ms_win32_OUTLINETEXTMETRIC_otmptSuperscriptSize_y(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {
      }

      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
         var env = (Environment) null;
         {
            // MUtils.mmpat binds the whole argument compound to Symbols.m8 in an environment
            // derived from the closure's captured env, so m890 reads the arguments as one
            // variable.
            env = MUtils.mmpat(Symbols.m8, args, this.env);
            return m890(env, globals);
         }

      }




      public Flowable m890(Environment env, Globals globals) {
         {
            // Only the head of the Symbols.m8 value is matched, and any later arguments are not
            // examined.
            var p0 = env.lookupVariable(Symbols.m8).getHead();
            var current = (Flowable) null;
            var vcframe = PairFrame.nil;
            {
               // A result other than the empty stream has a frame at its head, and adjoining that
               // frame makes Symbols.m26 visible to z1893.
               if ((current = m892(p0, vcframe, env, globals)) != KStream.theEmptyStream) {
                  env = env.adjoin((Frame) current.getHead());
                  return z1893(env, globals);
               }

               else if ((current = z1895(p0, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                  // z1895 returns the frame it is given unchanged, which is PairFrame.nil here. So
                  // this branch yields Compound.nil unless that frame equals
                  // KStream.theEmptyStream, and only then is Globals.FALSE returned.
                  env = env.adjoin((Frame) current.getHead());
                  return Compound.nil;
               }

               else return Globals.FALSE;
            }

         }
      }

      public Flowable z1895(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
      public Flowable z1893(Environment env, Globals globals) {
         {
            // Applies Symbols.z113 to the one-element list (z1523), then calls forceAllSolutions
            // on the result and drops it, so its effects run before the return value is built.
            env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z1523).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            // Returns Symbols.m16 applied to a two-element list: Symbols.m32 applied to (m26),
            // followed by Literals.m894. For example, with m26 bound to v, the call is m16 on
            // (m32(v), m894).
            return env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m26).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Literals.m894).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
         }
      }

      public Flowable m892(Sexp exp, Frame cframe, Environment env, Globals globals) {
         // A null result from the check against Symbols.m30 means the match fails with the empty
         // stream. Otherwise the cdr of the checked compound, its argument list, is handed to
         // z1891.
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m30)) != null) return z1891(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
      }

      public Flowable z1891(Compound exp, Frame cframe, Environment env, Globals globals) {
         // Exactly two arguments are required. A three-element list, for example, gives the empty
         // stream, so m890 takes its fallback.
         if (exp.Length() == 2) {
            // Walking car and then cdr binds the first argument to Symbols.m26 and the second to
            // Symbols.z127, in that order.
            cframe = cframe.addBinding(new Binding(Symbols.m26, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.z127, (Flowable) exp.car));
            exp = exp.cdr;
            return cframe;
         }

         else return KStream.theEmptyStream;
      }

   }

}
