/*
 * Rewrites a call by matching its argument list against several shapes and producing a result for
 * the first shape that matches. apply binds the incoming arguments against pattern m8, and Rewrite
 * takes the call back out of that environment. Rewrite then tries shapes of eleven, nine (two
 * variants), eight and two arguments behind a shared z131 functor check, and finally a catch-all.
 * Fixed-arity shapes only count and bind arguments. The nine-argument shapes bind one argument at
 * a time and run a predicate on every argument from the second on, chaining the steps through
 * stream flatmap. Each pending step is an integer label plus a state array, dispatched back
 * through call, so every label must stay paired with the method that creates it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {

  /// <summary>
  /// Closure atom that performs the rewrite. It declares no fields of its own; the env that apply
  /// matches against comes from the ClosureAtom base.
  /// </summary>
  public class com_ms_fx_FxTexture_FxTexture : ClosureAtom {

      /// <summary>
      /// Hands the defining environment to ClosureAtom, where apply later reads it as env.
      /// </summary>
      public com_ms_fx_FxTexture_FxTexture(Environment env) : base(env) {
      }
      /// <summary>
      /// Entry point when the atom is called. MUtils.mmpat matches args against pattern m8 in the
      /// closure environment, and the resulting environment, which carries the call under m8, goes
      /// to Rewrite. The exp parameter is not used.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment bound=null;
        // Rewrite reads m8 from bound, so the pattern must have bound it for the rewrite to find
        // the call.
        bound=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8,args,env);
        return Rewrite(bound, globals);
      }

      /// <summary>
      /// Tries each shape in a fixed order and returns at the first one whose match stream is not
      /// KStream.theEmptyStream. The order matters: the eleven-, nine- and eight-argument shapes
      /// all test the same functor, and when both nine-argument shapes would match, A wins. A
      /// matched shape's frame is adjoined to env so its bound names are visible to the lookup that
      /// builds the result.
      /// </summary>
      public Flowable Rewrite(Environment env, Globals globals){
        // The value bound to m8 is a stream; getHead takes its first element as the call
        // expression to inspect.
        Sexp call=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
        Flowable match=null;
        // Each attempt starts from this empty frame and adds only its own bindings, so a failed
        // shape leaves nothing behind for the next one.
        Frame empty=PairFrame.nil;
        // Eleven arguments: the bindings are adjoined and the value of z11815 is returned.
        // match.getHead uses only the first frame, even when the match stream holds several.
        if((match=MatchElevenArguments(call,empty,env,globals))!=KStream.theEmptyStream){
          env=env.adjoin((Frame)match.getHead());
          return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
        }else if((match=MatchNineArgumentsA(call,empty,env,globals))!=KStream.theEmptyStream){
          env=env.adjoin((Frame)match.getHead());
          return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
        }else if((match=MatchNineArgumentsB(call,empty,env,globals))!=KStream.theEmptyStream){
          env=env.adjoin((Frame)match.getHead());
          return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
        }else if((match=MatchEightArguments(call,empty,env,globals))!=KStream.theEmptyStream){
          env=env.adjoin((Frame)match.getHead());
          return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
        }else if((match=MatchTwoArguments(call,empty,env,globals))!=KStream.theEmptyStream){
          env=env.adjoin((Frame)match.getHead());
          // Evaluates from the inside out. m76 is wrapped as a one-element list and passed to
          // z11873, and that result goes to m1872. m1986 is called with no arguments, and its
          // result is put in front of the m1872 result. m1868 receives that two-element list, and
          // z11985 receives m1868's result as its only argument. cross with Compound.consFunc
          // assembles each argument list from the stream values.
          return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11985).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1986).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
        }else if((match=MatchAnything(call,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
          env=env.adjoin((Frame)match.getHead());
          return Compound.nil;
        }else
          return Globals.FALSE;
      }
      /// <summary>
      /// Accepts any expression by returning the frame it was given unchanged. The caller's branch
      /// therefore succeeds unless that frame is KStream.theEmptyStream itself.
      /// </summary>
      public Flowable MatchAnything(Sexp expr,Frame cframe,Environment env,Globals globals){
      return cframe;
      }
      /// <summary>
      /// A null from WfeHelper means exp lacks the z131 functor, and the shape fails with the empty
      /// stream. Otherwise the cdr of the checked expression, its argument list, goes to
      /// BindTwoArguments.
      /// </summary>
      public Flowable MatchTwoArguments(Sexp exp,Frame cframe,Environment env,Globals globals){
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }

      /// <summary>
      /// Accepts only a list of length exactly two and binds it by position, z121 then m76. Any
      /// other length, including an empty list, returns the empty stream, which Rewrite reads as no
      /// match.
      /// </summary>
      public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp.Length()==2){
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
          // Advancing exp after each binding moves car to the next argument; the order of the two
          // bindings fixes which name gets which position.
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,exp.car));
          exp=exp.cdr;
          return cframe;
        }else
          return KStream.theEmptyStream;
      }

      /// <summary>
      /// Same functor check as the other shapes; the argument list goes to BindEightArguments.
      /// </summary>
      public Flowable MatchEightArguments(Sexp exp,Frame cframe,Environment env,Globals globals){
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)return BindEightArguments(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }

      /// <summary>
      /// Binds exactly eight arguments, in order, to z121, z125, m26, z127, m28, z11847, m1848 and
      /// z11931. These are the names the nine- and eleven-argument shapes give their first eight
      /// positions. No predicate runs, so a matching call gives a single frame.
      /// </summary>
      public Flowable BindEightArguments(Compound exp,Frame cframe,Environment env,Globals globals){
        // The length is counted once up front, which guarantees that each of the eight car/cdr
        // steps below finds an element.
        if(exp.Length()==8){
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1848,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11931,exp.car));
          exp=exp.cdr;
          // The frame itself is the match result; Rewrite compares it with the empty stream and
          // then takes its head.
          return cframe;
        }else
          return KStream.theEmptyStream;
      }

      /// <summary>
      /// Functor check for the B nine-argument shape, which Rewrite tries only after A; the
      /// argument list goes to BindNineArgumentsB.
      /// </summary>
      public Flowable MatchNineArgumentsB(Sexp exp,Frame cframe,Environment env,Globals globals){
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)return BindNineArgumentsB(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }

      /// <summary>
      /// Starts chain B. The first argument is bound to z121 with no test. The second is bound to
      /// z125 and checked by CheckSecondB, and each surviving frame continues with the rest of the
      /// list to MatchThirdB through label 29. Arity is not counted up front: a later step fails
      /// when an argument is missing, and MatchNinthB fails when one is left over.
      /// </summary>
      public Flowable BindNineArgumentsB(Compound exp,Frame cframe,Environment env,Globals globals){
        // With an empty argument list there is nothing to bind to z121, so the shape fails at
        // once.
        if(exp!=Compound.nil){
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
          exp=exp.cdr;
        }else
          return KStream.theEmptyStream;
        // A second argument is required; a one-argument call stops here with the empty stream.
        if(exp!=Compound.nil){
          // matched is one of three things: the empty stream, the single frame, or one copy of the
          // frame for each non-false value of a multi-valued test.
          Flowable matched=CheckSecondB(BindSecondB(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=29;
          // The state holds the unconsumed arguments, the original env and globals, in the order
          // that call's label 29 case unpacks them. The frame itself arrives there as arg.
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Third step of chain B, reached from call's label 29. It binds the next argument to m26,
      /// filters with CheckThirdB, and continues each surviving frame to MatchFourthB through label
      /// 28.
      /// </summary>
      public Flowable MatchThirdB(Compound exp,Frame cframe,Environment env,Globals globals){
        // Running out of arguments here means the call had fewer than nine, so this path yields
        // nothing.
        if(exp!=Compound.nil){
          Flowable matched=CheckThirdB(BindThirdB(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=28;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Fourth step of chain B. It binds z127, filters with CheckFourthB, and continues through
      /// label 27 to MatchFifthB.
      /// </summary>
      public Flowable MatchFourthB(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckFourthB(BindFourthB(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=27;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Fifth step of chain B. It binds m28, filters with CheckFifthB, and continues through label
      /// 26 to MatchSixthB.
      /// </summary>
      public Flowable MatchFifthB(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckFifthB(BindFifthB(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=26;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Sixth step of chain B. It binds z11847, filters with CheckSixthB, and continues through
      /// label 25 to MatchSeventhB.
      /// </summary>
      public Flowable MatchSixthB(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckSixthB(BindSixthB(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=25;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Seventh step of chain B. It binds m1848, filters with CheckSeventhB, and continues through
      /// label 24 to MatchEighthB.
      /// </summary>
      public Flowable MatchSeventhB(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckSeventhB(BindSeventhB(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=24;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Eighth step of chain B. It binds z11931, filters with CheckEighthB, and label 23 hands the
      /// remaining list to MatchNinthB.
      /// </summary>
      public Flowable MatchEighthB(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckEighthB(BindEighthB(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=23;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Final step of chain B. It succeeds only when exactly one argument is left, binds that
      /// argument to m2890, and filters with CheckNinthB, so only a nine-argument call can pass.
      /// Example: with ten arguments, two remain here, exp.cdr is not nil, and the empty stream is
      /// returned.
      /// </summary>
      public Flowable MatchNinthB(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp!=Compound.nil && exp.cdr==Compound.nil)return CheckNinthB(BindNinthB(exp.car,cframe,env,globals),env,globals);else return KStream.theEmptyStream;
      }
      /// <summary>
      /// Filters one candidate frame with TestNinthB, run in env extended by the frame so the test
      /// sees every binding made so far in the chain. An empty test stream or a single FALSE
      /// rejects the frame, and a single other value keeps it. A stream of several values is
      /// flatmapped through label 22, which gives one copy of the frame per non-false value.
      /// </summary>
      public Flowable CheckNinthB(Flowable matchresult,Environment env,Globals globals){
      if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
        Flowable test=null;
        test=TestNinthB(env.adjoin((Frame)matchresult),globals);
        // Example: if the test yields three values and one of them is FALSE, the frame comes back
        // twice, and each copy continues down the chain on its own.
        if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
          Flowable pending=test;
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=22;
          object[] state=new object[1];
          state[0]=matchresult;
          test=pending.flatmap(new GenericInternalFunction(target,label,state));
        }
        return test;
      }
      }
      /// <summary>
      /// Applies z1103 to a two-element list: the value bound to m2890, and the result of calling
      /// m104 on the constant z12973. Any value other than Globals.FALSE counts as a pass.
      /// </summary>
      public Flowable TestNinthB(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2890).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12973).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the ninth argument to m2890 and returns the extended frame. Binding itself never
      /// rejects, so all filtering happens in CheckNinthB.
      /// </summary>
      public Flowable BindNinthB(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2890,exp));
        return cframe;
      }

      /// <summary>
      /// Same filtering rule as CheckNinthB, using TestEighthB; a multi-valued result is flatmapped
      /// through label 21.
      /// </summary>
      public Flowable CheckEighthB(Flowable matchresult,Environment env,Globals globals){
      if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
        Flowable test=null;
        test=TestEighthB(env.adjoin((Frame)matchresult),globals);
        if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
          Flowable pending=test;
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=21;
          object[] state=new object[1];
          state[0]=matchresult;
          test=pending.flatmap(new GenericInternalFunction(target,label,state));
        }
        return test;
      }
      }
      /// <summary>
      /// Applies z1103 to the argument bound as z11931 and to the result of calling z12927 with no
      /// arguments.
      /// </summary>
      public Flowable TestEighthB(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11931).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12927).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the eighth argument to z11931 for TestEighthB and for the eventual result lookup.
      /// </summary>
      public Flowable BindEighthB(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11931,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestSeventhB; a multi-valued result goes through label 20.
      /// </summary>
      public Flowable CheckSeventhB(Flowable matchresult,Environment env,Globals globals){
      if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
        Flowable test=null;
        test=TestSeventhB(env.adjoin((Frame)matchresult),globals);
        if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
          Flowable pending=test;
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=20;
          object[] state=new object[1];
          state[0]=matchresult;
          test=pending.flatmap(new GenericInternalFunction(target,label,state));
        }
        return test;
      }
      }
      /// <summary>
      /// Applies z1103 to the m1848 argument and to the result of calling z11973 with no arguments.
      /// </summary>
      public Flowable TestSeventhB(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1848).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the seventh argument to m1848.
      /// </summary>
      public Flowable BindSeventhB(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1848,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestSixthB; a multi-valued result goes through label 19.
      /// </summary>
      public Flowable CheckSixthB(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestSixthB(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=19;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the z11847 argument and to z11973's no-argument result. The tests for the
      /// third to seventh arguments share this second operand and differ only in which argument
      /// they check.
      /// </summary>
      public Flowable TestSixthB(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the sixth argument to z11847.
      /// </summary>
      public Flowable BindSixthB(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestFifthB; a multi-valued result goes through label 18.
      /// </summary>
      public Flowable CheckFifthB(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestFifthB(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=18;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the m28 argument and to z11973's no-argument result.
      /// </summary>
      public Flowable TestFifthB(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the fifth argument to m28.
      /// </summary>
      public Flowable BindFifthB(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestFourthB; a multi-valued result goes through label 17.
      /// </summary>
      public Flowable CheckFourthB(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestFourthB(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=17;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the z127 argument and to z11973's no-argument result.
      /// </summary>
      public Flowable TestFourthB(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the fourth argument to z127.
      /// </summary>
      public Flowable BindFourthB(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestThirdB; a multi-valued result goes through label 16.
      /// </summary>
      public Flowable CheckThirdB(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestThirdB(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=16;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the m26 argument and to z11973's no-argument result.
      /// </summary>
      public Flowable TestThirdB(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the third argument to m26.
      /// </summary>
      public Flowable BindThirdB(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestSecondB; a multi-valued result goes through label 15. This is the first
      /// test in chain B, because the first argument is bound without one.
      /// </summary>
      public Flowable CheckSecondB(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestSecondB(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=15;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the z125 argument and to m104 called on the constant m2896. Chain A runs
      /// the identical test on its second argument.
      /// </summary>
      public Flowable TestSecondB(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m2896).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the second argument to z125.
      /// </summary>
      public Flowable BindSecondB(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp));
        return cframe;
      }

      /// <summary>
      /// Functor check for the A nine-argument shape, which Rewrite tries right after the
      /// eleven-argument one.
      /// </summary>
      public Flowable MatchNineArgumentsA(Sexp exp,Frame cframe,Environment env,Globals globals){
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)return BindNineArgumentsA(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }

      /// <summary>
      /// Starts chain A the same way as chain B. z121 takes the first argument untested, z125 takes
      /// the second through CheckSecondA, and surviving frames continue to MatchThirdA through
      /// label 14. For a nine-argument call, this method consumes two arguments, MatchThirdA to
      /// MatchEighthA consume one each, and MatchNinthA takes the last.
      /// </summary>
      public Flowable BindNineArgumentsA(Compound exp,Frame cframe,Environment env,Globals globals){
      // With no arguments the chain cannot start, so the shape fails immediately.
      if(exp!=Compound.nil){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
        exp=exp.cdr;
      }else
        return KStream.theEmptyStream;
      // A one-argument call has nothing to bind to z125 and fails here.
      if(exp!=Compound.nil){
        Flowable matched=CheckSecondA(BindSecondA(exp.car,cframe,env,globals),env,globals);
        com_ms_fx_FxTexture_FxTexture target=this;
        int label=14;
        // The rest of the list, env and globals are saved for call's label 14 case, which resumes
        // at the third argument with each surviving frame.
        object[] state=new object[3];
        state[0]=exp.cdr;
        state[1]=env;
        state[2]=globals;
        return matched.flatmap(new GenericInternalFunction(target,label,state));
      }else
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Third step of chain A. It binds m26, filters with CheckThirdA, and continues through label
      /// 13 to MatchFourthA.
      /// </summary>
      public Flowable MatchThirdA(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckThirdA(BindThirdA(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=13;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Fourth step of chain A. It binds z127, filters with CheckFourthA, and continues through
      /// label 12 to MatchFifthA.
      /// </summary>
      public Flowable MatchFourthA(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckFourthA(BindFourthA(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=12;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Fifth step of chain A. It binds m28, filters with CheckFifthA, and continues through label
      /// 11 to MatchSixthA.
      /// </summary>
      public Flowable MatchFifthA(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckFifthA(BindFifthA(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=11;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Sixth step of chain A. It binds z11847, filters with CheckSixthA, and continues through
      /// label 10 to MatchSeventhA.
      /// </summary>
      public Flowable MatchSixthA(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckSixthA(BindSixthA(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=10;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Seventh step of chain A. It binds m1848, filters with CheckSeventhA, and continues through
      /// label 9 to MatchEighthA.
      /// </summary>
      public Flowable MatchSeventhA(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckSeventhA(BindSeventhA(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=9;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Eighth step of chain A. It binds z11931, filters with CheckEighthA, and label 8 passes the
      /// remaining list to MatchNinthA.
      /// </summary>
      public Flowable MatchEighthA(Compound exp,Frame cframe,Environment env,Globals globals){
        if(exp!=Compound.nil){
          Flowable matched=CheckEighthA(BindEighthA(exp.car,cframe,env,globals),env,globals);
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=8;
          object[] state=new object[3];
          state[0]=exp.cdr;
          state[1]=env;
          state[2]=globals;
          return matched.flatmap(new GenericInternalFunction(target,label,state));
        }else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Last step of chain A, with the same exactly-one-left rule as MatchNinthB; eight or ten
      /// arguments in all both end in the empty stream. The A and B chains differ only in the test
      /// that CheckNinthA runs.
      /// </summary>
      public Flowable MatchNinthA(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp!=Compound.nil && exp.cdr==Compound.nil)return CheckNinthA(BindNinthA(exp.car,cframe,env,globals),env,globals);else return KStream.theEmptyStream;
      }
      /// <summary>
      /// Filters by TestNinthA; a multi-valued result goes through label 7.
      /// </summary>
      public Flowable CheckNinthA(Flowable matchresult,Environment env,Globals globals){
      if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
        Flowable test=null;
        test=TestNinthA(env.adjoin((Frame)matchresult),globals);
        if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
          Flowable pending=test;
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=7;
          object[] state=new object[1];
          state[0]=matchresult;
          test=pending.flatmap(new GenericInternalFunction(target,label,state));
        }
        return test;
      }
      }
      /// <summary>
      /// Applies z1103 to the m2890 argument and to m104 called on the constant z1121. This
      /// constant is the only point where chain A differs from TestNinthB.
      /// </summary>
      public Flowable TestNinthA(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2890).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the ninth argument to m2890.
      /// </summary>
      public Flowable BindNinthA(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2890,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestEighthA; a multi-valued result goes through label 6.
      /// </summary>
      public Flowable CheckEighthA(Flowable matchresult,Environment env,Globals globals){
      if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
        Flowable test=null;
        test=TestEighthA(env.adjoin((Frame)matchresult),globals);
        if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
          Flowable pending=test;
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=6;
          object[] state=new object[1];
          state[0]=matchresult;
          test=pending.flatmap(new GenericInternalFunction(target,label,state));
        }
        return test;
      }
      }
      /// <summary>
      /// Applies z1103 to the z11931 argument and to z12927's no-argument result, the same test
      /// chain B uses.
      /// </summary>
      public Flowable TestEighthA(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11931).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12927).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the eighth argument to z11931.
      /// </summary>
      public Flowable BindEighthA(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11931,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestSeventhA; a multi-valued result goes through label 5.
      /// </summary>
      public Flowable CheckSeventhA(Flowable matchresult,Environment env,Globals globals){
      if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
        Flowable test=null;
        test=TestSeventhA(env.adjoin((Frame)matchresult),globals);
        if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
          Flowable pending=test;
          com_ms_fx_FxTexture_FxTexture target=this;
          int label=5;
          object[] state=new object[1];
          state[0]=matchresult;
          test=pending.flatmap(new GenericInternalFunction(target,label,state));
        }
        return test;
      }
      }
      /// <summary>
      /// Applies z1103 to the m1848 argument and to z11973's no-argument result.
      /// </summary>
      public Flowable TestSeventhA(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1848).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the seventh argument to m1848.
      /// </summary>
      public Flowable BindSeventhA(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1848,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestSixthA; a multi-valued result goes through label 4.
      /// </summary>
      public Flowable CheckSixthA(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestSixthA(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=4;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the z11847 argument and to z11973's no-argument result.
      /// </summary>
      public Flowable TestSixthA(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the sixth argument to z11847.
      /// </summary>
      public Flowable BindSixthA(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestFifthA; a multi-valued result goes through label 3.
      /// </summary>
      public Flowable CheckFifthA(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestFifthA(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=3;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the m28 argument and to z11973's no-argument result.
      /// </summary>
      public Flowable TestFifthA(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the fifth argument to m28.
      /// </summary>
      public Flowable BindFifthA(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestFourthA; a multi-valued result goes through label 2.
      /// </summary>
      public Flowable CheckFourthA(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestFourthA(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=2;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the z127 argument and to z11973's no-argument result.
      /// </summary>
      public Flowable TestFourthA(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the fourth argument to z127.
      /// </summary>
      public Flowable BindFourthA(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestThirdA; a multi-valued result goes through label 1.
      /// </summary>
      public Flowable CheckThirdA(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestThirdA(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=1;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the m26 argument and to z11973's no-argument result.
      /// </summary>
      public Flowable TestThirdA(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the third argument to m26.
      /// </summary>
      public Flowable BindThirdA(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp));
        return cframe;
      }
      /// <summary>
      /// Filters by TestSecondA, the first test in chain A; a multi-valued result goes through
      /// label 0.
      /// </summary>
      public Flowable CheckSecondA(Flowable matchresult,Environment env,Globals globals){
        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else{
          Flowable test=null;
          test=TestSecondA(env.adjoin((Frame)matchresult),globals);
          if(test==KStream.theEmptyStream)test=KStream.theEmptyStream;else if(test.isSingletonStream())if(test!=Globals.FALSE)test=matchresult;else test=KStream.theEmptyStream;else{
            Flowable pending=test;
            com_ms_fx_FxTexture_FxTexture target=this;
            int label=0;
            object[] state=new object[1];
            state[0]=matchresult;
            test=pending.flatmap(new GenericInternalFunction(target,label,state));
          }
          return test;
        }
      }
      /// <summary>
      /// Applies z1103 to the z125 argument and to m104 called on the constant m2896.
      /// </summary>
      public Flowable TestSecondA(Environment env,Globals globals){
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m2896).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      /// <summary>
      /// Binds the second argument to z125.
      /// </summary>
      public Flowable BindSecondA(Sexp exp,Frame cframe,Environment env,Globals globals){
        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp));
        return cframe;
      }

      /// <summary>
      /// Functor check for the eleven-argument shape, which Rewrite tries before every other shape.
      /// </summary>
      public Flowable MatchElevenArguments(Sexp exp,Frame cframe,Environment env,Globals globals){
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)return BindElevenArguments(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }

      /// <summary>
      /// Binds exactly eleven arguments with no tests. The first nine get the names chains A and B
      /// use, and the tenth and eleventh go to z12891 and m2892. Any other length gives the empty
      /// stream.
      /// </summary>
      public Flowable BindElevenArguments(Compound exp,Frame cframe,Environment env,Globals globals){
        // Counting before binding ensures that each exp.car below exists.
        if(exp.Length()==11){
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1848,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11931,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2890,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z12891,exp.car));
          exp=exp.cdr;
          cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2892,exp.car));
          exp=exp.cdr;
          return cframe;
        }else
          return KStream.theEmptyStream;
      }

      /// <summary>
      /// Dispatcher for every continuation created above. label selects the step, state is the
      /// array built at that site, and arg is one element of the stream being flatmapped. Labels
      /// 0–7 and 15–22 are test filters, 8–14 advance chain A, and 23–29 advance chain B.
      /// </summary>
      public override Flowable call(int label,object[] state,Sexp arg){
      Flowable result=null;
      switch(label){
        // Filter case, where arg is one test value. A non-false value yields the saved frame from
        // state[0] and FALSE yields nothing, so a frame survives once for each passing value.
        case 0:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 1:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 2:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 3:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 4:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 5:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 6:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 7:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        // Chain A advance from MatchEighthA. arg is a frame that passed the eighth test, and
        // matching resumes at MatchNinthA with the saved rest of the list, env and globals.
        case 8:
          result=MatchNinthA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 9:
          result=MatchEighthA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 10:
          result=MatchSeventhA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 11:
          result=MatchSixthA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 12:
          result=MatchFifthA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 13:
          result=MatchFourthA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        // Label 14 comes from BindNineArgumentsA and resumes chain A at the third argument.
        case 14:
          result=MatchThirdA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        // Filter cases created by the B Check methods; they behave exactly like cases 0–7.
        case 15:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 16:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 17:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 18:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 19:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 20:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 21:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        case 22:
          if(arg!=Globals.FALSE)result=(Flowable)state[0];else return KStream.theEmptyStream;
          break;
        // Chain B advance from MatchEighthB; matching resumes at MatchNinthB with the saved rest
        // of the list.
        case 23:
          result=MatchNinthB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 24:
          result=MatchEighthB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 25:
          result=MatchSeventhB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 26:
          result=MatchSixthB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 27:
          result=MatchFifthB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        case 28:
          result=MatchFourthB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        // Label 29 comes from BindNineArgumentsB and resumes chain B at the third argument.
        case 29:
          result=MatchThirdB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
      }
      return result;
    }
  }
}
