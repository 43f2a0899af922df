/*
 * Implements a closure that inspects the head of its argument list against the same three ordered
 * patterns used by com_ms_com_Variant_toString, but produces much simpler results. apply binds the
 * arguments under m18968, and evaluateCases chooses the first case whose matcher does not return
 * KStream.theEmptyStream, adjoining that matcher's frame to the environment. The first case
 * returns the value bound to m18972, the second calls m19034 with no arguments, and the default
 * returns the empty list.
 */
namespace Zenletia.JLCA.Maps {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.JLCA.Maps;
    public class com_ms_com_Variant_toVariantArray : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
      public com_ms_com_Variant_toVariantArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
          base(env) {
      }
      /// <summary>
      /// MUtils.mmpat binds args to m18968 on top of the environment captured at construction.
      /// evaluateCases reads only the head of that binding, so any further arguments do not affect
      /// which case is chosen.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                        args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env_0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, 
                args, env);
         return evaluateCases(env_0, globals);
      }
      
      /// <summary>
      /// The order of the three tests matters: matchDefaultCase accepts anything, so it must stay
      /// last for the specific cases to be reachable.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                    env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp temp_1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames_2;
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // Matches a first argument of the shape m19016 wrapping a single m19006 compound with two
         // arguments. For (m19016 (m19006 a b)) the frame binds m19002 to a and z119003 to b.
         if ((frames_2 = matchFirstCase(temp_1, cframe_3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frames_2.getHead());
            // m18972 is not one of the two names the matched frame adds, so this branch returns
            // whatever m18972 resolves to in the enclosing bindings. The values just bound are not
            // part of the result.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18972);
         } else if ((frames_2 = matchSecondCase(temp_1, cframe_3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frames_2.getHead());
            // The second case adds no bindings. Its result is m19034 applied to the empty argument
            // list Compound.nil.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
         } else if ((frames_2 = matchDefaultCase(temp_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frames_2.getHead());
            // The default case returns the empty list for any first argument the specific cases
            // reject.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         } else {
            // Reached only if the PairFrame.nil returned by matchDefaultCase is the same object as
            // theEmptyStream.
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
         }
      }
      
      /// <summary>
      /// Ignores the expression and returns the supplied frame, which is what makes the default
      /// case unconditional.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
                expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         {
            return cframe;
         }
      }
      
      /// <summary>
      /// A non-null result from wfeFunctorCheckExpression means the expression carries functor
      /// z119033, and its cdr is then checked as the argument list.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
                exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp_4;
         if ((sexp_4 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null) {
            return matchSecondCaseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) sexp_4).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Only an empty argument list matches. With one or more arguments the result is
      /// theEmptyStream and evaluateCases falls through to the default.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondCaseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return cframe;
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Checks for functor m19016 and, on success, passes its argument list to matchFirstCaseArgs.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
                exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp_5;
         if ((sexp_5 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null) {
            return matchFirstCaseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) sexp_5).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Requires a list of exactly one element. That element must then itself be an m19006
      /// compound for the first case to match.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstCaseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return matchFirstCaseInner(exp.car, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Checks the inner expression for functor m19006. A mismatch here makes the whole first case
      /// fail.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstCaseInner(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
                exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp_6;
         if ((sexp_6 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null) {
            return bindFirstCaseInnerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) sexp_6).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Requires exactly two arguments and binds them by position, the first to m19002 and the
      /// second to z119003. Any other length yields theEmptyStream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstCaseInnerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp.Length() == 2) {
            // Each addBinding result is assigned back to cframe, so the returned frame carries
            // both bindings in order.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
            exp = exp.cdr;
            return cframe;
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
   }
}
