/*
 * Defines a closure with one working rule: apply binds the argument list to m8, and EvaluateRules
 * takes its first element. MatchFirst checks nothing, so RewriteHandler builds the result.
 * RewriteHandler first runs z113 on m2200 for its effects, then returns m16 applied to a result
 * from z117 and the constant z12201. No pattern variables are bound from the input, so the result
 * does not depend on the argument's shape.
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
    using Zenletia.Kablok.Runtime.utils;                        
    




    public class com_ms_win32_PHANDLER_ROUTINE : ClosureAtom
    {
        public com_ms_win32_PHANDLER_ROUTINE(Environment env) : base(env) { }            
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {              
            Environment env = null;
            // mmpat yields the environment built on this.env in which m8 holds args; EvaluateRules
            // reads m8 from it.
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return EvaluateRules(env, globals);
            
        }  
        
        
        public Flowable EvaluateRules(Environment env, Globals globals)
        {
        
            Sexp a_0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable a_1 = null;
                Frame a_2 = PairFrame.nil;
                
                if((a_1 = this.MatchFirst(a_0,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
                {                
                    // Adjoining this frame adds no bindings, since MatchFirst returns the empty
                    // PairFrame.nil it was handed.
                    env=env.adjoin(((Frame)a_1.getHead()));
                    return RewriteHandler(env,globals);
                }
              
                else if((a_1 = this.MatchAnything(a_0,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
                {                
                    env=env.adjoin(((Frame)a_1.getHead()));
                    return Compound.nil;
                }
              
                        else return Globals.FALSE;
        }
    
        
        public Flowable MatchAnything(Sexp expr,Frame cframe,Environment env,Globals globals)
        {

            return cframe;
        }
    
        

        
        /// <summary>
        /// Uses only names already visible in env; nothing from the matched input is read.
        /// </summary>
        public Flowable RewriteHandler(Environment env, Globals globals)
        {

            // Applies z113 to a one-element list holding m2200 and forces all solutions for their
            // effects; the returned stream is dropped.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2200).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18 is called with no arguments, and its result is wrapped in a one-element list for
            // z117. m16 then receives a two-element list of z117's result and the constant z12201.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12201)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        
        
        
        /// <summary>
        /// Imposes no condition on expr and returns the given frame unchanged, so any input takes
        /// the RewriteHandler path.
        /// </summary>
        public Flowable MatchFirst(Sexp expr,Frame cframe,Environment env,Globals globals)
        {

            return cframe;
        }
    
        

    }

}
