/*
 * Maps one call to a result by trying two patterns in order. apply matches the argument list
 * against the pattern variable m29916 on top of the captured environment, then passes that
 * environment to m29918. m29918 takes the first value bound to m29916 and tries z129919, then
 * z129921. The first result that is not the empty stream is adjoined to the environment and picks
 * the answer; FALSE is returned when neither succeeds.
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
/// <p>com_ms_wfc_data_ConnectionEvent_j
/// </summary>
public class com_ms_wfc_data_ConnectionEvent: atoms.ClosureAtom{
    public com_ms_wfc_data_ConnectionEvent(vhe.Environment env):base(env){}
    public override sh.Flowable apply(compounds.Compound args,sh.Flowable exp,vh.Globals globals){
        vhe.Environment env=null;
        // Lookups in m29918 see both the new binding and everything already in this.env.
        env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29916,args,this.env);
        return m29918(env,globals);
    }
    public sh.Flowable m29918(vhe.Environment env,vh.Globals globals){
    sx.Sexp atomico129917=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29916).getHead();
    sh.Flowable tmpFlowableResult=null;
    vhe.Frame tempFrame=vhe.PairFrame.nil;
    if((tmpFlowableResult=z129919(atomico129917,vhe.PairFrame.nil,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        // First case: the answer is the value bound to m29920.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29920);
    } else 
    if((tmpFlowableResult=z129921(atomico129917,vhe.PairFrame.nil,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        return compounds.Compound.nil;
    } else 
        return vh.Globals.FALSE;
    }//END OF m29918
    /// <summary>
    /// Accepts any expression without looking at it and adds no bindings.
    /// </summary>
    public sh.Flowable z129921(sx.Sexp expr,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      return cframe;
    }//END OF z129921
    public sh.Flowable z129919(sx.Sexp expr,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      return cframe;
    }//END OF z129919
}//END OF  com_ms_wfc_data_ConnectionEvent 
}//END OF NAMESPACE
