/*
 * Rewrites one expression shape. apply binds the incoming arguments to m12756 with MUtils.mmpat,
 * and Evaluate takes the head of that variable as the expression. MatchFunctor accepts it only if
 * WfeHelper confirms the functor constant z112789 and BindArguments finds exactly one argument,
 * which it binds to m12774. On success the frame is adjoined to the environment and Rewrite
 * composes a chain of functions looked up there. Otherwise MatchAny's fallback yields
 * Compound.nil, and Globals.FALSE is returned when neither step produces a frame.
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
    public class com_ms_win32_LOGPEN_LOGPEN : ClosureAtom
    {

        public com_ms_win32_LOGPEN_LOGPEN(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)                                   
        {
            Environment env = null;
            // The environment built here extends this closure's captured env. Evaluate must find
            // m12756 in it, so the variable passed to mmpat and the one Evaluate looks up have to
            // stay the same.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return Evaluate(env, globals);
        }
    
        public Flowable Evaluate(Environment env, Globals globals)
        {                                                                                                              
            	Sexp expression = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();                      
            	Flowable result = null;                                                                                                      
            	Frame emptyFrame = PairFrame.nil;                                                                                                
            	// Each match step returns either a frame or KStream.theEmptyStream. On success the
            	// head of the result is cast to Frame and adjoined, so Rewrite can look up the
            	// bound argument.
            	if ((result = MatchFunctor(expression, emptyFrame, env, globals)) != (Flowable) KStream.theEmptyStream) {                             
            	    env = env.adjoin((Frame)result.getHead());                                                                               
                    
                    return Rewrite(env, globals);                                                                     
            	} else if ((result = MatchAny(expression, emptyFrame, env, globals)) != (Flowable) KStream.theEmptyStream) {                      
            	    env = env.adjoin((Frame)result.getHead());
                 
            	    return Compound.nil;                                                                                                        
            	} else return Globals.FALSE;                                                                                                    
        }
 
     /// <summary>
     /// Never inspects expr and returns the frame it is given. Evaluate passes the empty
     /// PairFrame.nil, so this fallback binds nothing.
     /// </summary>
     public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)                  
    {                                                                                                                                    
        return cframe;                                                                                                                   
    }                                                                                                                                    

        public Flowable Rewrite(Environment env, Globals globals)                                                             
        {                                                                                                                  
            // Evaluated first and only for its effect. z112761 is applied to the value of m13426
            // wrapped by cross(Compound.consFunc, Compound.nil), forceAllSolutions is called on
            // the result, and that result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13426).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Built inside out. z112765 is called with no arguments and its result is passed to
            // m12764. That result and the constant xxxxx.z113427 go to z112763. That result and
            // the no-argument call of z112793 go to m12792. m12792's result is the only argument
            // to z112791, whose Flowable is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113427).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the check means no match. Otherwise only the cdr of the returned
            // expression, the arguments after the head, is handed to BindArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return BindArguments(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)                                        
        {                                                                                                                               
            // Exactly one argument is required: a non-nil list whose cdr is nil. For (x), m12774
            // is bound to x. For () or (x y), the empty stream is returned and Evaluate moves on
            // to MatchAny.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {                                                                       
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
                return cframe;                                                                                                          
            } else return KStream.theEmptyStream;                                                                                       
}                                                                                                                             

    }
}
