/*
 * Acts as a closure that rewrites an expression without checking its shape. apply binds the
 * argument list to xxxx.m8 in the stored environment, dispatch reads the head of that binding, and
 * rewriteType builds the replacement. rewriteType first forces all solutions of xxxx.z113 on
 * xxxx.z1523. It then combines xxxx.z117's result with xxxxx.m524 through xxxx.m16.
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
    
    
    public class com_ms_win32_OUTLINETEXTMETRIC : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // this.env is the environment stored at construction, so the rewrite's lookups resolve
            // there.
            env = MUtils.mmpat(xxxx.m8, args, this.env);
            return this.dispatch(env, globals);
        }
        
        public Flowable dispatch(Environment env, Globals globals)
        {
            Sexp _expr = env.lookupVariable(xxxx.m8).getHead();
            Flowable __p = null;
            Frame _cframe = PairFrame.nil;
            // matchTypePattern returns the frame it receives, so this branch succeeds unless
            // PairFrame.nil is the empty stream.
            if ((__p = this.matchTypePattern(_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(__p.getHead())));
                return this.rewriteType(env, globals);
            }
            else if ((__p = this.matchAnyPattern(_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(__p.getHead())));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        public Flowable matchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable rewriteType(Environment env, Globals globals)
        {
            // Forces every solution of xxxx.z113 on a one-element list holding xxxx.z1523 and
            // discards them. The call exists for its effects, which occur before the replacement
            // is built.
            env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z1523).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)), null, globals).forceAllSolutions();
            // xxxx.m18 is called with no arguments and its result goes alone to xxxx.z117. That
            // result and xxxxx.m524 form the two arguments to xxxx.m16.
            return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply(Compound.nil, null, globals).cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil)), null, globals).cross((InternalFunction)(Compound.consFunc),(Flowable)((xxxxx.m524.cross((InternalFunction)(Compound.consFunc),(Flowable)(Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Performs no check on the expression, so every expression is treated as a match whenever
        /// the given frame is not the empty stream.
        /// </summary>
        public Flowable matchTypePattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
