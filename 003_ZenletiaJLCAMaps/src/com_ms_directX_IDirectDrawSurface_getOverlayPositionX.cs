/*
 * Rewrites a single argument by trying patterns in order. apply binds the incoming arguments to
 * the pattern variable xxxx.m60892. RewriteMatch then takes the head of that binding and tries
 * MatchFirstPattern, then MatchSecondPattern, then MatchAnything. Each matcher returns a Frame on
 * success or KStream.theEmptyStream on failure. The first frame that is returned is adjoined to
 * the environment, and the matching branch builds its result by calling closures looked up there.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_IDirectDrawSurface_getOverlayPositionX:  ClosureAtom
    {
        /// <summary>
        /// The environment passed here is kept by the base class; apply reads it as the inherited
        /// env field.
        /// </summary>
        public com_ms_directX_IDirectDrawSurface_getOverlayPositionX(Environment env):  base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound  =  null;
            // The arguments are matched against the pattern variable xxxx.m60892, giving an
            // environment in which RewriteMatch can look that variable up.
            bound  =  MUtils.mmpat(xxxx.m60892, args, env);
            return RewriteMatch(bound, globals);
        }
        
        public Flowable RewriteMatch(Environment env, Globals globals)
        {
            // The env parameter shadows the inherited field, so every lookup in this method uses
            // the environment built by apply.
            Sexp expression  =  env.lookupVariable(xxxx.m60892).getHead();
            Flowable result  =  null;
            // Every matcher starts from an empty frame and adds its bindings to it.
            Frame frame  =  PairFrame.nil;
            if ((result  =  MatchFirstPattern(expression, frame, env, globals))  !=  KStream.theEmptyStream)
            {
                // The matched frame is adjoined so that lookups can see xxxx.m60904 and
                // xxxx.z160905.
                env  =  env.adjoin((Frame)result.getHead());
                // Calls m60916 on a one-element list holding the value bound to m60904. That
                // result is prepended to the list (xxxxx.m37064) and passed to z160915. Its result
                // is then paired with the zero-argument result of z160917, and that two-element
                // list goes to m60914.
                return env.lookupVariable(xxxx.m60914).apply(env.lookupVariable(xxxx.z160915).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,  xxxxx.m37064.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160917).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
            {
                if ((result  =  MatchSecondPattern(expression, frame, env, globals))  !=  KStream.theEmptyStream)
                {
                    env  =  env.adjoin((Frame)result.getHead());
                    // Passes z160921 a five-element list: FALSE, m60922 applied to the result of
                    // z160923, xxxxx.m37064, then the zero-argument results of m60924 and z160913.
                    return env.lookupVariable(xxxx.z160921).apply((Globals.FALSE.cross(Compound.consFunc, (env.lookupVariable(xxxx.m60922).apply((env.lookupVariable(xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.m37064.cross(Compound.consFunc, (env.lookupVariable(xxxx.m60924).apply(Compound.nil, null, globals).cross(Compound.consFunc, (env.lookupVariable(xxxx.z160913).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))))))), null, globals);
                }
                else
                {
                    if ((result  =  MatchAnything(expression, PairFrame.nil, env, globals))  !=  KStream.theEmptyStream)
                    {
                        env  =  env.adjoin((Frame)result.getHead());
                        // The catch-all branch yields the empty list.
                        return Compound.nil;
                    }
                    return Globals.FALSE;
                }
            }
        }
        
        
        /// <summary>
        /// Matches any expression and adds no bindings.
        /// </summary>
        public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is cast to Compound, so its cdr holds the arguments after the
            // functor m60920.
            if ((exp  =  WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60920))  !=  null)
            {
                return MatchSecondPatternArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list matches. For example, (m60920) succeeds and (m60920 a)
            // fails.
            if (exp  ==  Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp  =  WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z160911))  !=  null)
            {
                return MatchFirstPatternArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required, so the list is non-empty and its cdr is nil.
            if (exp  !=  Compound.nil  &&  exp.cdr  ==  Compound.nil)
            {
                return MatchInnerPattern(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The single argument must itself be headed by the functor xxxx.m60908.
            if ((exp  =  WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60908))  !=  null)
            {
                return BindInnerArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two inner arguments are required. For example, (m60908 a b) binds m60904 to
            // a and z160905 to b, while a list with one or three arguments fails.
            if (exp.Length()  ==  2)
            {
                cframe  =    cframe.addBinding(new Binding(xxxx.m60904, (Flowable)exp.car));
                exp  =  exp.cdr;
                cframe  =    cframe.addBinding(new Binding(xxxx.z160905, (Flowable)exp.car));
                exp  =  exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
