/*
 * Resolves a call by trying two patterns over its first argument and falling back to a default.
 * apply stores the arguments in a fresh environment and hands off to evaluateRules, which calls
 * matchFirstRule, matchSecondRule and matchDefaultRule in that order. Every matcher returns
 * theEmptyStream on failure and a binding frame on success. For the first rule, bindHeadPair binds
 * a two-argument inner term, and flatmap routes the remaining single argument through call to
 * bindFirstRuleTail. The chosen rule's frame is adjoined to the environment before its result is
 * read.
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
    public  class java_util_AbstractMap_containsValue : ClosureAtom
    {
      public java_util_AbstractMap_containsValue(Environment env) : base(env) { }
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
       Environment lenv_0 = null;
       // Arguments are bound under z158819 in an environment derived from the closure's captured
       // env; evaluateRules depends on that name.
       lenv_0 = (Environment)MUtils.mmpat(xxxx.z158819, args, env);
	return (Flowable)(evaluateRules(lenv_0,globals));
      
      }
      public Flowable evaluateRules (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
        // Only the first element of the bound argument list takes part in matching.
        Sexp args = env.lookupVariable(xxxx.z158819).getHead();
        Flowable objtmpx=null;
        Frame cfr = PairFrame.nil;
        // Order matters: a match here stops evaluation, so a value fitting both patterns always
        // takes the first rule.
        if((objtmpx = matchFirstRule(args,cfr,env,globals)) != KStream.theEmptyStream){
        // Of all frames produced, only the stream's first is adjoined.
        Frame fr = (Frame)objtmpx.getHead();
        env = env.adjoin(fr);
        return (Flowable) env.lookupVariable(xxxx.m58874)
            ;
        }else if((objtmpx = matchSecondRule(args,cfr,env,globals)) != KStream.theEmptyStream){
        Frame fr = (Frame)objtmpx.getHead();
        env = env.adjoin(fr);
        // Calls the closure bound to m58848 with an empty argument list and a null expression; a
        // non-closure value there makes the cast fail.
        return (Flowable) ((ClosureAtom)env.lookupVariable(xxxx.m58848)).apply(Compound.nil,null,globals)
            ;
        }else if((objtmpx = matchDefaultRule(args,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
        Frame fr = (Frame)objtmpx.getHead();
        env = env.adjoin(fr);
        return (Flowable) Compound.nil
            ;
        }else
        return (Flowable) Globals.FALSE
            ;
      }
      
      /// <summary>
      /// Succeeds unconditionally by returning the supplied frame with no new bindings.
      /// </summary>
      public Flowable matchDefaultRule (Sexp expr, Frame cframe, Environment env, Globals globals ){

                return cframe;
        
      }

      public Flowable matchSecondRule (Sexp exp, Frame cframe, Environment env, Globals globals ){
        // On mismatch, the functor check returns null and the rule fails; on a match, cdr gives
        // the argument list.
        if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z158847)) != null){
        return bindSecondRuleArg((Compound) ((Compound)exp).cdr,cframe,env,globals);
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }
      
      public Flowable bindSecondRuleArg (Compound exp, Frame cframe, Environment env, Globals globals ){
        // Exactly one argument is accepted and bound to m58836; an empty list or two or more
        // arguments fail.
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
        // Binding happens in two stages: the head's frames come first, then flatmap calls back
        // through label 0 with the tail, env and globals. That lets the tail's binding be added to
        // each head frame.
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
        // Matches only a two-argument term, e.g. (g x y) binds x to z158831 and y to m58832; other
        // lengths fail.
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
        // One trailing value must follow the head term; it is bound to m58836 in the frame
        // produced by the head match.
        if(exp!=Compound.nil && exp.cdr==Compound.nil){
         cframe = cframe.addBinding(new Binding(xxxx.m58836, (Flowable)exp.car));
        return cframe;
        }else
         return (Flowable) KStream.theEmptyStream
            ;
      }

        /// <summary>
        /// Dispatches flatmap's delayed calls: label 0 rebuilds the arguments from the state array
        /// and uses arg as the frame. Other labels give null.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Sexp arg) { global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; switch (label) { case 0 : result = bindFirstRuleTail((Compound)state[0] , (Frame)arg , (Environment)state[1] , (Globals)state[2] ); break; } return result; }
    }
}
