/*
 * Matches an argument against two call shapes and rebuilds it as nested calls of functions looked
 * up in the closure's environment. apply binds the incoming arguments under one pattern symbol,
 * then evaluate tries the first pattern, the second pattern and matchAny in that order, and the
 * first of these that yields bindings decides the result. Both shapes bind the same five names in
 * the same order. The first shape also needs a leading inner compound, and its five remaining
 * arguments are matched later through a flatmap that comes back in through call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// A closure atom whose body is the pattern dispatch in evaluate; the helper match methods return
/// either a Frame of bindings or KStream.theEmptyStream when there is no match.
/// </summary>
public class com_ms_directX_IDirectDrawSurface_bltFx : ClosureAtom {
   
   public com_ms_directX_IDirectDrawSurface_bltFx(Environment env ) :
      base(env) {
    
   }

   /// <summary>
   /// MUtils.mmpat binds the whole argument list under Symbols.m60892 in a new environment, and
   /// evaluate then reads the matched expression back from that binding.
   /// </summary>
   public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment aux_env = null;
     //Match arguments
     aux_env = MUtils.mmpat(Symbols.m60892, args, env);
      return evaluate(aux_env, globals);
   }
   
      public Flowable evaluate(Environment env, Globals globals) {
   // Only the head of the bound value is matched, so any further elements are ignored.
   Sexp vexp = env.lookupVariable(Symbols.m60892).getHead();
   Flowable rslt=null;
   Frame cframe= PairFrame.nil;
       // Tried before the second pattern; the head of the match result is adjoined as a frame, so
       // only the first solution is used even if the flatmap gives more.
       if ((rslt=matchFirstPattern(vexp,cframe, env, globals)) != KStream.theEmptyStream){  env = env.adjoin((Frame)rslt.getHead());
   // The outer call gets two arguments: z160915 applied to the converted inner value m60904 and
   // Constants.m36850, and z160917 applied to the five bound values in order. z160937 passes only
   // through m60916, while the other four go through m60916 and then m61024 or m60912. Each
   // argument list is built by joining items onto Compound.nil with Compound.consFunc.
   return
   env.lookupVariable(Symbols.m60914).apply(env.lookupVariable(Symbols.z160915).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60904).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Constants.m36850.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160917).apply(env.lookupVariable(Symbols.m61024).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60934).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60912).apply(env.lookupVariable(Symbols.m60896).apply(Constants.z127211.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160935).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m61024).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60936).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160937).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m61024).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m61122).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);

   
  }if ((rslt=matchSecondPattern(vexp,cframe, env, globals)) != KStream.theEmptyStream){  env = env.adjoin((Frame)rslt.getHead());
   // Builds a z160921 call led by Globals.TRUE that holds five z160943 entries, one per bound name
   // in matching order. Each entry pairs a zero-argument call (z160947 for the first and last,
   // m60944 for the middle three) with the bound value passed through theexecuting and z160945,
   // plus a trailing item; the fourth uses z160913 where the others use m60896.
   return
   env.lookupVariable(Symbols.z160921).apply(Globals.TRUE.cross(Compound.consFunc,env.lookupVariable(Symbols.m60922).apply(env.lookupVariable(Symbols.z160923).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Constants.m36850.cross(Compound.consFunc,env.lookupVariable(Symbols.m60924).apply(env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.z160947).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946,Compound.nil),env.lookupVariable(Symbols.m60934)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60896).apply(Constants.m36240.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946,Compound.nil),env.lookupVariable(Symbols.z160935)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60896).apply(Constants.z127211.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946,Compound.nil),env.lookupVariable(Symbols.m60936)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60896).apply(Constants.m36240.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946,Compound.nil),env.lookupVariable(Symbols.z160937)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160913).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.z160947).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946,Compound.nil),env.lookupVariable(Symbols.m61122)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60896).apply(Constants.z123817.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160913).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);

   
  }if ((rslt=matchAny(vexp,PairFrame.nil, env, globals)) != KStream.theEmptyStream){  env = env.adjoin((Frame)rslt.getHead());
   // Reached when matchAny's frame differs from the empty stream; the result is an empty list, not
   // a call.
   return
   Compound.nil;

   
  }return
   Globals.FALSE;
    
    }
         /// <summary>
         /// Never inspects the expression; it just returns the frame it was given, which evaluate
         /// passes as PairFrame.nil.
         /// </summary>
         public Flowable matchAny(Sexp expr, Frame cframe,Environment env, Globals globals) {return cframe;}
         public Flowable matchSecondPattern(Sexp exp, Frame cframe,Environment env, Globals globals) {
   
   // wfeFunctorCheckExpression gives null unless the functor is m60920; the arguments after the
   // functor go on to the arity check.
   if(( exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m60920) )!=null)return matchSecondPatternArgs(((Compound) exp).cdr,cframe, env, globals); 
   return KStream.theEmptyStream;
    }
         public Flowable matchSecondPatternArgs(Compound exp, Frame cframe,Environment env, Globals globals) {
   
   // Needs exactly five arguments and binds them positionally. For example, arguments (a b c d e)
   // bind m60934=a, z160935=b, m60936=c, z160937=d and m61122=e; any other count gives the empty
   // stream.
   if(exp.Length()==5){cframe=cframe.addBinding(new Binding(Symbols.m60934,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.z160935,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.m60936,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.z160937,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.m61122,exp.car));exp=exp.cdr;
return cframe;}
   return KStream.theEmptyStream;
    }
         public Flowable matchFirstPattern(Sexp exp, Frame cframe,Environment env, Globals globals) {
   
   // Same functor check as the second pattern, but for z160911.
   if(( exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z160911) )!=null)return matchFirstPatternArgs(((Compound) exp).cdr,cframe, env, globals); 
   return KStream.theEmptyStream;
    }
         public Flowable matchFirstPatternArgs(Compound exp, Frame cframe,Environment env, Globals globals) {
   
   // An empty argument list fails at once. Otherwise the first argument must match the inner
   // pattern, and every frame it gives is passed on to label 0 with the remaining arguments, the
   // environment and globals held as state, so the rest is checked against a frame that already
   // holds the inner bindings.
   if(exp != Compound.nil){return matchInnerPattern(exp.car,cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,0,new Object[]{exp.cdr, env, globals}));
   
   }
   return KStream.theEmptyStream;
    }
         public Flowable matchFirstPatternRest(Compound exp, Frame cframe,Environment env, Globals globals) {
   
   // Same five positional bindings as the second pattern, so the first shape has six arguments in
   // all: the inner compound plus five.
   if(exp.Length()==5){cframe=cframe.addBinding(new Binding(Symbols.m60934,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.z160935,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.m60936,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.z160937,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.m61122,exp.car));exp=exp.cdr;
return cframe;}
   return KStream.theEmptyStream;
    }
         public Flowable matchInnerPattern(Sexp exp, Frame cframe,Environment env, Globals globals) {
   
   // The inner compound must have functor m60908.
   if(( exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m60908) )!=null)return matchInnerPatternArgs(((Compound) exp).cdr,cframe, env, globals); 
   return KStream.theEmptyStream;
    }
         public Flowable matchInnerPatternArgs(Compound exp, Frame cframe,Environment env, Globals globals) {
   
   // Exactly two arguments, bound to m60904 and z160905; evaluate's first result reads only
   // m60904.
   if(exp.Length()==2){cframe=cframe.addBinding(new Binding(Symbols.m60904,exp.car));exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.z160905,exp.car));exp=exp.cdr;
return cframe;}
   return KStream.theEmptyStream;
    }
   /// <summary>
   /// Callback used by the flatmap in matchFirstPatternArgs. arg is the frame from the inner match
   /// and state holds the rest list, environment and globals in that order. Any label other than 0
   /// returns null.
   /// </summary>
   public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable rslt = null;
      switch (label) {
         case 0: {
            rslt = matchFirstPatternRest((Compound)state[0], (Frame)arg,
               (Environment)state[1], (Globals)state[2]); 
            break;
         }
      }

      return rslt;
   }
}
}
