/*
 * Checks that the first argument of a call has functor m18176 and exactly two operands, binding
 * them as m18172 and z118173, then computes the reply from functions in the environment. The
 * argument list reaches evaluate through z118155, set by apply; a failed pattern match goes to
 * matchDefault and never to evaluateMatch. evaluateMatch runs m18160 on z120039 and on m19306 for
 * their effects and returns m18162 applied to m18178's result on the first operand and the
 * constant m19346.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_NMLVCACHEHINT_hdr : ClosureAtom {
        public com_ms_win32_NMLVCACHEHINT_hdr(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment aFrame=null;
// The whole argument list is bound to z118155 here; evaluate reads its head back from env, so
// later arguments are not matched.
aFrame= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
return evaluate(aFrame,globals);} 
public Flowable evaluate( Environment env, Globals globals) {
Sexp aExp = 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable aRes=null;
Frame aFrame  = PairFrame.nil;
if ((aRes= matchPattern(aExp,aFrame,env,globals))!=KStream.theEmptyStream) {
env= env.adjoin((Frame)aRes.getHead());
return evaluateMatch(env,globals);} 
else if ((aRes= matchDefault(aExp,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env= env.adjoin((Frame)aRes.getHead());
return Compound.nil;} 
 else return Globals.FALSE;} 
 
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;} 
public Flowable evaluateMatch( Environment env, Globals globals) {
// forceAllSolutions makes each m18160 call finish before the return expression; the results are
// not kept.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120039). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals).forceAllSolutions();
// The second argument to m18162 is the constant m19346 from the xxxxx table, not a value looked up
// in env.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals). cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),null,globals);} 
 
/// <summary>
/// A null from wfeFunctorCheckExpression means the functor is not m18176; otherwise only the
/// operands, the cdr, are bound.
/// </summary>
public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return bindArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;} 
/// <summary>
/// Length() must be exactly 2: the first operand goes to m18172, which evaluateMatch reads, and the
/// second to z118173; other counts fail with theEmptyStream.
/// </summary>
public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length()==2) {cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable) exp.car));exp = exp.cdr;cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable) exp.car));exp = exp.cdr;return cframe;} 
 else return KStream.theEmptyStream;} 
 }
}
