/*
 * Three closure atoms share one pattern-and-rewrite flow and differ only in the constant that
 * their Rewrite step appends. Each apply call binds the incoming arguments to the pattern variable
 * m5224 through MUtils.mmpat and hands the resulting environment to Dispatch. Dispatch tries
 * MatchCall first, which accepts only an expression with functor m5258 and exactly two arguments.
 * On a match, Rewrite runs two calls looked up in the environment. A non-matching input instead
 * falls through to MatchAny and yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using MapConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;





namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_IMAGELISTDRAWPARAMS_cbSize : ClosureAtom {
        /// <summary>
        /// The environment is stored by the ClosureAtom base, and apply reads it back as the env
        /// field when matching arguments.
        /// </summary>
        public com_ms_win32_IMAGELISTDRAWPARAMS_cbSize(Environment env) : base (env) {}

        /// <summary>
        /// The environment returned by mmpat must hold a binding for m5224, because Dispatch reads
        /// that variable back before any matching.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){Environment mt=null;mt = MUtils.mmpat(MapSymbols.m5224, args, env);return Dispatch(mt, globals);}

        public Flowable Dispatch(Environment env, Globals globals) {
            var patf=env.lookupVariable(MapSymbols.m5224).getHead();
            // MatchCall starts from the empty PairFrame.nil. When it succeeds, the head of its
            // result is taken as a Frame and adjoined, so Rewrite can look up z15255. When it
            // fails, MatchAny is tried with a fresh empty frame.
            Flowable result=null; Frame newFrame=PairFrame.nil;if((result=MatchCall(patf, newFrame, env, globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)result.getHead());return Rewrite(env, globals);}else if((result=MatchAny(patf, PairFrame.nil, env, globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)result.getHead());return Compound.nil;}else return Globals.FALSE;
        }

        /// <summary>
        /// MatchAny returns the frame it was given unchanged and binds nothing, so it accepts any
        /// expression. Rewrite first evaluates z15229 on the value of m6244 joined to Compound.nil
        /// through consFunc. It forces every solution of that call only for its effects and
        /// discards the result.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)=>cframe;public Flowable Rewrite(Environment env, Globals globals) {
            
            env.lookupVariable(MapSymbols.z15229).apply(env.lookupVariable(MapSymbols.m6244).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
            
            // The returned value comes from applying z15231 to a two-part list. The first element
            // is m5260 applied to the bound first argument. The second is the constant m1960,
            // which is the only part that differs from the sibling classes.
            return env.lookupVariable(MapSymbols.z15231).apply(env.lookupVariable(MapSymbols.m5260).apply(env.lookupVariable(MapSymbols.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapConstants.m1960.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
    
        /// <summary>
        /// wfeFunctorCheckExpression returns null when the functor is not m5258, and that null
        /// yields the empty stream. Otherwise the expression's cdr, which holds the argument list
        /// without the functor, is bound by BindCallArguments.
        /// </summary>
        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.m5258))!=null)return BindCallArguments(((Compound)(Object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;} public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){
            // Any argument count other than two is rejected. For example, a call with arguments a
            // and b binds z15255 to a and z15241 to b, while a one-argument or three-argument call
            // returns the empty stream.
            if(exp.Length()==2){

                cframe=cframe.addBinding(new Binding(MapSymbols.z15255, exp.car));
                exp=exp.cdr;

                cframe=cframe.addBinding(new Binding(MapSymbols.z15241, exp.car));
                exp=exp.cdr;
                
                // The frame is returned directly as the successful result, and Dispatch reads it
                // back through getHead.
                return cframe; 

            }else return KStream.theEmptyStream;
        }
        

    
    }

    /// <summary>
    /// This class has the same match and rewrite flow as the class above, with a different trailing
    /// constant.
    /// </summary>
    public class com_ms_win32_IMAGELISTDRAWPARAMS_cx : ClosureAtom {
        public com_ms_win32_IMAGELISTDRAWPARAMS_cx(Environment env) : base (env) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals){Environment mt=null;mt = MUtils.mmpat(MapSymbols.m5224, args, env);return Dispatch(mt, globals);}
        
        public Flowable Dispatch(Environment env, Globals globals) {
            
            var patf=env.lookupVariable(MapSymbols.m5224).getHead();
            // When MatchCall fails, the MatchAny fallback returns Compound.nil without running
            // Rewrite.
            Flowable result=null; Frame newFrame=PairFrame.nil;if((result=MatchCall(patf, newFrame, env, globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)result.getHead());return Rewrite(env, globals);}else if((result=MatchAny(patf, PairFrame.nil, env, globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)result.getHead());return Compound.nil;}else return Globals.FALSE;
        }
        
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)=>cframe;public Flowable Rewrite(Environment env, Globals globals) {
            
            // The z15229 call is fully forced before the return expression runs, so its effects
            // come first.
            env.lookupVariable(MapSymbols.z15229).apply(env.lookupVariable(MapSymbols.m6244).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
            
            // Here the constant z13777 fills the second list position in place of m1960.
            return env.lookupVariable(MapSymbols.z15231).apply(env.lookupVariable(MapSymbols.m5260).apply(env.lookupVariable(MapSymbols.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapConstants.z13777.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
    
        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.m5258))!=null)return BindCallArguments(((Compound)(Object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;} public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){
            // The same two-argument rule applies here: the first argument binds to z15255 and the
            // second to z15241.
            if(exp.Length()==2){

                cframe=cframe.addBinding(new Binding(MapSymbols.z15255, exp.car));
                exp=exp.cdr;

                cframe=cframe.addBinding(new Binding(MapSymbols.z15241, exp.car));
                exp=exp.cdr;
                
                return cframe; 

            }else return KStream.theEmptyStream;
        }
        

    
    }

    /// <summary>
    /// This class has the same flow again; its rewrite differs only in the constant it appends.
    /// </summary>
    public class com_ms_win32_IMAGELISTDRAWPARAMS_cy : ClosureAtom {
        public com_ms_win32_IMAGELISTDRAWPARAMS_cy(Environment env) : base (env) {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){Environment mt=null;mt = MUtils.mmpat(MapSymbols.m5224, args, env);return Dispatch(mt, globals);}

        public Flowable Dispatch(Environment env, Globals globals) {
            var patf=env.lookupVariable(MapSymbols.m5224).getHead();
            // A successful MatchCall leads to Rewrite, and anything else leads through MatchAny to
            // the empty list.
            Flowable result=null; Frame newFrame=PairFrame.nil;if((result=MatchCall(patf, newFrame, env, globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)result.getHead());return Rewrite(env, globals);}else if((result=MatchAny(patf, PairFrame.nil, env, globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)result.getHead());return Compound.nil;}else return Globals.FALSE;}
        
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)=>cframe;public Flowable Rewrite(Environment env, Globals globals) {
            
            env.lookupVariable(MapSymbols.z15229).apply(env.lookupVariable(MapSymbols.m6244).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
            
            // Here z16273 is the constant appended after the m5260 result.
            return env.lookupVariable(MapSymbols.z15231).apply(env.lookupVariable(MapSymbols.m5260).apply(env.lookupVariable(MapSymbols.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapConstants.z16273.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
    
        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.m5258))!=null)return BindCallArguments(((Compound)(Object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;} public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){
            // Only two-argument calls to m5258 bind and return a frame; every other length yields
            // the empty stream.
            if(exp.Length()==2){

                cframe=cframe.addBinding(new Binding(MapSymbols.z15255, exp.car));
                exp=exp.cdr;

                cframe=cframe.addBinding(new Binding(MapSymbols.z15241, exp.car));
                exp=exp.cdr;
                
                return cframe; 

            }else return KStream.theEmptyStream;
        }
        

    
    }


}
