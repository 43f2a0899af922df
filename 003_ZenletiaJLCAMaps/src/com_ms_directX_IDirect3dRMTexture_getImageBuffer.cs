#pragma warning disable 108

namespace Zenletia.JLCA.Maps
{

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Closure = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;

using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;

using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

using FALSE = Zenletia.Kablok.Runtime.evaluator.Globals;

using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

using nil = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

using mmpat = Zenletia.Kablok.Runtime.matcher.MUtils;

using theexecuting = Zenletia.Kablok.Runtime.matcher.MUtils;

using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;

using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;

using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx;

using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx;

public class com_ms_directX_IDirect3dRMTexture_getImageBuffer:Closure{
 public com_ms_directX_IDirect3dRMTexture_getImageBuffer(Environment env):base(env){}
 /// <summary>
 /// mmpat.mmpat builds a new environment from the captured env with args bound under xxxx.m55636,
 /// and m58272 evaluates the body in it.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals){
   Environment newEnv = null;
   newEnv = mmpat.mmpat(xxxx.m55636, args, env);
   return m58272(newEnv, globals);}
 public Flowable m58272(Environment env, Globals globals){
   	Sexp obj = env.lookupVariable(xxxx.m55636).getHead();
   	Flowable funMatchRes;
   	// Each matcher starts from the empty frame PairFrame.nil and reports failure by returning
   	// KStream.theEmptyStream, which the != tests below check for.
   	Frame newCFrame = PairFrame.nil;
   	// First pattern: the cdr after functor xxxx.z155657 must be a z155653 term with two arguments
   	// followed by exactly one element, giving bindings z155649 and m55650 for the two arguments
   	// and m55654 for the trailing element.
   	if((funMatchRes = z158277(obj, newCFrame, env, globals))!=(Flowable)KStream.theEmptyStream){
   				// Only the head of the match stream is used, so any further frames are ignored.
   				Frame newframe = (Frame)(funMatchRes.getHead());
   				env = env.adjoin(newframe);
   // Calls m56268 with the z155649 binding and the result of z156269(), then flatmaps its results
   // into an ifinternalfunction built with labels 96 and 95 and this env; ifmethod evaluates those
   // labels.
   return (Flowable)(env.lookupVariable(xxxx.m56268).apply(
    		(Compound)(
    		 env.lookupVariable(xxxx.z155649).cross(Compound.consFunc,env.lookupVariable(xxxx.z156269).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)))
    ,null,globals).flatmap(new ifinternalfunction(96,95,this,env,globals)));
   }else if((funMatchRes = z158279(obj, newCFrame, env, globals))!=(Flowable)KStream.theEmptyStream){
   					// Second pattern: m58278 requires exactly one element after functor
   					// xxxx.z155665 and binds it to m55654.
   					Frame newframe = (Frame)(funMatchRes.getHead());
   					env = env.adjoin(newframe);
   // Calls m55666 with four values: FALSE.FALSE, z155667 of m55668(), xxxxx.z133473, and z155669
   // of two values. The first of those two is m55670 of m56272(), m55672 of the theexecuting
   // result for (z155673) and the m55654 binding, and m55640 of xxxxx.z122407. The second is
   // m55640 of xxxxx.m7352.
   return (Flowable)(env.lookupVariable(xxxx.m55666).apply(
    		(Compound)(
    		 FALSE.FALSE.cross(Compound.consFunc,env.lookupVariable(xxxx.z155667).apply(
    		  env.lookupVariable(xxxx.m55668).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)
    		  ,null,globals).cross(Compound.consFunc,((Flowable)(xxxxx.z133473)).cross(Compound.consFunc,env.lookupVariable(xxxx.z155669).apply(
    		   env.lookupVariable(xxxx.m55670).apply(
    		    env.lookupVariable(xxxx.m56272).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55672).apply(
    		     theexecuting.theexecuting(new Compound(xxxx.z155673,Compound.nil),env.lookupVariable(xxxx.m55654)).cross(Compound.consFunc,Compound.nil)
    		     ,null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55640).apply(
    		      ((Flowable)(xxxxx.z122407)).cross(Compound.consFunc,Compound.nil)
    		      ,null,globals).cross(Compound.consFunc,Compound.nil)))
    		    ,null,globals).cross(Compound.consFunc,Compound.nil)
    		   ,null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55640).apply(
    		    ((Flowable)(xxxxx.m7352)).cross(Compound.consFunc,Compound.nil)
    		    ,null,globals).cross(Compound.consFunc,Compound.nil))))))
    ,null,globals));
   }else if((funMatchRes = m58280(obj, PairFrame.nil, env, globals))!=(Flowable)KStream.theEmptyStream){
   	// m58280 returns its frame unchanged whatever obj is, so a value that both patterns above
   	// reject ends here and yields Compound.nil.
   	Frame newframe = (Frame)(funMatchRes.getHead());
   	env = env.adjoin(newframe);
   return (Compound)Compound.nil;
   }else return (Flowable)FALSE.FALSE;
 }
 /// <summary>
 /// Accepts any expression: the incoming frame is returned as the match.
 /// </summary>
 public Flowable m58280(Sexp expr, Frame cframe, Environment env, Globals globals){
   return cframe;}
 public Flowable z158279(Sexp exp, Frame cframe, Environment env, Globals globals){
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z155665))!=null){
   return (Flowable)(m58278(((Compound)exp).cdr, cframe, env, globals));}
   else return(Flowable)KStream.theEmptyStream;}
 /// <summary>
 /// For (c) this binds m55654 to c; () or (c d) fail with the empty stream.
 /// </summary>
 public Flowable m58278(Compound exp, Frame cframe, Environment env, Globals globals){
   if(exp!=Compound.nil && exp.cdr==Compound.nil){
    cframe = cframe.addBinding(new Binding(xxxx.m55654, (Flowable)exp.car));
    return cframe;
   }
   return(Flowable)KStream.theEmptyStream;}
 public Flowable z158277(Sexp exp, Frame cframe, Environment env, Globals globals){
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z155657))!=null){
   return (Flowable)(m58276(((Compound)exp).cdr, cframe, env, globals));}
   else return(Flowable)KStream.theEmptyStream;}
 /// <summary>
 /// The head goes to z158275. The tail, env and globals are stored in a GenericInternalFunction
 /// under label 0, so flatmap sends each inner-match frame to call, which finishes the match with
 /// z158273. An empty cdr fails.
 /// </summary>
 public Flowable m58276(Compound exp, Frame cframe, Environment env, Globals globals){
   if(exp!=Compound.nil){
  return z158275(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object[] {exp.cdr,env,globals}));}
   return (Flowable)KStream.theEmptyStream;
 }
 /// <summary>
 /// Same rule as m58278, applied to the tail left after the inner match; it extends the frame that
 /// match produced.
 /// </summary>
 public Flowable z158273(Compound exp, Frame cframe, Environment env, Globals globals){
   if(exp!=Compound.nil && exp.cdr==Compound.nil){
    cframe = cframe.addBinding(new Binding(xxxx.m55654, (Flowable)exp.car));
    return cframe;
   }
   return(Flowable)KStream.theEmptyStream;}
 public Flowable z158275(Sexp exp, Frame cframe, Environment env, Globals globals){
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z155653))!=null){
   return (Flowable)(m58274(((Compound)exp).cdr, cframe, env, globals));}
   else return(Flowable)KStream.theEmptyStream;}
 /// <summary>
 /// For (a b) this binds z155649 to a and m55650 to b; any other length fails.
 /// </summary>
 public Flowable m58274(Compound exp, Frame cframe, Environment env, Globals globals){
   if(exp.Length() == 2){
   cframe = cframe.addBinding(new Binding(xxxx.z155649, (Flowable)exp.car));
   exp = exp.cdr;
   cframe = cframe.addBinding(new Binding(xxxx.m55650, (Flowable)exp.car));
   exp = exp.cdr;
   return cframe;}
   return(Flowable)KStream.theEmptyStream;}
 /// <summary>
 /// Resumes the flatmap from m58276: state holds the pending tail, env and globals, and arg is the
 /// inner-match frame. Other labels return null.
 /// </summary>
 public override Flowable call(int label, System.Object[] state, Sexp arg){
 Flowable result = null;
 switch((int)label){
  case 0: result = (z158273((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));break;
 }
 return result;
 }
 public override Flowable ifmethod(int label, Environment env, Globals globals){
 Flowable result = null;
 switch((int)label){
  // Calls z155659 with m55660 of (z155661 of the z155649 binding, xxxxx.z133473), and m55662 of
  // z156265 of z156267 of (z155661 of m55654, m55662 of xxxxx.m5032).
  case 95:
   result = (Flowable)(env.lookupVariable(xxxx.z155659).apply(
    (Compound)(
     env.lookupVariable(xxxx.m55660).apply(
      (Compound)(
       env.lookupVariable(xxxx.z155661).apply(
        (Compound)(
         env.lookupVariable(xxxx.z155649).cross(Compound.consFunc,(Flowable)Compound.nil)
         ),null,globals).cross(Compound.consFunc,((Flowable)(xxxxx.z133473)).cross(Compound.consFunc,Compound.nil)))
      ,null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55662).apply(
       (Compound)(
        env.lookupVariable(xxxx.z156265).apply(
         (Compound)(
          env.lookupVariable(xxxx.z156267).apply(
           (Compound)(
            env.lookupVariable(xxxx.z155661).apply(
             (Compound)(
              env.lookupVariable(xxxx.m55654).cross(Compound.consFunc,Compound.nil)
              ),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55662).apply(
             (Compound)(
              ((Flowable)(xxxxx.m5032)).cross(Compound.consFunc,Compound.nil)
              ),null,globals).cross(Compound.consFunc,Compound.nil)))
           ,null,globals).cross(Compound.consFunc,Compound.nil))
          ,null,globals).cross(Compound.consFunc,Compound.nil))
        ,null,globals).cross(Compound.consFunc,Compound.nil)))
    ,null,globals));
  break;
  // Same shape as 95, but the first part uses m55640 of xxxxx.z126659, and the second part leaves
  // out the z156267 step with m5032, passing z155661 of m55654 straight to z156265.
  case 96:
   result = (Flowable)(env.lookupVariable(xxxx.z155659).apply(
    (Compound)(
     env.lookupVariable(xxxx.m55660).apply(
      (Compound)(
       env.lookupVariable(xxxx.m55640).apply(
        (Compound)(
         ((Flowable)(xxxxx.z126659)).cross(Compound.consFunc,Compound.nil))
        ,null,globals).cross(Compound.consFunc,((Flowable)(xxxxx.z133473)).cross(Compound.consFunc,Compound.nil)))
      ,null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55662).apply(
       (Compound)(
        env.lookupVariable(xxxx.z156265).apply(
         (Compound)(
          env.lookupVariable(xxxx.z155661).apply(
           (Compound)(
            env.lookupVariable(xxxx.m55654).cross(Compound.consFunc,Compound.nil)
            ),null,globals).cross(Compound.consFunc,Compound.nil))
         ,null,globals).cross(Compound.consFunc,Compound.nil))
       ,null,globals).cross(Compound.consFunc,Compound.nil)))
    ,null,globals));
  break;
 }
 // Labels other than 95 and 96 return null.
 return result;
 }}}
