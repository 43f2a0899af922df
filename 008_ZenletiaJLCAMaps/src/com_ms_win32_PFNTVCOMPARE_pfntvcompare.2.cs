/*
 * Implements a rewrite rule as a closure: apply binds the incoming argument list to m8, and
 * EvaluateRules matches only that list's first element against the rules in order. The first rule
 * accepts a compound headed by the m232 functor with exactly four arguments. The first argument is
 * an m30-headed pair, and three more follow. MatchConversionCall, MatchConversionArguments,
 * MatchTypedArgument and BindTypedArgument fill one frame, and call with label 0 finishes it with
 * BindRemainingArguments. RewriteConversion then builds the replacement from those bindings, while
 * any other input falls to a catch-all that yields the empty list.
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
    




    public class com_ms_win32_PFNTVCOMPARE_pfntvcompare : ClosureAtom
    {
        public com_ms_win32_PFNTVCOMPARE_pfntvcompare(Environment env) : base(env) { }            
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {              
            Environment env = null;
            // mmpat returns the environment, built on the closure's own this.env, in which m8
            // holds args; EvaluateRules reads the list back from there.
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return EvaluateRules(env, globals);
            
        }  
        
        
        public Flowable EvaluateRules(Environment env, Globals globals)
        {
        
            // Only the head of the bound argument list is matched, so any further arguments play
            // no part in either rule.
            Sexp a_0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable a_1 = null;
                Frame a_2 = PairFrame.nil;
                
                // A matcher signals failure by returning the empty stream; on success the head of
                // its result is the frame of bindings, which is adjoined so the rewrite can look
                // pattern variables up by name.
                if((a_1 = this.MatchConversionCall(a_0,a_2,env,globals)) != KStream.theEmptyStream)
                {                
                    env=env.adjoin(((Frame)a_1.getHead()));
                    return RewriteConversion(env,globals);
                }
              
                else if((a_1 = this.MatchAnything(a_0,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
                {                
                    env=env.adjoin(((Frame)a_1.getHead()));
                    return Compound.nil;
                }
              
                        else return Globals.FALSE;
        }
    
        
        /// <summary>
        /// Accepts any expression and returns the frame it was given unchanged; called with
        /// PairFrame.nil it matches without adding bindings.
        /// </summary>
        public Flowable MatchAnything(Sexp expr,Frame cframe,Environment env,Globals globals)
        {

            return cframe;
        }
    
        

        
        /// <summary>
        /// Every variable read here must come from the first rule's frame, so this runs only after
        /// that frame has been adjoined to env.
        /// </summary>
        public Flowable RewriteConversion(Environment env, Globals globals)
        {

            // Applies z113 to a one-element list holding z12155 and forces every solution for its
            // effects alone; the resulting stream is dropped.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12155).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z1235 applied to a two-element list. The first element is m16 applied to m32
            // of the typed argument's first part (m26) and the constant z12191. The second is m236
            // applied to m32 of m2118, z12119 and m2120, in that order. Each list is built by
            // crossing values with consFunc onto Compound.nil.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12191)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        
        
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is headed by m232; on success only the
        /// arguments after the functor (the cdr) go on to be matched.
        /// </summary>
        public Flowable MatchConversionCall(Sexp exp,Frame cframe,Environment env,Globals globals)
        {           if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!= null)   return MatchConversionArguments(((Compound)exp).cdr,cframe,env,globals);      
            else return KStream.theEmptyStream;
        }
    
        
        public Flowable MatchConversionArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // An empty argument list fails at once. Otherwise the first argument must match the
            // typed pattern, and flatmap hands each frame it yields to call with label 0. The rest
            // of the arguments, env and globals travel along as the packed state.
            if(exp!=Compound.nil)   return  MatchTypedArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            else return KStream.theEmptyStream;
        }
    

        
        
        public Flowable BindRemainingArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Exactly three arguments must remain after the typed one. For (m232 (m30 a b) x y z)
            // this binds m2118 to x, z12119 to y and m2120 to z on top of a and b; any other count
            // returns the empty stream.
            if(exp.Length() == 3)
            {
                // addBinding returns the extended frame, so it is reassigned each time, and each
                // exp = exp.cdr advances to the next argument in order.
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120,(Flowable)exp.car));
                exp=exp.cdr;            
                return cframe;
            }
            
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Requires a compound headed by m30; the items after the functor go to BindTypedArgument.
        /// </summary>
        public Flowable MatchTypedArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
        {           if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!= null)   return BindTypedArgument(((Compound)exp).cdr,cframe,env,globals);      
            else return KStream.theEmptyStream;
        }
    
        
        public Flowable BindTypedArgument(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Exactly two items are accepted, the first bound to m26 and the second to z127; any
            // other length fails with the empty stream.
            if(exp.Length() == 2)
            {
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
                exp=exp.cdr;            
                return cframe;
            }
            
            else return KStream.theEmptyStream;
        }
    



        /// <summary>
        /// Continuation used by GenericInternalFunction. state carries what
        /// MatchConversionArguments packed (remaining arguments, environment, globals) and arg is
        /// the frame from the typed-argument match. Only label 0 is handled, and any other label
        /// returns null.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
        {
            Flowable result=null;
            switch(label)
            {
            case 0:result = BindRemainingArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
            }
            return result;
        }
    }

}
