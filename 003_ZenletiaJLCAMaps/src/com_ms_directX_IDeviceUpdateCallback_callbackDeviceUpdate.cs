/*
 * Implements a callable closure that picks a result according to the shape of its argument,
 * building that result from calls to functions looked up in its environment. apply matches the
 * incoming argument list against pattern z149989. evaluateMatch then takes the head of that
 * binding and tries the two pattern cases in order; each case checks a functor symbol and binds
 * four positional values, and the first case also needs a nested two-argument target form.
 * Bindings are built in Frames threaded through the matchers, and the first case produces its
 * frames as a stream through flatmap and the call(0, …) continuation. The frame of whichever case
 * matches first is adjoined to env before that case's result expression is evaluated, and a
 * catch-all case returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A ClosureAtom whose apply runs the pattern dispatch below. It is also passed, cast to
    /// DelayedCallInterface, as the target of the continuation created in
    /// matchFirstPatternArguments, which reaches it again through call.
    /// </summary>
    public class com_ms_directX_IDeviceUpdateCallback_callbackDeviceUpdate : ClosureAtom
    {
        
        /// <summary>
        /// The environment goes to the ClosureAtom base, and apply later matches against it, so
        /// every symbol looked up in evaluateMatch must be reachable from it or from the frame
        /// adjoined to it.
        /// </summary>
        public com_ms_directX_IDeviceUpdateCallback_callbackDeviceUpdate(Environment env) :
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_4037 = null;
            // MUtils.mmpat matches the whole argument list against z149989 in the closure's env,
            // and evaluateMatch reads z149989 back from the returned environment, so both steps
            // must use the same symbol.
            env_4037 = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989, args, env);
            return evaluateMatch( env_4037, globals);
        }
        
        public Flowable evaluateMatch(Environment env, Globals globals)
        {
            // Only the head of the value bound to z149989 is examined, and every case below is
            // tried against that single expression; cframe starts empty so each case builds its
            // own bindings.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989).getHead();
            Flowable retVal_4038 = null;
            Frame cframe = PairFrame.nil;
            // Cases are tried in order and the first whose result is not KStream.theEmptyStream
            // wins, with retVal_4038 reused for each attempt. Only the head of that result is
            // adjoined, so if the first case yields several frames only the first is used.
            if (!(( retVal_4038 = matchFirstPattern(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin((Frame) retVal_4038.getHead());
                // Calls z150005 with two arguments: z150019 applied to [m50020(m50014), z151361],
                // and z150007 applied to [m50018([z149993(m27168), m50020(z151309)]),
                // m50020(m51310), m50020(z151311), m51318([m50020(m51312)])]. The chains of
                // cross(Compound.consFunc, …) ending in Compound.nil build these argument lists,
                // and the bound values come from the frame adjoined just above.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150005).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150019).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50014).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z151361.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50018).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m27168.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51318).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51312).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if (!(( retVal_4038 = matchSecondPattern(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin((Frame) retVal_4038.getHead());
                // Calls z151249 with five arguments: Globals.TRUE, m51250 applied to the result of
                // calling z151251 with no arguments, the constant z151361, z151253 applied to four
                // m51254 results, and z149993(m7352). Each m51254 call takes one bound value,
                // passed through MUtils.theexecuting with a one-element list holding z151257 and
                // then through m51256. Before it comes a zero-argument call (z151255, or z151321
                // for m51312), and after it a trailing value (z149993 of m27168, m4976 or m22442,
                // or m51364 called with no arguments).
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151249).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51250).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151251).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z151361.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151253).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151255).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m27168.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151255).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151255).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51364).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151321).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51312)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m22442.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if (!(( retVal_4038 = matchAny(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin((Frame) retVal_4038.getHead());
                // The catch-all case binds nothing, and the closure returns the empty list.
                return Compound.nil;
            }
            // Reached only when the catch-all's result also compares equal to
            // KStream.theEmptyStream.
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts any expression by returning the incoming frame unchanged; evaluateMatch passes
        /// PairFrame.nil here.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means the m51248 functor check failed.
            // On success the cdr, the argument list after the functor, is bound directly with no
            // nested pattern.
            if ((( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51248)) != null)) return bindSecondPatternArguments((( ( Compound )exp).cdr), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable bindSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly four arguments and binds them in order to z151309, m51310, z151311
            // and m51312. For example, (m51248 a b c d) binds a, b, c and d, while three or five
            // arguments give the empty stream; the returned frame itself is the match result.
            if (exp.Length() == 4) {
                // Each addBinding result replaces cframe, so the returned frame carries all four
                // bindings; exp moves on by cdr after each car is read.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51312, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first case requires functor z150003, and its argument list must begin with a
            // target form.
            if ((( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150003)) != null)) return matchFirstPatternArguments((( ( Compound )exp).cdr), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable matchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list cannot hold the target form, so it fails at once. Otherwise
            // the first argument is matched by matchTargetPattern, and flatmap passes each frame
            // from that stream to call with label 0, which binds the remaining arguments. The rest
            // of the list, env and globals are stored in the state array in that order, and call
            // reads them back by those indices.
            if (!(( object )exp == ( object )Compound.nil)) {
                Flowable s = matchTargetPattern(exp.car, cframe, env, globals);
                com_ms_directX_IDeviceUpdateCallback_callbackDeviceUpdate closure_4041 = this;
                return s.flatmap( new GenericInternalFunction( ( DelayedCallInterface )closure_4041, 0, new object[] {( object )exp.cdr, ( object )env, ( object )globals}));
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable bindFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Makes the same four bindings as bindSecondPatternArguments, but on the arguments
            // after the target form and starting from the frame that form produced. So (z150003
            // (z150017 p q) a b c d) has five arguments in all, which leaves the four needed here.
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151311, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51312, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable matchTargetPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The target form must have functor z150017; any other first argument rejects the
            // whole first case.
            if ((( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150017)) != null)) return bindTargetArguments((( ( Compound )exp).cdr), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable bindTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments, bound to m50014 and m50000. (z150017 p q) binds p and q, and
            // any other count gives the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50014, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50000, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation entry used by flatmap in matchFirstPatternArguments. Label 0 unpacks the
        /// state array as argument list, environment and globals, and treats arg as the frame
        /// produced by the target match; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retVal_4038 = null;
            switch (label) {
                case 0:
                    retVal_4038 = bindFirstPatternArguments(( Compound )state[0], ( Frame ) arg, ( Environment )state[1], ( Globals )state[2]);
                    break;
                default:
                    break;
            }
            return retVal_4038;
        }
    }
}
