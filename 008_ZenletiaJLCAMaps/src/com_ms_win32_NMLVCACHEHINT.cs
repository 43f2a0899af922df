/*
 * Handles a call without checking its arguments: matchPattern returns the frame it receives, so no
 * names are bound before evaluateMatch. That method runs m18160 on z120039 and on m19306 for their
 * effects. It then returns m18162 applied to two arguments: z118163's result on a no-argument call
 * of m18164, and the constant m20040.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_NMLVCACHEHINT : ClosureAtom {
        public com_ms_win32_NMLVCACHEHINT(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment aFrame=null;
aFrame= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
return evaluate(aFrame,globals);} 
public Flowable evaluate( Environment env, Globals globals) {
Sexp aExp = 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable aRes=null;
Frame aFrame  = PairFrame.nil;
 // matchPattern returns PairFrame.nil itself here, so this test compares that frame with
 // theEmptyStream rather than the outcome of any inspection of aExp.
 if ((aRes= matchPattern(aExp,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env= env.adjoin((Frame)aRes.getHead());
return evaluateMatch(env,globals);} 
else if ((aRes= matchDefault(aExp,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env= env.adjoin((Frame)aRes.getHead());
return Compound.nil;} 
 else return Globals.FALSE;} 
 
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;} 
public Flowable evaluateMatch( Environment env, Globals globals) {
// The two m18160 calls are forced and discarded; only their effects matter, and they happen before
// m18164 is called.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120039). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals).forceAllSolutions();
// m18164 gets Compound.nil as its argument list, and the two-element list for m18162 is built by
// consing onto nil as in the calls above.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil,null,globals). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals). cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20040). cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),null,globals);} 
 
/// <summary>
/// No functor or length test is made, so any argument list is accepted.
/// </summary>
public Flowable matchPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;} 
 }
}
