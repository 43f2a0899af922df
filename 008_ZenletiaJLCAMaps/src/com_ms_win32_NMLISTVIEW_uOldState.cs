/*
 * Matches the first argument of a call against functor m18176 with exactly two operands, binds
 * those operands as m18172 and z118173, and then builds a result through functions looked up in
 * the environment. apply stores the argument list under z118155, evaluate tries matchPattern and
 * falls back to matchDefault, and only a pattern match reaches evaluateMatch. There, m18160 runs
 * twice for its effects before m18162 receives m18178's result on the first operand together with
 * the constant m19928.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_NMLISTVIEW_uOldState : ClosureAtom {
        public com_ms_win32_NMLISTVIEW_uOldState(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment aFrame=null;
aFrame= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
return evaluate(aFrame,globals);} 
public Flowable evaluate( Environment env, Globals globals) {
Sexp aExp = 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable aRes=null;
Frame aFrame  = PairFrame.nil;
// A result other than theEmptyStream signals a match; its head is the frame adjoined to env so
// evaluateMatch can look up the bound operands.
if ((aRes= matchPattern(aExp,aFrame,env,globals))!=KStream.theEmptyStream) {
env= env.adjoin((Frame)aRes.getHead());
return evaluateMatch(env,globals);} 
else if ((aRes= matchDefault(aExp,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env= env.adjoin((Frame)aRes.getHead());
return Compound.nil;} 
 else return Globals.FALSE;} 
 
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;} 
public Flowable evaluateMatch( Environment env, Globals globals) {
// Both m18160 calls are forced with forceAllSolutions and their results dropped, so they take
// effect before the return value is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119937). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals).forceAllSolutions();
// Each cross with consFunc and nil conses a value onto a list, giving m18162 two arguments: m18178
// on the m18172 operand, then m19928 from the xxxxx table.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals). cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19928). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),null,globals);} 
 
public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return bindArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;} 
/// <summary>
/// For an expression such as (m18176 a b) this binds m18172 to a and z118173 to b; one or three
/// operands give theEmptyStream.
/// </summary>
public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length()==2) {cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable) exp.car));exp = exp.cdr;cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable) exp.car));exp = exp.cdr;return cframe;} 
 else return KStream.theEmptyStream;} 
 }
}
