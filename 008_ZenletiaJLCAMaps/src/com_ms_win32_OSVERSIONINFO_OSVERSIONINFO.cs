/*
 * Acts as a callable closure that rewrites one expression form. apply binds its argument list to
 * xxxx.m8 in the closure's stored environment, and dispatch takes the head of that binding and
 * tries the patterns in order. If the expression has functor xxxx.m232 and exactly one argument,
 * that argument is bound to xxxx.z127 and rewriteField builds the replacement from functions
 * looked up in the environment. Each match step returns a Frame of bindings, or
 * KStream.theEmptyStream for failure.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
    
    
    public class com_ms_win32_OSVERSIONINFO_OSVERSIONINFO : ClosureAtom
    {
        public com_ms_win32_OSVERSIONINFO_OSVERSIONINFO(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // The new environment extends this.env, the one captured at construction, so the
            // lookups below resolve against it.
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return this.dispatch(env, globals);
        }
        
        public Flowable dispatch(Environment env, Globals globals)
        {
            // Only the first solution bound to xxxx.m8 is examined, so any further solutions are
            // ignored.
            Sexp _expr = env.lookupVariable(xxxx.m8).getHead();
            Flowable __p = null;
            Frame _cframe = PairFrame.nil;
            if ((__p = this.matchFieldPattern(_expr, _cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The matched frame's bindings, such as xxxx.z127, become visible to rewriteField
                // through this extended environment.
                env = env.adjoin(((Frame)(__p.getHead())));
                return this.rewriteField(env, globals);
            }
            else if ((__p = this.matchAnyPattern(_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(__p.getHead())));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns the frame it is given without inspecting the expression, so the result depends
        /// only on the frame dispatch passes in.
        /// </summary>
        public Flowable matchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable rewriteField(Environment env, Globals globals)
        {
            // Calls xxxx.z113 with a one-element list holding xxxx.m444 and forces every solution.
            // The result is discarded, so this runs only for its effects before the replacement is
            // built.
            env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m444).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)), null, globals).forceAllSolutions();
            // Innermost first: xxxx.m18 is called with no arguments and its result goes to
            // xxxx.z117. That result and xxxxx.z1445 form the two arguments to xxxx.m16. Its
            // result and the no-argument result of xxxx.m236 form the two arguments to xxxx.z1235.
            // xxxx.m234 receives that result as its only argument.
            return env.lookupVariable(xxxx.m234).apply(env.lookupVariable(xxxx.z1235).apply(env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply(Compound.nil, null, globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)), null, globals).cross((InternalFunction)(Compound.consFunc),(Flowable)((xxxxx.z1445.cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil))))), null, globals).cross((InternalFunction)(Compound.consFunc),(Flowable)((env.lookupVariable(xxxx.m236).apply(Compound.nil, null, globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil))))), null, globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)), null, globals);
        }
        
        public Flowable matchFieldPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper's result is non-null only when the functor check against xxxx.m232
            // succeeds. Its cdr, the arguments after the functor, is then handed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m232)) != null)
                return this.bindFieldArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable bindFieldArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument. For (m232 a), xxxx.z127 is bound to a. Zero or two
            // arguments give the empty stream, and dispatch moves on to the fallback.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(xxxx.z127, ((Flowable)(exp.car))));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
