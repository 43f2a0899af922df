/*
 * Rewrites expressions whose functor is xxxx.m30 and that carry exactly two arguments. apply binds
 * the incoming argument list to xxxx.m8 in the stored environment, and dispatch tests the head of
 * that binding. On a match, the first argument is bound to xxxx.m26 and the second to xxxx.z127.
 * rewriteField then builds the result from the bound xxxx.m26 value and xxxxx.m514. Other
 * expressions fall through to a pattern that returns Compound.nil, or Globals.FALSE if that
 * pattern also yields the empty stream.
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
    
    
    public class com_ms_win32_OSVERSIONINFO_szCSDVersion : ClosureAtom
    {
        public com_ms_win32_OSVERSIONINFO_szCSDVersion(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Binds against this.env, the environment captured when the closure was created, not a
            // caller's environment.
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return this.dispatch(env, globals);
        }
        
        public Flowable dispatch(Environment env, Globals globals)
        {
            // Only the first solution of the argument binding is matched.
            Sexp _expr = env.lookupVariable(xxxx.m8).getHead();
            Flowable __p = null;
            Frame _cframe = PairFrame.nil;
            if ((__p = this.matchFieldPattern(_expr, _cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame is what lets rewriteField look up xxxx.m26.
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
        /// Never inspects the expression; it succeeds or fails only according to the frame dispatch
        /// passes, here PairFrame.nil.
        /// </summary>
        public Flowable matchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable rewriteField(Environment env, Globals globals)
        {
            // Forces all solutions of xxxx.z113 applied to a one-element list holding xxxx.m444.
            // The result is dropped, so this step matters only for its effects and runs before the
            // replacement.
            env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m444).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)), null, globals).forceAllSolutions();
            // The value bound to xxxx.m26, the first matched argument, is the only argument to
            // xxxx.m32. That result and xxxxx.m514 form the two arguments passed to xxxx.m16,
            // whose result is returned.
            return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)), null, globals).cross((InternalFunction)(Compound.consFunc),(Flowable)((xxxxx.m514.cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil))))), null, globals);
        }
        
        public Flowable matchFieldPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
                return this.bindFieldArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable bindFieldArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length must be exactly 2. For (m30 a b), xxxx.m26 is bound to a and xxxx.z127 to b.
            // One or three arguments give the empty stream.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(xxxx.m26, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z127, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
