/*
 * Applying this closure binds its arguments to the z118155 pattern and inspects the head of that
 * binding. An expression passing WfeHelper's functor check for m18176 with exactly two arguments
 * has them bound to m18172 and z118173 and is handed to EmitFieldAccess. Any other expression
 * reaches MatchFallback, and Globals.FALSE results when that also yields KStream.theEmptyStream.
 * EmitFieldAccess calls m18160 twice for effect, then returns m18162 applied to the m18178 result
 * for the first argument together with the constant m21014.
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
  public class com_ms_win32_NMUPDOWN_iDelta : ClosureAtom
  {

    public  com_ms_win32_NMUPDOWN_iDelta( Environment env ) : base( env )
    {
    }

    public override Flowable apply( Compound args , Flowable exp , Globals globals  )
    {
      Environment __env00 =  null;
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
// A failed functor check or an argument count other than two makes MatchFieldAccess return
// KStream.theEmptyStream, so control falls through to the fallback.
if(
(res=MatchFieldAccess( expr, cframe, env, globals))!=KStream.theEmptyStream)
     {
 // The frame's bindings for m18172 and z118173 must be adjoined here, because EmitFieldAccess
 // looks them up from env.
 env= env.adjoin((Frame)res.getHead());
 return EmitFieldAccess(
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

    public  Flowable EmitFieldAccess( Environment env , Globals globals  )
    {{
// Each m18160 call is forced and its result discarded, so these effects complete before the
// returned value is computed.
env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20994).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
}{
env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
}{
 // The result uses only the first matched argument, m18172. m18178 is applied to it, and m18162 is
 // applied to that value followed by the constant m21014.
 return env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21014).cross(Compound.consFunc, Compound.nil)), null, globals);
}     }

    public  Flowable MatchFieldAccess( Sexp exp , Frame cframe , Environment env , Globals globals  )
    {{
 // A null from wfeFunctorCheckExpression means the m18176 check failed. Otherwise the cdr of the
 // returned Compound is the argument list after the functor.
 exp= WfeHelper.wfeFunctorCheckExpression(exp,
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176);
 if(exp!=null) return BindFieldArguments(((Compound)exp).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}     }

    public  Flowable BindFieldArguments( Compound exp , Frame cframe , Environment env , Globals globals  )
    {
 // Arguments (x y) produce a frame with m18172 = x and z118173 = y, added in that order. Any other
 // length returns the empty stream and binds nothing.
 if(
exp.Length()==       2)
     {
 cframe= cframe.addBinding(
new Binding(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
 exp= exp.cdr;
 cframe= cframe.addBinding(
new Binding(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
 exp= exp.cdr;
 return cframe;
     }
 else return KStream.theEmptyStream;
     }
   }
}
