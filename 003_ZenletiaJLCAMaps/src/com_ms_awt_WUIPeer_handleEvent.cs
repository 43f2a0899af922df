/*
 * Matches the value bound to symbol m8534 in the call's arguments against four guarded patterns,
 * tried in order, and runs the zero-argument handler chosen by the first one that succeeds. Two
 * patterns expect a z18941 form: its first argument must be a two-element z18549 form, and its
 * second argument must pass a guard. The other two patterns expect a z18967 form with a single
 * argument that passes a guard. Each guard calls the function bound to z19093 on the candidate and
 * on the function bound to m9120 applied to a list of one constant, m10786 or m10802. When a guard
 * yields several values, matching resumes through flatmap continuations that re-enter call with a
 * numeric label and a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// A ClosureAtom bound to an environment. Matching state is threaded through method arguments
    /// and the state arrays of continuations, not through instance fields.
    /// </summary>
    public class com_ms_awt_WUIPeer_handleEvent : ClosureAtom
    {
       public com_ms_awt_WUIPeer_handleEvent(Environment env)
            : base(env)
        {
        }

       /// <summary>
       /// The exp parameter is not used. The incoming args are matched against pattern m8534 in the
       /// closure's own environment, and dispatch runs in the resulting environment.
       /// </summary>
       public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment nenv = null;
            nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8534, args, env);
            return m10782(nenv, globals);

        }

        /// <summary>
        /// Continuation entry for GenericInternalFunction. Labels 0, 2, 3 and 5 receive one value
        /// from a guard's result stream, with the match frame in state[0]. Labels 1 and 4 receive a
        /// frame from a first-argument match, with the remaining argument list, environment and
        /// globals in state[0..2].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
         {
            Flowable ret = null;
            switch (label) {
            case 0:
              // Any guard value other than the FALSE singleton keeps the saved match frame. FALSE
              // contributes nothing, so flatmap drops that branch.
              if ((object)arg != (object)Globals.FALSE) {
                  ret = (Flowable)state[0];
              } else {
                  return KStream.theEmptyStream;
                  
              }
              break;
            case 1:
              // Resumes the first z18941 pattern: the remaining argument must be a single element
              // that passes the m10786 guard.
              ret = z110783((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
              break;
            case 2:
              if ((object)arg != (object)Globals.FALSE) {
                  ret = (Flowable)state[0];
              } else {
                  return KStream.theEmptyStream;
                  
              }
              break;
            case 3:
              if ((object)arg != (object)Globals.FALSE) {
                  ret = (Flowable)state[0];
              } else {
                  return KStream.theEmptyStream;
                  
              }
              break;
            case 4:
              // Resumes the second z18941 pattern in the same way, but with the m10802 guard.
              ret = z110799((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
              break;
            case 5:
              if ((object)arg != (object)Globals.FALSE) {
                  ret = (Flowable)state[0];
              } else {
                  return KStream.theEmptyStream;
                  
              }
              break;
             }
            return ret;
            }
       /// <summary>
       /// Dispatch chain. Each matcher starts from PairFrame.nil and returns either a frame stream
       /// or KStream.theEmptyStream, and the first non-empty result wins. The order matters,
       /// because the z18941 and z18967 patterns are tried first with the m10786 guard and only
       /// afterwards with the m10802 guard.
       /// </summary>
       public Flowable m10782(Environment env, Globals globals)
          {
            Sexp atomVal = null;
            // Only the head of the bound value is matched, so the subject is the first element
            // that pattern m8534 bound.
            atomVal = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8534).getHead();
            Flowable mr = null;
            Frame cframe = PairFrame.nil;
            if ((object)(mr = m10792(atomVal, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used. Any further matching frames
                // are ignored.
                env = env.adjoin((Frame)mr.getHead());
               // A z18941 form with the m10786 guard runs handler m8882 with an empty argument
               // list and no expression.
               return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8882).apply((Compound)Compound.nil, null, globals);
               
            }
            else if ((object)(mr = m10798(atomVal, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // A z18967 form with the m10786 guard runs handler m8968.
                env = env.adjoin((Frame)mr.getHead());
               return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8968).apply((Compound)Compound.nil, null, globals);
               
            }
            else if ((object)(mr = m10808(atomVal, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // A z18941 form that only passes the m10802 guard shares handler m8882 with the
                // first branch.
                env = env.adjoin((Frame)mr.getHead());
               return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8882).apply((Compound)Compound.nil, null, globals);
               
            }
            else if ((object)(mr = m10814(atomVal, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // A z18967 form that only passes the m10802 guard shares handler m8968 with the
                // second branch.
                env = env.adjoin((Frame)mr.getHead());
               return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8968).apply((Compound)Compound.nil, null, globals);
               
            }
            else if ((object)(mr = z110815(atomVal, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                // Catch-all: z110815 accepts any subject, and the result is an empty list instead
                // of a handler call.
                env = env.adjoin((Frame)mr.getHead());
               return Compound.nil;
               
            }
            else {
            return Globals.FALSE;
            }
          }
       /// <summary>
       /// Matches anything and adds no bindings; it just returns the frame passed in.
       /// </summary>
       public Flowable z110815(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
       /// <summary>
       /// Checks the subject for functor z18967 and then matches its argument list. WfeHelper
       /// returns null when the functor does not match, and that becomes an empty stream.
       /// </summary>
       public Flowable m10814(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z18967)) != null)
            {
                return z110813(((Compound)exp).cdr, cframe, env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       public Flowable z110813(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            // Requires exactly one argument. For example, (z18967 x) passes, while (z18967) and
            // (z18967 x y) yield an empty stream.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return m10812(m10810(exp.car, cframe, env, globals), env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// Applies a guard to a match frame. Empty stays empty. A singleton guard result keeps the
       /// frame unless it is FALSE. A multi-valued result is flatmapped through label 5, so each
       /// non-FALSE value yields one copy of the frame.
       /// </summary>
       public Flowable m10812(Flowable matchresult, Environment env, Globals globals)
          {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
                
            }
            else {
            Flowable result = null;
            // The guard runs in the environment extended with the frame, so it can read the
            // binding for m8962.
            result = z110809(env.adjoin((Frame)matchresult), globals);
            if ((object)result == (object)KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if ((object)result != (object)Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
            }
            else
            {
                var cf = result;
                var closure = this;
                int label = 5;
                var outerState = new Object[] { matchresult };
                result = cf.flatmap(new GenericInternalFunction(closure, label, outerState));
            }
            return result;
            }
          }
       /// <summary>
       /// Guard for the fourth pattern: calls z19093 with two arguments, the value of m8962 and the
       /// result of the function bound to m9120 applied to the one-element list (m10802).
       /// </summary>
       public Flowable z110809(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z19093).apply(
                   env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8962
                ).cross(
           Compound.consFunc,env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m9120
                ).apply(
                   ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxxx.m10802).cross(
           Compound.consFunc,(Flowable) Compound.nil
                ),null,globals
                        ).cross(
           Compound.consFunc,(Flowable) Compound.nil
                        )),null,globals);
       /// <summary>
       /// Binds symbol m8962 to the given sub-expression, which is the value the guard later tests.
       /// </summary>
       public Flowable m10810(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8962, exp));
            return cframe;
          }
       /// <summary>
       /// Checks the subject for functor z18941. The rest of its argument list is handled by
       /// z110807.
       /// </summary>
       public Flowable m10808(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z18941)) != null)
            {
                return z110807(((Compound)exp).cdr, cframe, env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// Matches the first argument against the z18549 pattern, then continues through label 4 for
       /// each frame that match yields. The rest of the arguments, the environment and the globals
       /// are carried in the state array, because the continuation only receives the frame.
       /// </summary>
       public Flowable z110807(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)exp != (object)Compound.nil)
            {
                // An empty stream here means flatmap never calls the continuation, so the whole
                // pattern fails.
                Flowable matches = z110801(exp.car, cframe, env, globals);
                var closure = this;
                int label = 4;
                var outerState = new Object[] { exp.cdr, env, globals };
                return matches.flatmap(new GenericInternalFunction(closure, label, outerState));
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// The second argument must be the last one. It is bound to m8962 on top of the frame from
       /// the first argument, and then the m10802 guard checks it.
       /// </summary>
       public Flowable z110799(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return m10806(m10804(exp.car, cframe, env, globals), env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// Same three-way guard handling as m10812, but the flatmap continuation uses label 3.
       /// </summary>
       public Flowable m10806(Flowable matchresult, Environment env, Globals globals)
          {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
                
            }
            else {
            Flowable result = null;
            result = z110803(env.adjoin((Frame)matchresult), globals);
            if ((object)result == (object)KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if ((object)result != (object)Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
            }
            else
            {
                var cf = result;
                var closure = this;
                int label = 3;
                var outerState = new Object[] { matchresult };
                result = cf.flatmap(new GenericInternalFunction(closure, label, outerState));
            }
            return result;
            }
          }
       /// <summary>
       /// Same call shape as z110809: z19093 applied to m8962 and to m9120 applied to (m10802).
       /// This is the guard for the third pattern.
       /// </summary>
       public Flowable z110803(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z19093).apply(
                   env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8962
                ).cross(
           Compound.consFunc,env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m9120
                ).apply(
                   ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxxx.m10802).cross(
           Compound.consFunc,(Flowable) Compound.nil
                ),null,globals
                        ).cross(
           Compound.consFunc,(Flowable) Compound.nil
                        )),null,globals);
       /// <summary>
       /// Adds the m8962 binding to a frame that already holds the z18545 and m8546 bindings from
       /// the first argument.
       /// </summary>
       public Flowable m10804(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8962, exp));
            return cframe;
          }
       /// <summary>
       /// Checks the first argument for functor z18549. A different head, or a non-matching
       /// expression, gives an empty stream.
       /// </summary>
       public Flowable z110801(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z18549)) != null)
            {
                return m10800(((Compound)exp).cdr, cframe, env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       public Flowable m10800(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            // Requires exactly two arguments. For (z18549 a b), a is bound to z18545 and b to
            // m8546. A form of any other length fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z18545, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8546, exp.car));
                exp = exp.cdr;
                return cframe;
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// Second pattern: a z18967 form whose single argument passes the m10786 guard.
       /// </summary>
       public Flowable m10798(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z18967)) != null)
            {
                return z110797(((Compound)exp).cdr, cframe, env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       public Flowable z110797(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return m10796(m10794(exp.car, cframe, env, globals), env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// Guard handling for the second pattern. When the guard returns several values, the flatmap
       /// continuation uses label 2.
       /// </summary>
       public Flowable m10796(Flowable matchresult, Environment env, Globals globals)
          {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
                
            }
            else {
            Flowable result = null;
            result = z110793(env.adjoin((Frame)matchresult), globals);
            if ((object)result == (object)KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if ((object)result != (object)Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
            }
            else
            {
                var cf = result;
                var closure = this;
                int label = 2;
                var outerState = new Object[] { matchresult };
                result = cf.flatmap(new GenericInternalFunction(closure, label, outerState));
            }
            return result;
            }
          }
       /// <summary>
       /// Guard for the second pattern: z19093 applied to m8962 and to m9120 applied to the list
       /// (m10786).
       /// </summary>
       public Flowable z110793(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z19093).apply(
                   env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8962
                ).cross(
           Compound.consFunc,env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m9120
                ).apply(
                   ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxxx.m10786).cross(
           Compound.consFunc,(Flowable) Compound.nil
                ),null,globals
                        ).cross(
           Compound.consFunc,(Flowable) Compound.nil
                        )),null,globals);
       /// <summary>
       /// Binds the sole argument of the z18967 form to m8962 before the guard runs.
       /// </summary>
       public Flowable m10794(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8962, exp));
            return cframe;
          }
       /// <summary>
       /// First pattern in the dispatch order: a z18941 form whose first argument matches z18549
       /// and whose second argument passes the m10786 guard.
       /// </summary>
       public Flowable m10792(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z18941)) != null)
            {
                return z110791(((Compound)exp).cdr, cframe, env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       public Flowable z110791(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)exp != (object)Compound.nil)
            {
                Flowable matches = z110785(exp.car, cframe, env, globals);
                var closure = this;
                int label = 1;
                // The state array holds the rest of the list, the environment and the globals, in
                // the positions that case 1 in call reads back.
                var outerState = new Object[] { exp.cdr, env, globals };
                return matches.flatmap(new GenericInternalFunction(closure, label, outerState));
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// Called from case 1 with the frame from the z18549 match. A second argument must be
       /// present, with nothing after it.
       /// </summary>
       public Flowable z110783(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return m10790(m10788(exp.car, cframe, env, globals), env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// Guard handling for the first pattern. A multi-valued guard result goes through label 0,
       /// and the match frame is kept once for every non-FALSE value.
       /// </summary>
       public Flowable m10790(Flowable matchresult, Environment env, Globals globals)
          {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
                
            }
            else {
            Flowable result = null;
            result = z110787(env.adjoin((Frame)matchresult), globals);
            if ((object)result == (object)KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if ((object)result != (object)Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
            }
            else
            {
                var cf = result;
                var closure = this;
                int label = 0;
                var outerState = new Object[] { matchresult };
                result = cf.flatmap(new GenericInternalFunction(closure, label, outerState));
            }
            return result;
            }
          }
       /// <summary>
       /// Guard for the first pattern: z19093 applied to m8962 and to m9120 applied to (m10786).
       /// </summary>
       public Flowable z110787(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z19093).apply(
                   env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8962
                ).cross(
           Compound.consFunc,env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m9120
                ).apply(
                   ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxxx.m10786).cross(
           Compound.consFunc,(Flowable) Compound.nil
                ),null,globals
                        ).cross(
           Compound.consFunc,(Flowable) Compound.nil
                        )),null,globals);
       /// <summary>
       /// Binds the second argument of the z18941 form to m8962, on top of the z18545 and m8546
       /// bindings.
       /// </summary>
       public Flowable m10788(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8962, exp));
            return cframe;
          }
       /// <summary>
       /// Checks for a z18549 head and then matches its arguments through m10784.
       /// </summary>
       public Flowable z110785(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z18549)) != null)
            {
                return m10784(((Compound)exp).cdr, cframe, env, globals);
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }
       /// <summary>
       /// Two-argument destructuring for the z18549 form: the first element is bound to z18545 and
       /// the second to m8546, while any other length gives an empty stream.
       /// </summary>
       public Flowable m10784(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.z18545, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx.m8546, exp.car));
                exp = exp.cdr;
                return cframe;
                
            }
            else {
            return KStream.theEmptyStream;
            }
          }}
}
