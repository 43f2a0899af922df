/*
 * Dispatches a call to one of two outcomes. apply matches the arguments to m29916 in an
 * environment built on this.env and hands it to z129933. z129933 takes the first value of m29916
 * and tries m29934, then m29936. When a matcher gives a result other than the empty stream, its
 * frame is adjoined and that case runs: the first calls whatever closure is bound to z129935, and
 * the second yields the empty list. If neither matches, FALSE is returned.
 */
namespace Zenletia.JLCA.Maps{
using atoms=Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using compounds=Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using sx=Zenletia.Kablok.Runtime.parser.sexpressions;
using sh=Zenletia.Kablok.Runtime.evaluator.streams;      //stream-handling
using vh=Zenletia.Kablok.Runtime.evaluator;              //variable-handling
using vhe=Zenletia.Kablok.Runtime.evaluator.environments; 

/// <summary>
/// Kablok Object Mapper
///  
/// <p>com_ms_wfc_data_ConnectionEventsProxyListener_j
/// </summary>
public class com_ms_wfc_data_ConnectionEventsProxyListener: atoms.ClosureAtom{
    public com_ms_wfc_data_ConnectionEventsProxyListener(vhe.Environment env):base(env){}
    public override sh.Flowable apply(compounds.Compound args,sh.Flowable exp,vh.Globals globals){
        vhe.Environment env=null;
        env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29916,args,this.env);
        return z129933(env,globals);
    }
    public sh.Flowable z129933(vhe.Environment env,vh.Globals globals){
    sx.Sexp atomico129929=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29916).getHead();
    sh.Flowable tmpFlowableResult=null;
    vhe.Frame tempFrame=vhe.PairFrame.nil;
    if((tmpFlowableResult=m29934(atomico129929,vhe.PairFrame.nil,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        // The closure found in z129935 receives an empty argument list and a null exp, and its
        // result is returned as is.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.z129935).apply((compounds.Compound)compounds.Compound.nil,(sh.Flowable)null,globals);
    } else 
    if((tmpFlowableResult=m29936(atomico129929,vhe.PairFrame.nil,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        return compounds.Compound.nil;
    } else 
        return vh.Globals.FALSE;
    }//END OF z129933
    public sh.Flowable m29936(sx.Sexp expr,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      return cframe;
    }//END OF m29936
    /// <summary>
    /// Accepts any expression and returns the incoming frame unchanged.
    /// </summary>
    public sh.Flowable m29934(sx.Sexp expr,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      return cframe;
    }//END OF m29934
}//END OF  com_ms_wfc_data_ConnectionEventsProxyListener_j 
}//END OF NAMESPACE
