/*
 * Applying this closure binds its arguments to the z118155 pattern, and Dispatch classifies the
 * head of that binding by trying MatchConstructor first and MatchFallback second. The first match
 * whose result differs from KStream.theEmptyStream picks the branch, and Globals.FALSE is returned
 * when neither does. The constructor branch builds its result in EmitConstructor from values
 * looked up in the adjoined environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
  public class com_ms_win32_NMUPDOWN : ClosureAtom
  {

    public  com_ms_win32_NMUPDOWN( Environment env ) : base( env )
    {
    }

    public override Flowable apply( Compound args , Flowable exp , Globals globals  )
    {
      Environment __env00 =  null;
 // Dispatch receives only the environment returned by MUtils.mmpat, so the z118155 binding it
 // reads must be created by this call.
 __env00 =  MUtils.mmpat(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
 return Dispatch(
__env00, globals);
         }

    public  Flowable Dispatch( Environment env , Globals globals  )
    {
      Sexp expr= env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
 Flowable res=null;
 Frame cframe=
PairFrame.nil;
// MatchConstructor returns the frame it is given unchanged. Whether this branch runs therefore
// depends only on PairFrame.nil comparing unequal to KStream.theEmptyStream.
if(
(res=MatchConstructor( expr, cframe, env, globals))!=KStream.theEmptyStream)
     {
 env= env.adjoin((Frame)res.getHead());
 return EmitConstructor(
env, globals);
     }
    if(
(res=MatchFallback( expr, cframe, env, globals))!=KStream.theEmptyStream)
     {
 env= env.adjoin((Frame)res.getHead());
 return Compound.nil;
     }
    return Globals.FALSE;
     }

    public  Flowable MatchFallback( Sexp expr , Frame cframe , Environment env , Globals globals  )
    {
 return cframe;
     }

    public  Flowable EmitConstructor( Environment env , Globals globals  )
    {{
// m18160 is called twice, first on a one-element list holding the value of m20994 and then on one
// holding the value of m19306. Each result is forced and dropped, so only the calls' effects
// matter, and both finish before the returned call.
env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20994).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
}{
env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
}{
 // The result is m18162 applied to a two-element list. The first element is z118163 applied to
 // what m18164 returns for an empty argument list, and the second is the constant z120995.
 return env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120995).cross(Compound.consFunc, Compound.nil)), null, globals);
}     }

    public  Flowable MatchConstructor( Sexp expr , Frame cframe , Environment env , Globals globals  )
    {
 return cframe;
     }
   }
}
