/*
 * Chooses among three cases by matching the first value bound to m29916 against structured
 * patterns. Case one needs the functor in z129951 applied to two arguments, where the first
 * argument is the functor in z129947 with exactly two arguments. It binds z129943, m29944 and
 * m29948, then calls the closure bound to z129935 with no arguments. Case two needs the functor in
 * m29954 with one argument, which it binds to m29948, and calls the closure in z129955. Case three
 * accepts anything and returns the empty list; otherwise FALSE is returned.
 */
namespace Zenletia.JLCA.Maps{
using atoms=Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using compounds=Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using sx=Zenletia.Kablok.Runtime.parser.sexpressions;
using sh=Zenletia.Kablok.Runtime.evaluator.streams;      //stream-handling
using vh=Zenletia.Kablok.Runtime.evaluator;              //variable-handling
using vhe=Zenletia.Kablok.Runtime.evaluator.environments; 
using lmd=Zenletia.Kablok.Runtime.utils;                 //lambda-classes

/// <summary>
/// Kablok Object Mapper
///  
/// <p>com_ms_wfc_data_ConnectionEventsProxyListener_addBeginTransCompleteHandler_j
/// </summary>
public class com_ms_wfc_data_ConnectionEventsProxyListener_addBeginTransCompleteHandler: atoms.ClosureAtom{
    public com_ms_wfc_data_ConnectionEventsProxyListener_addBeginTransCompleteHandler(vhe.Environment env):base(env){}
    public override sh.Flowable apply(compounds.Compound args,sh.Flowable exp,vh.Globals globals){
        vhe.Environment env=null;
        env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29916,args,this.env);
        return z129941(env,globals);
    }
    public sh.Flowable z129941(vhe.Environment env,vh.Globals globals){
    sx.Sexp atomico129937=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29916).getHead();
    sh.Flowable tmpFlowableResult=null;
    vhe.Frame tempFrame=vhe.PairFrame.nil;
    // Cases are tried in this order, each starting from the empty frame held in tempFrame or
    // PairFrame.nil.
    if((tmpFlowableResult=m29950(atomico129937,tempFrame,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.z129935).apply((compounds.Compound)compounds.Compound.nil,(sh.Flowable)null,globals);
    } else 
    if((tmpFlowableResult=z129953(atomico129937,tempFrame,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        // Second case: the closure bound to z129955 is applied to an empty argument list.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.z129955).apply((compounds.Compound)compounds.Compound.nil,(sh.Flowable)null,globals);
    } else 
    if((tmpFlowableResult=m29956(atomico129937,vhe.PairFrame.nil,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        return compounds.Compound.nil;
    } else 
        return vh.Globals.FALSE;
    }//END OF z129941
    public sh.Flowable m29956(sx.Sexp expr,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      return cframe;
    }//END OF m29956
    public sh.Flowable z129953(sx.Sexp exp,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      // A null from the functor check means no match; otherwise the cdr of the returned compound
      // is the argument list.
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(sx.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29954))!=null)
        return m29952(((compounds.Compound)exp).cdr,cframe,env,globals);
      else
        return sh.KStream.theEmptyStream;
    }//END OF z129953
    public sh.Flowable m29952(compounds.Compound exp,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      if(exp!=compounds.Compound.nil&&exp.cdr==compounds.Compound.nil){
        // Exactly one argument is required: (z) binds m29948 to z, while () or (z w) gives the
        // empty stream.
        cframe=cframe.addBinding(new vhe.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29948,(sh.Flowable)exp.car));
        return cframe;
      } else 
        return sh.KStream.theEmptyStream;
    }//END OF m29952
    public sh.Flowable m29950(sx.Sexp exp,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(sx.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.z129951))!=null)
        return z129949(((compounds.Compound)exp).cdr,cframe,env,globals);
      else
        return sh.KStream.theEmptyStream;
    }//END OF m29950
    /// <summary>
    /// An empty argument list fails at once, since this pattern needs at least a first argument.
    /// </summary>
    public sh.Flowable z129949(compounds.Compound exp,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      if(exp!=compounds.Compound.nil){
        // m29946 may yield a stream of frames, and flatmap continues each one through call with
        // label 0. That label runs m29942 on the remaining arguments, env and globals stored in
        // the state array. Example: for arguments ((G x y) z), where G is the functor in z129947,
        // m29946 binds x and y, and then m29942 binds z.
        return m29946(exp.car,cframe,env,globals).flatmap(new lmd.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
      } else 
        return sh.KStream.theEmptyStream;
    }//END OF z129949
    public sh.Flowable m29942(compounds.Compound exp,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      if(exp!=compounds.Compound.nil&&exp.cdr==compounds.Compound.nil){
        // Same rule as m29952, applied to the arguments left after the first: one element, bound
        // to m29948.
        cframe=cframe.addBinding(new vhe.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29948,(sh.Flowable)exp.car));
        return cframe;
      } else 
        return sh.KStream.theEmptyStream;
    }//END OF m29942
    public sh.Flowable m29946(sx.Sexp exp,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(sx.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.z129947))!=null)
        return z129945(((compounds.Compound)exp).cdr,cframe,env,globals);
      else
        return sh.KStream.theEmptyStream;
    }//END OF m29946
    public sh.Flowable z129945(compounds.Compound exp,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      // Length must be exactly 2: (x y) binds z129943 to x and m29944 to y, while (x) or (x y w)
      // yields the empty stream.
      if(exp.Length()==2){
        cframe=cframe.addBinding(new vhe.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.z129943,(sh.Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new vhe.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29944,(sh.Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      } else 
        return sh.KStream.theEmptyStream;
    }//END OF z129945
    /// <summary>
    /// Continuation entry used by flatmap in z129949. Label 0 is the only one handled, and any
    /// other label returns null.
    /// </summary>
    public override sh.Flowable call(int label,object[] state,sx.Sexp arg){
      sh.Flowable result=null;
      switch(label){
        case 0: 
            result=m29942((compounds.Compound)state[0],(vhe.Frame)arg,(vhe.Environment)state[1],(vh.Globals)state[2]);
            break;
      }
      return result;
    }//END OF THE CALL METHOD
}//END OF  com_ms_wfc_data_ConnectionEventsProxyListener_addBeginTransCompleteHandler_j 
}//END OF NAMESPACE
