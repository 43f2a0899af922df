/*
 * Chooses among three forms of a call's argument and gives the result of the first form that
 * matches. apply binds the arguments under xxxx.m20458, and z120469 then reads back the head of
 * that binding. Three matchers run in a fixed order: m20476 for a single nested two-argument form,
 * m20496 for the bare z120497 functor, and z120499 for anything else. A matcher returns either a
 * frame of bindings or KStream.theEmptyStream. The winning frame is adjoined to the environment,
 * so m20478 and ifmethod read matched values by variable lookup and not by parameters. When
 * nothing matches, the result is Globals.FALSE.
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
    public class java_io_BufferedInputStream_available : ClosureAtom
    {
        public java_io_BufferedInputStream_available(Environment env) : base (env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
            return z120469(callEnv, globals);
        }
        
        public Flowable z120469(Environment env, Globals globals)
        {
            // The matchers are tried in this order, and the first that does not return the empty
            // stream decides the result. Putting the catch-all z120499 earlier would hide the
            // other two forms.
            Sexp pobsStmtsnbqs_o = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458)
                .getHead();
            Flowable pfutures_o = null;
            Frame currentT = PairFrame.nil;
            if ((pfutures_o = m20476(pobsStmtsnbqs_o,currentT,env,   globals)) != KStream.theEmptyStream)
            {
                // Adjoining this frame is what makes the values that m20472 bound to xxxx.m20470
                // and xxxx.z120471 visible to the lookups inside m20478.
                env = env.adjoin((Frame)pfutures_o.getHead());
                return m20478(env, globals);
            }
            else if ((pfutures_o = m20496(pobsStmtsnbqs_o,currentT,env, 
                  globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)pfutures_o.getHead());
                // For the bare-functor form, the function under xxxx.m20498 is called with an
                // empty argument list.
                return env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil, null, globals);
            }
            else if ((pfutures_o = z120499(pobsStmtsnbqs_o,PairFrame.nil,env,   globals)) != KStream.theEmptyStream)
            {
                // The catch-all branch yields Compound.nil and adds no bindings.
                env = env.adjoin((Frame)pfutures_o.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable z120499(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Matches only an expression with functor xxxx.z120497 and no arguments. With exactly that
        /// functor it gives cframe; with the same functor plus any argument, z120495 returns the
        /// empty stream.
        /// </summary>
        public Flowable m20496(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
            {
                return z120495(((Compound) exp).cdr,cframe,env,   globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable z120495(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs in two steps that must stay in order. The first statement evaluates a call to
        /// z120479, and while building its arguments it defines xxxx.z120483 in env. The returned
        /// expression then reads xxxx.z120483 back, so reordering the steps or dropping the
        /// definition would break that lookup.
        /// </summary>
        public Flowable m20478(Environment env, Globals globals)
        {
            // The arguments are built left to right. First comes m20482 applied to the value of
            // xxxx.m20470, flat-mapped through ifmethod cases 78 and 77. Next comes the value that
            // defineVariable stores under xxxx.z120483, computed by m20484 from the constant
            // z120485 and the result of m20486. Last comes a call to z120487. Because
            // defineVariable is the receiver of the cross that holds the z120487 call, it runs
            // before the z120483 lookup inside it. The result of forceAllSolutions is not kept.
            env.lookupVariable(
                   pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120479).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20482)
                  	.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470)
                  		.cross(Compound.consFunc,
                  Compound.nil),null,globals).flatmap(new ifinternalfunction(78,
                    77,this, env, 
                    globals)).cross(Compound.consFunc, ((Sexp)env.defineVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20484).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120485).cross(
                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20486).apply(Compound.nil,null,globals).cross(
                Compound.consFunc,
                  Compound.nil)),null,globals))).cross(
                  Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120487).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488)
                  	.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483)
                  		.cross(Compound.consFunc,
                  Compound.nil),null,globals).cross(
                  Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120489).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470)
                  				.cross(Compound.consFunc,
                  Compound.nil),null,globals).cross(
                  Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120491).cross(
                  Compound.consFunc,
                  Compound.nil)),null,globals).cross(
                  Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470)
                  				.cross(Compound.consFunc,
                  Compound.nil),null,globals).cross(
                  Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20492).cross(
                  Compound.consFunc,
                  Compound.nil)),null,globals).cross(
                  Compound.consFunc,
                  Compound.nil)),null,globals).cross(
                  Compound.consFunc,
                  Compound.nil)),null,globals).cross(
                  Compound.consFunc,
                  Compound.nil))),null,globals).forceAllSolutions();
            // The result is z120493 applied to two items: the result of m20494 called with no
            // arguments, and m20488 applied to the value just defined under xxxx.z120483.
            return env.lookupVariable(
                   pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120493).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply(Compound.nil,
                  null,globals).cross(
                  Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483).cross(
                Compound.consFunc,
                  Compound.nil),null,globals).cross(
                Compound.consFunc,
                  Compound.nil)),null,globals);
        }
        
        /// <summary>
        /// First link of a three-level match. The expression must have functor xxxx.z120477, then
        /// exactly one argument, and that argument must itself have functor xxxx.m20474 with
        /// exactly two arguments. A failure at any level gives the empty stream.
        /// </summary>
        public Flowable m20476(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the functor differs; otherwise its
            // result is cast to Compound, and cdr gives the argument list.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
            {
                return z120475(((Compound) exp).cdr,cframe,env,   globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts exactly one argument, for example a list of one element. An empty list, or a
        /// list of two or more, gives the empty stream.
        /// </summary>
        public Flowable z120475(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return z120473(exp.car,cframe,env,   globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable z120473(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
            {
                return m20472(((Compound) exp).cdr,cframe,env,   globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// For an argument list (a b), this binds xxxx.m20470 to a and xxxx.z120471 to b. A list of
        /// one or three elements adds no bindings and yields the empty stream.
        /// </summary>
        public Flowable m20472(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(
                    pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Callback used by the ifinternalfunction built in m20478, whose labels 78 and 77 select
        /// the cases here. Any other label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable res=null;
            switch (label)
            {
                case 77:
                    // Case 77 always yields Globals.TRUE.
                    res=Globals.TRUE;
                    break;
                case 78:
                    // Case 78 applies the function under xxxx.m20480 to a one-element list holding
                    // the value of xxxx.z120481, looked up in the env captured when the
                    // ifinternalfunction was created.
                    res=env.lookupVariable(
                           pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20480).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120481)
                  	.cross(Compound.consFunc,
                  Compound.nil),null,globals);
                    break;
            }
            return res;
        }
    } // end of class java_io_BufferedInputStream_available
} // end of namespace Zenletia.JLCA.Maps
