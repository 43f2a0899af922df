/*
 * Implements a callable closure that takes its argument list, looks only at the first element, and
 * rewrites it according to which of three patterns that element fits. apply binds the arguments
 * under m18968 and hands the new environment to evaluateCases. evaluateCases tries the patterns in
 * a fixed order: matchFirstCase, then matchSecondCase, then matchDefaultCase. Each matcher returns
 * either a frame of new bindings or KStream.theEmptyStream to mean no match. On a match, the frame
 * is adjoined to the environment, and the chosen branch builds a nested call whose operators and
 * operands are read from that environment.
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
    public class com_ms_com_Variant_toString : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
      public com_ms_com_Variant_toString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
          base(env) {
      }
      /// <summary>
      /// Entry point for the closure. MUtils.mmpat binds the incoming args to the name m18968,
      /// starting from the environment captured by the constructor, and evaluateCases then reads
      /// that binding back. The exp parameter is not consulted here.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                        args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env_0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, 
                args, env);
         return evaluateCases(env_0, globals);
      }
      
      /// <summary>
      /// Cases are tried strictly in order, and the first one whose matcher does not return
      /// theEmptyStream wins. The default case is last because its matcher accepts any expression,
      /// so moving it earlier would hide the other two cases.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                    env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // Only the head of the bound argument list is matched. For args (x y), temp_1 is x, and y
         // plays no part in choosing a case.
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp temp_1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames_2;
         // Every matcher starts from the empty PairFrame.nil. The first and second cases both
         // receive this same starting frame.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if ((frames_2 = matchFirstCase(temp_1, cframe_3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            // The matcher's result is used as a stream: its head is cast to Frame and adjoined.
            // This makes m19002 and z119003, bound in bindFirstCaseInnerArgs, visible to the
            // lookups in the return expression.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frames_2.getHead());
            // Evaluation runs inside out. First z119071 is called with the one-element list (value
            // of m19002). Its result is consed onto (m2708), and m19368 is called with that
            // two-element list. That result is consed onto a list holding the result of calling
            // z119369 with no arguments. Finally z119367 is applied to the two-element list this
            // produces.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119367).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19368).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.m2708).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119369).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
         } else if ((frames_2 = matchSecondCase(temp_1, cframe_3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            // The second case binds nothing, so the adjoined frame is the empty PairFrame.nil that
            // it was given.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frames_2.getHead());
            // Builds the five-element list (FALSE, z120075 applied to (m20076(), z120077()),
            // m2708, m20078(), m18994 applied to (m2582)) and applies m20074 to it. Each inner
            // zero-argument call gets Compound.nil as its argument list.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20074).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120075).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20076).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z120077).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.m2708).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m20078).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18994).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.m2582).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
         } else if ((frames_2 = matchDefaultCase(temp_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frames_2.getHead());
            // The fallback result for a first argument that neither specific pattern accepts is
            // the empty list Compound.nil.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         } else {
            // Reached only if the default matcher's frame compares equal to theEmptyStream.
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
         }
      }
      
      /// <summary>
      /// Accepts any expression: expr, env and globals are ignored, and the caller's frame comes
      /// back unchanged as the match result.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp 
                expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         {
            return cframe;
         }
      }
      
      /// <summary>
      /// WfeHelper.wfeFunctorCheckExpression is asked whether exp has functor z119033. A null
      /// answer means no match. Otherwise the returned value's cdr is treated as the argument list
      /// and checked by matchSecondCaseArgs.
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
      /// Matches only when the functor has no arguments at all. The argument list () returns cframe
      /// unchanged, while (a) or any longer list yields theEmptyStream.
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
      /// Same test as matchSecondCase but with functor m19016. On success the argument list goes on
      /// to matchFirstCaseArgs.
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
      /// Requires exactly one argument: exp must be non-empty and its cdr must be nil. For (a) the
      /// single element a is matched by matchFirstCaseInner, while () and (a b) both yield
      /// theEmptyStream.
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
      /// Matches the lone argument from matchFirstCaseArgs against functor m19006. Its own
      /// arguments are then bound by bindFirstCaseInnerArgs, so the full accepted shape is an
      /// m19016 compound wrapping one m19006 compound.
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
      /// Binds by position and requires exactly two arguments. For (a b), m19002 is bound to a and
      /// z119003 to b; for (a) or (a b c) no bindings are made and theEmptyStream is returned.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstCaseInnerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp.Length() == 2) {
            // The addBinding result is assigned back to cframe, so the frame returned at the end
            // is the one carrying both bindings. The first branch of evaluateCases reads m19002
            // from it.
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
