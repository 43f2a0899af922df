/*
 * Runs a two-pattern rule dispatch over a closure's argument list. apply binds the arguments into
 * a new environment, and evaluateRules reads the first element back and tries matchFirstRule, then
 * matchSecondRule, then the catch-all default. Each matcher returns theEmptyStream on failure or a
 * frame of variable bindings on success. The winning frame is adjoined to the environment before
 * the rule's result is read from it. The first rule matches a functor whose arguments are a
 * two-element functor term followed by exactly one more argument; those pieces are joined through
 * flatmap and the call callback.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq;


namespace Zenletia.JLCA.Maps {
    public  class java_util_AbstractMap_containsKey : ClosureAtom
    {
      public java_util_AbstractMap_containsKey(Environment env) : base(env) { }
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
       Environment lenv_0 = null;
       // mmpat binds the incoming args under z158819 in an environment built from the closure's
       // own env, which is where evaluateRules looks them up again.
       lenv_0 = (Environment)MUtils.mmpat(xxxx.z158819, args, env);
	return (Flowable)(evaluateRules(lenv_0,globals));
      
      }
      public Flowable evaluateRules (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
        // Only the first element of the bound value is matched; any further arguments are ignored
        // by the rules.
        Sexp java_to_convert = env.lookupVariable(xxxx.z158819).getHead();
        Flowable objtmpx=null;
        Frame cfr = PairFrame.nil;
        // Each matcher signals failure by returning theEmptyStream, so the first rule that yields
        // anything wins and the later rules are not run.
        if((objtmpx = matchFirstRule(java_to_convert,cfr,env,globals)) != KStream.theEmptyStream){
        // Only the first frame of the resulting stream is used, even if matching produced several.
        Frame fr = (Frame)objtmpx.getHead();
        env = env.adjoin(fr);
        return (Flowable) env.lookupVariable(xxxx.m58874)
            ;
        }else if((objtmpx = matchSecondRule(java_to_convert,cfr,env,globals)) != KStream.theEmptyStream){
        Frame fr = (Frame)objtmpx.getHead();
        env = env.adjoin(fr);
        // The value bound to m58848 must be a ClosureAtom or this cast throws; it is called with
        // no arguments and a null expression.
        return (Flowable) ((ClosureAtom)env.lookupVariable(xxxx.m58848)).apply(Compound.nil,null,globals)
            ;
        }else if((objtmpx = matchDefaultRule(java_to_convert,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
        Frame fr = (Frame)objtmpx.getHead();
        env = env.adjoin(fr);
        return (Flowable) Compound.nil
            ;
        }else
        return (Flowable) Globals.FALSE
            ;
      }
      
      /// <summary>
      /// Accepts any expression without inspecting it and hands back the frame it was given
      /// unchanged.
      /// </summary>
      public Flowable matchDefaultRule (Sexp expr, Frame cframe, Environment env, Globals globals ){

                return cframe;
        
      }

      public Flowable matchSecondRule (Sexp exp, Frame cframe, Environment env, Globals globals ){
        // The functor check yields null on mismatch; on a match, the compound's cdr holds the
        // arguments.
        if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z158847)) != null){
        return bindSecondRuleArg((Compound) ((Compound)exp).cdr,cframe,env,globals);
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }
      
      public Flowable bindSecondRuleArg (Compound exp, Frame cframe, Environment env, Globals globals ){
        // Requires exactly one argument: (f a) binds a, while (f) and (f a b) both fail.
        if(exp!=Compound.nil && exp.cdr==Compound.nil){
         cframe = cframe.addBinding(new Binding(xxxx.m58836, (Flowable)exp.car));
        return cframe;
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }
      
      public Flowable matchFirstRule (Sexp exp, Frame cframe, Environment env, Globals globals ){
        if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z158839)) != null){
        return matchFirstRuleArgs((Compound) ((Compound)exp).cdr,cframe,env,globals);
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }
      
      public Flowable matchFirstRuleArgs (Compound exp, Frame cframe, Environment env, Globals globals ){
        if(exp!=Compound.nil){
        // The head term is matched first, and flatmap then runs call label 0 on each frame it
        // produced. The state array passes along the remaining arguments, env and globals, so the
        // tail bindings extend the head's frame.
        return ((Flowable)matchFirstRuleHead(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this,0, new Object[]{exp.cdr,env,globals}));
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }
      
      public Flowable matchFirstRuleHead (Sexp exp, Frame cframe, Environment env, Globals globals ){
        if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z158835)) != null){
        return bindHeadPair((Compound) ((Compound)exp).cdr,cframe,env,globals);
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }
      
      public Flowable bindHeadPair (Compound exp, Frame cframe, Environment env, Globals globals ){
        // The inner term must have exactly two arguments; for (g k v), k is bound to z158831 and v
        // to m58832.
        if(exp.Length()==2){
         cframe = cframe.addBinding(new Binding(xxxx.z158831, (Flowable)exp.car));
        exp = exp.cdr;
         cframe = cframe.addBinding(new Binding(xxxx.m58832, (Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }
      
      
      
            public Flowable bindFirstRuleTail (Compound exp, Frame cframe, Environment env, Globals globals ){
        // The arguments after the head must be exactly one value, which is bound to m58836.
        if(exp!=Compound.nil && exp.cdr==Compound.nil){
         cframe = cframe.addBinding(new Binding(xxxx.m58836, (Flowable)exp.car));
        return cframe;
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }

        /// <summary>
        /// Callback used by flatmap: the state indices follow the array built in
        /// matchFirstRuleArgs, and arg is a frame from the head match. Any label other than 0
        /// returns null.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Sexp arg) { global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; switch (label) { case 0 : result = bindFirstRuleTail((Compound)state[0] , (Frame)arg , (Environment)state[1] , (Globals)state[2] ); break; } return result; }
    }
}
