/*
 * Matches the m8 value against one shape: an m30 term with exactly two arguments, bound to m26 and
 * z127, with the first argument driving the result. apply does the pattern match and m700 selects
 * the branch. m702 and z1701 validate and bind, and z1703 assembles the output. A head of any
 * other shape goes to the fallback and returns Compound.nil.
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
    public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bFamilyType : ClosureAtom
    {
    public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bFamilyType ( Environment env ) : base ( env )
    {
    }
    /// <summary>
    /// Matches args against the m8 pattern using the captured environment; exp plays no part.
    /// </summary>
    public override Flowable apply ( Compound args , Flowable exp , Globals globals )
    {
Environment matchEnv = null ;
matchEnv = MUtils . mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m8 , args , env ) ;
return m700 ( matchEnv , globals ) ;     }
    /// <summary>
    /// Starts from an empty frame and tries the m30 shape before the catch-all z1705. Adjoining the
    /// winning frame is what makes m26 visible to z1703, and Globals.FALSE results only when both
    /// branches yield the empty stream.
    /// </summary>
    public Flowable m700 ( Environment env , Globals globals ) 
    { 
Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m8).getHead();Flowable result=null;Frame first=PairFrame.nil;if((result = m702(head,first,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env =env.adjoin((Frame)result.getHead());return z1703(env,globals);}
if((result = z1705(head,PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env =env.adjoin((Frame)result.getHead());return Compound.nil;}
else
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}

public Flowable z1705 ( Sexp expr , Frame cframe , Environment env , Globals globals ) => cframe ;
/// <summary>
/// The z113 call on the one-element list of z1523's value is forced and its solutions are dropped.
/// The result is m16 applied to the list of m32's result on the m26 value, then the constant m704.
/// </summary>
public Flowable z1703 ( Environment env , Globals globals ) 
    { 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . z113).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . z1523).cross ( Compound.consFunc , Compound.nil ),(Flowable)null , globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m32).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m26).cross ( Compound.consFunc , Compound.nil ),(Flowable)null , globals).cross ( Compound.consFunc , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxxx . m704.cross ( Compound.consFunc , Compound.nil ) ),(Flowable)null , globals); 
}


public Flowable m702 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
    { 
if(( (exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m30))!=null))return z1701 ( ((Compound)exp).cdr , cframe , env , globals ) ;
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// With arguments (p q), m26 is bound to p and z127 to q. Lists of length one or three return the
/// empty stream instead.
/// </summary>
public Flowable z1701 ( Compound exp , Frame cframe , Environment env , Globals globals ) 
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
