/*
 * Matches an expression whose functor is the constant z112777 with exactly two arguments, and
 * rewrites it. apply binds the incoming arguments under m12756, Evaluate takes that variable's
 * head as the expression, and BindArguments binds the first argument to z112773 and the second to
 * m12774. The frame is adjoined to the environment before Rewrite runs. Rewrite calls z112779 on
 * the first argument and hands that result, with the constant xxxxx.m13446, to z112763. If the
 * functor match fails, MatchAny's fallback returns Compound.nil, and Globals.FALSE comes back only
 * when that fallback also yields the empty stream.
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
    public class com_ms_win32_LOGPEN_lopnColor : ClosureAtom
    {
    
        public com_ms_win32_LOGPEN_lopnColor(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)                                   
        {
            Environment env = null;
            // mmpat layers the binding of m12756 to args over the captured this.env. The first
            // lookup in Evaluate reads that binding back.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return Evaluate(env, globals);                                                                         
        }                                                                                                             
                                                                                                                   
            public Flowable Evaluate(Environment env, Globals globals)                                                             
            {                                                                                                                  
                Sexp expression = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();                                                                                                       
                Flowable result = null;                                                                                                      
                Frame emptyFrame = PairFrame.nil;                                                                                                
                // For (p c) under functor z112777, the frame returned by BindArguments binds
                // z112773 to p and m12774 to c. Its head is adjoined to env before Rewrite runs.
                if ((result = MatchFunctor(expression, emptyFrame, env, globals)) != (Flowable) KStream.theEmptyStream) {                             
                    env = env.adjoin((Frame)result.getHead());                                                                               
                                                                                                                                            
                    return Rewrite(env, globals);                                                                     
                } else if ((result = MatchAny(expression, emptyFrame, env, globals)) != (Flowable) KStream.theEmptyStream) {                      
                    env = env.adjoin((Frame)result.getHead());                                                                               
                                                                                                                                            
                    return Compound.nil;                                                                                                        
                } else return Globals.FALSE;                                                                                                    
        }                                                                                                                             
                                                                                                                                                  
            /// <summary>
            /// Ignores expr and returns cframe as given, so this match succeeds or fails according
            /// to the frame Evaluate supplies.
            /// </summary>
            public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)                       
            {                                                                                                                                    
                return cframe;                                                                                                                   
            }                                                                                                                                    
                                                                                                                                                  
            public Flowable Rewrite(Environment env, Globals globals)                                                            
            {                                                                                                                  
                // Runs before the result is built and only for its effect. The function in z112761
                // receives the value of m13426, its Flowable is forced with forceAllSolutions, and
                // the value is dropped.
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13426).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();                                                                                              
                // Calls z112779 with the first bound argument (z112773), then passes that result
                // and the constant xxxxx.m13446 as two arguments to z112763, and returns its
                // Flowable. For (p c), z112779 sees p, and the second argument is reachable only
                // through m12774 in env.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13446).cross(Compound.consFunc, Compound.nil)), null, globals);                                                                                              
            }                                                                                                                                    
                                                                                                                                                  
            public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)                       
            {                                                                                                                                    
                // wfeFunctorCheckExpression returns null when the expression does not carry
                // functor z112777. Otherwise the cdr of its result is the argument list.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return BindArguments(((Compound) exp).cdr, cframe, env, globals);          
                else return KStream.theEmptyStream;                                                                              
            }                                                                                                                    
                                                                                                                                    
            public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)     
            {                                                                                                
                // Length() must equal 2. The first element is bound to z112773, exp steps to its
                // cdr, and the second element is bound to m12774. A list of one or three arguments
                // returns KStream.theEmptyStream instead of a frame.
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
