/*
 * Resolves a call by pattern cases tried in order. apply binds the argument list to m29916,
 * extending the captured environment, and calls m29926 with the result. m29926 reads the first
 * value of that binding and offers it to z129927, then to m29928. The first matcher whose result
 * differs from the empty stream has its frame adjoined to the environment and selects the answer,
 * with FALSE as the fallback.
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
/// <p>com_ms_wfc_data_ConnectionEventHandler_j
/// </summary>
public class com_ms_wfc_data_ConnectionEventHandler: atoms.ClosureAtom{
    public com_ms_wfc_data_ConnectionEventHandler(vhe.Environment env):base(env){}
    public override sh.Flowable apply(compounds.Compound args,sh.Flowable exp,vh.Globals globals){
        vhe.Environment env=null;
        env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29916,args,this.env);
        return m29926(env,globals);
    }
    public sh.Flowable m29926(vhe.Environment env,vh.Globals globals){
    // getHead takes only the first value of the binding, and the matchers receive that value.
    sx.Sexp atomico129922=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29916).getHead();
    sh.Flowable tmpFlowableResult=null;
    vhe.Frame tempFrame=vhe.PairFrame.nil;
    if((tmpFlowableResult=z129927(atomico129922,vhe.PairFrame.nil,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        // The first case returns the value of m29920, looked up after the adjoin.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub01_nmtq.xxxx.m29920);
    } else 
    if((tmpFlowableResult=m29928(atomico129922,vhe.PairFrame.nil,env,globals))!=sh.KStream.theEmptyStream){
        env=env.adjoin((vhe.Frame)tmpFlowableResult.getHead());
        // The second case returns the empty list.
        return compounds.Compound.nil;
    } else 
        return vh.Globals.FALSE;
    }//END OF m29926
    /// <summary>
    /// Returns the frame it was given, so it neither inspects expr nor binds anything.
    /// </summary>
    public sh.Flowable m29928(sx.Sexp expr,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      return cframe;
    }//END OF m29928
    public sh.Flowable z129927(sx.Sexp expr,vhe.Frame cframe,vhe.Environment env,vh.Globals globals){
      return cframe;
    }//END OF z129927
}//END OF  com_ms_wfc_data_ConnectionEventHandler_j 
}//END OF NAMESPACE
