/*
 * Matches the value bound to m8, and when its head is an m30 term with exactly two arguments,
 * binds them to m26 and z127 and builds a result from the first one. apply runs the pattern match
 * and m680 chooses the branch. m682 and z1681 check the shape and fill the frame, and z1683
 * computes the output. Any other shape takes the fallback branch and yields Compound.nil.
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
    public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bArmStyle : ClosureAtom
    {
    public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bArmStyle ( Environment env ) : base ( env )
    {
    }
    /// <summary>
    /// The exp parameter is unused; only args is matched, against the m8 pattern in the captured
    /// environment.
    /// </summary>
    public override Flowable apply ( Compound args , Flowable exp , Globals globals )
    {
Environment matchEnv = null ;
matchEnv = MUtils . mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m8 , args , env ) ;
return m680 ( matchEnv , globals ) ;     }
    /// <summary>
    /// Branches are tried in order, starting from an empty frame. A successful frame is adjoined to
    /// env so z1683 can look up m26, and Globals.FALSE is returned only if the fallback also yields
    /// the empty stream.
    /// </summary>
    public Flowable m680 ( Environment env , Globals globals ) 
    { 
Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m8).getHead();Flowable result=null;Frame first=PairFrame.nil;if((result = m682(head,first,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env =env.adjoin((Frame)result.getHead());return z1683(env,globals);}
if((result = z1685(head,PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env =env.adjoin((Frame)result.getHead());return Compound.nil;}
else
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}

public Flowable z1685 ( Sexp expr , Frame cframe , Environment env , Globals globals ) => cframe ;
/// <summary>
/// Applies z113 to the one-element list of z1523's value, forcing all solutions and discarding
/// them. It then returns m16 applied to a list of m32's result on m26's value followed by the
/// constant m684.
/// </summary>
public Flowable z1683 ( Environment env , Globals globals ) 
    { 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . z113).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . z1523).cross ( Compound.consFunc , Compound.nil ),(Flowable)null , globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m32).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m26).cross ( Compound.consFunc , Compound.nil ),(Flowable)null , globals).cross ( Compound.consFunc , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxxx . m684.cross ( Compound.consFunc , Compound.nil ) ),(Flowable)null , globals); 
}


public Flowable m682 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
    { 
if(( (exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq . xxxx . m30))!=null))return z1681 ( ((Compound)exp).cdr , cframe , env , globals ) ;
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// For arguments (a b), the frame gets m26 = a and z127 = b. Arguments (a) or (a b c) give the
/// empty stream, which sends m680 to its fallback.
/// </summary>
public Flowable z1681 ( Compound exp , Frame cframe , Environment env , Globals globals ) 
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
