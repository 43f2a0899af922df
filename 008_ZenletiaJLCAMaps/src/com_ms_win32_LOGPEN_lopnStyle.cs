/*
 * Matches the same shape as com_ms_win32_LOGPEN_lopnColor (functor constant z112777 with exactly
 * two arguments) and rewrites it with the constant m13456 in place of m13446. apply binds the
 * arguments to m12756 and Evaluate reads its head. MatchFunctor and BindArguments bind the first
 * argument to z112773 and the second to m12774, and the frame is adjoined before Rewrite runs.
 * When the match fails, MatchAny's fallback returns Compound.nil, and Globals.FALSE is returned
 * only if that fallback also gives the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_LOGPEN_lopnStyle : ClosureAtom
    {
    
        public com_ms_win32_LOGPEN_lopnStyle(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)                                   
        {
            Environment env = null;
            // Evaluate depends on m12756 being bound here. The args become visible through the
            // environment that mmpat returns, layered over this.env.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return Evaluate(env, globals);                                                                         
        }                                                                                                             
                                                                                                                   
            public Flowable Evaluate(Environment env, Globals globals)                                                             
            {                                                                                                                  
                // getHead takes the head of the value bound to m12756, and that head is what
                // MatchFunctor tests.
                Sexp expression = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();                                                                                                    
                Flowable result = null;                                                                                                      
                Frame emptyFrame = PairFrame.nil;                                                                                                
                // Success means a frame rather than KStream.theEmptyStream. Adjoining its head
                // makes z112773 and m12774 visible to the lookups in Rewrite.
                if ((result = MatchFunctor(expression, emptyFrame, env, globals)) != (Flowable) KStream.theEmptyStream) {                             
                    env = env.adjoin((Frame)result.getHead());                                                                               
                                      
                    return Rewrite(env, globals);                                                                     
                } else if ((result = MatchAny(expression, emptyFrame, env, globals)) != (Flowable) KStream.theEmptyStream) {                      
                    env = env.adjoin((Frame)result.getHead());                                                                               
                                                                                                                                         
                    return Compound.nil;                                                                                                        
                } else return Globals.FALSE;                                                                                                    
            }                                                                                                                                    
                
            /// <summary>
            /// Returns its frame unchanged whatever expr holds. It is the fallback tried after the
            /// functor match.
            /// </summary>
            public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)                       
            {                                                                                                                                    
                return cframe;                                                                                                                   
            }                                                                                                                                                                                                                                                             
                                                                                                                                                  
            public Flowable Rewrite(Environment env, Globals globals)                                                            
            {                                                                                                                  
                // A side call made before the return value is built. z112761 is applied to
                // m13426's value, forced by forceAllSolutions and discarded, so any effect it has
                // comes before the calls to z112779 and z112763.
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13426).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();                                                                                              
                // Same composition as in lopnColor, but with the constant xxxxx.m13456. z112779
                // gets the first argument bound to z112773, and its result plus m13456 form the
                // two arguments to z112763. For (p s), the call is z112763 applied to (z112779 of
                // p) and m13456.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13456).cross(Compound.consFunc, Compound.nil)), null, globals);                                                                                              
            }                                                                                                                                    
                                                                                                                                                  
            public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)                       
            {                                                                                                                                    
                // Uses functor constant z112777, the same one lopnColor checks. A non-null result
                // means the head matched, and its cdr holds the arguments.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return BindArguments(((Compound) exp).cdr, cframe, env, globals);          
                else return KStream.theEmptyStream;                                                                              
            }                                                                                                                    
                                                                                                                                    
            public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)     
            {                                                                                                
                // Requires exactly two arguments. For (p s), z112773 is bound to p, exp advances,
                // m12774 is bound to s, and the updated frame is returned. Any other length yields
                // KStream.theEmptyStream, so Evaluate falls back to MatchAny.
                if (exp.Length() == 2) {                                                                     
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
                    exp = exp.cdr;                                                                           
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
                    exp = exp.cdr;                                                                           
                    return cframe;                                                                           
                } else return KStream.theEmptyStream;                                                        
            }                                                                     
     }
}
