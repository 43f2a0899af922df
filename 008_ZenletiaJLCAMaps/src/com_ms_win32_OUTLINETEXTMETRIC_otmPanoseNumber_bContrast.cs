/*
 * Takes the value bound to m8 and checks whether its head is an m30 term with exactly two
 * arguments; if so, those arguments become m26 and z127 and the first one feeds the result. apply
 * performs the match and passes the environment to m690. m692 and z1691 test the shape and build
 * the frame, and z1693 produces the output. Every other shape falls through to a branch returning
 * Compound.nil.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps 
{
    public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bContrast : ClosureAtom
    {
    public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bContrast ( Environment env ) : base ( env )
    {
    }
    /// <summary>
    /// Only args is used: it is matched against the m8 pattern in the captured environment, and exp
    /// is ignored.
    /// </summary>
    public override Flowable apply ( Compound args , Flowable exp , Globals globals )
    {
Environment matchEnv = null ;
matchEnv = MUtils . mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m8 , args , env ) ;
return m690 ( matchEnv , globals ) ;     }
    /// <summary>
    /// The two-argument m30 shape is tried first from an empty frame, and on success its frame is
    /// adjoined to env before z1693 runs. The fallback z1695 accepts any head, so Globals.FALSE
    /// appears only when that frame equals the empty stream.
    /// </summary>
    public Flowable m690 ( Environment env , Globals globals ) 
    { 
Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m8).getHead();Flowable result=null;Frame first=PairFrame.nil;if((result = m692(head,first,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env =env.adjoin((Frame)result.getHead());return z1693(env,globals);}
if((result = z1695(head,PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env =env.adjoin((Frame)result.getHead());return Compound.nil;}
else
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}

public Flowable z1695 ( Sexp expr , Frame cframe , Environment env , Globals globals ) => cframe ;
/// <summary>
/// Runs z113 on a one-element list holding z1523's value and forces every solution only for its
/// effects. The returned value is m16 applied to the list of m32's result on m26's value, followed
/// by the constant m694.
/// </summary>
public Flowable z1693 ( Environment env , Globals globals ) 
    { 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . z113).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . z1523).cross ( Compound.consFunc , Compound.nil ),(Flowable)null , globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m32).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m26).cross ( Compound.consFunc , Compound.nil ),(Flowable)null , globals).cross ( Compound.consFunc , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxxx . m694.cross ( Compound.consFunc , Compound.nil ) ),(Flowable)null , globals); 
}


public Flowable m692 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
    { 
if(( (exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m30))!=null))return z1691 ( ((Compound)exp).cdr , cframe , env , globals ) ;
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Example: arguments (x y) bind m26 = x and z127 = y; any count other than two yields the empty
/// stream and no bindings.
/// </summary>
public Flowable z1691 ( Compound exp , Frame cframe , Environment env , Globals globals ) 
    { 
if(exp.Length ( ) == 2 )
{
cframe = cframe.addBinding ( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m26 ,  (Flowable) exp.car ) );
exp = (Compound) exp . cdr ;
cframe = cframe.addBinding ( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . z127 ,  (Flowable) exp.car ) );
exp = (Compound) exp . cdr ;
return cframe ;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}    }
}
