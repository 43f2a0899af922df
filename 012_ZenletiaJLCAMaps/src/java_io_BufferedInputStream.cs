/*
 * Picks one of two results by testing the call's argument against two patterns in order. apply
 * binds the incoming arguments under xxxx.m20458 with MUtils.mmpat and hands the resulting
 * environment to m20460. m20460 reads that binding back, tries z120461 and then m20464, and
 * adjoins the frame of the first match before building its result. Globals.FALSE is returned only
 * when neither pattern yields a frame.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
    public class java_io_BufferedInputStream : ClosureAtom
    {
        public java_io_BufferedInputStream(Environment env) : base (env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            // m20460 finds the argument only through this binding, so the key given to mmpat must
            // match the key it looks up.
            callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
            return m20460(callEnv, globals);
        }
        
        public Flowable m20460(Environment env, Globals globals)
        {
            // getHead takes the first element of the bound value; both patterns are tested against
            // that expression.
            Sexp pused_o = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458)
                .getHead();
            Flowable pfutures_o = null;
            Frame currentT = PairFrame.nil;
            // z120461 returns the frame it is given, so this branch is taken whenever
            // PairFrame.nil differs from the empty stream. The m20464 branch is reached only
            // otherwise.
            if ((pfutures_o = z120461(pused_o,PairFrame.nil,env,   globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)pfutures_o.getHead());
                // The function under xxxx.m20462 is applied to a one-element list holding the
                // constant xxxxx.z120463. Crossing it with consFunc onto Compound.nil builds that
                // list.
                return env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120463)
                          .cross(
                          Compound.consFunc,
                          Compound.nil), null, globals);
            }
            else if ((pfutures_o = m20464(pused_o,PairFrame.nil,env,   globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)pfutures_o.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts any expression and adds no bindings.
        /// </summary>
        public Flowable m20464(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Like m20464, this matches every expression and returns cframe with no new bindings.
        /// </summary>
        public Flowable z120461(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    } // end of class java_io_BufferedInputStream
} // end of namespace Zenletia.JLCA.Maps
