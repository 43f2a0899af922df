/*
 * Implements a callable closure that takes a matched argument. When its first clause applies, it
 * runs one call for its effects and then returns the result of a second call built from nested
 * calls and a constant. Calls enter through apply(Compound, ...), which binds the arguments into
 * an environment and passes it to apply(Environment, ...). That method tries matchFirstClause and
 * then matchDefaultClause, adjoining the matched frame before evaluating. Both match methods
 * return the frame they are given without inspecting the expression.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    public class com_ms_win32_MCI_OPEN_PARMS : ClosureAtom
    {
        
        public com_ms_win32_MCI_OPEN_PARMS(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // mmpat matches the incoming argument list against pattern m12756 within the env
            // inherited from ClosureAtom. The resulting environment is the only state handed on to
            // the clause logic.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return apply(matchEnv, globals);
        }
        
        public Flowable apply(Environment env, Globals globals)
        {
            // The head of the value bound to m12756 is the expression both clauses are given.
            Sexp the_ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable _cond4m = null;
            Frame cframe = PairFrame.nil;
            // A clause counts as matched when its result is not the very object
            // KStream.theEmptyStream. Since matchFirstClause returns PairFrame.nil unchanged, this
            // branch depends only on whether PairFrame.nil is that object.
            if ((object)(_cond4m = matchFirstClause(the_, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                // The head of the match result is cast to Frame and adjoined, so the clause body
                // can look up its bindings.
                env = env.adjoin(((Frame)(_cond4m.getHead())));
                return evaluateFirstClause(env, globals);
            }
            else if ((object)(_cond4m = matchDefaultClause(the_, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(_cond4m.getHead())));
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable evaluateFirstClause(Environment env, Globals globals)
        {
            // forceAllSolutions runs this call to completion before the return value is built. Its
            // result is discarded, so only its effects matter.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115307).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // Builds the argument list for z112763 from two elements: m12764 applied to a
            // one-element list holding z112765's result on an empty list, and the constant m15308.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15308)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))))), null, globals);
        }
        
        public Flowable matchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
