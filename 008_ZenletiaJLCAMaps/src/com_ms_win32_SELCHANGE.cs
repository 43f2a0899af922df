/*
 * Rewrites any expression that reaches this closure into a fixed result. MatchPattern accepts
 * whatever head it is given, so Dispatch goes on to ApplyRewrite with no operands bound.
 * ApplyRewrite first runs xxxx.z113 three times for their effects and then builds its return
 * value.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_SELCHANGE : ClosureAtom {

        public com_ms_win32_SELCHANGE(Environment env) : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	Environment bound = null;
bound = MUtils.mmpat(xxxx.m8,args,env);
return this.Dispatch(bound,globals);
}

public Flowable Dispatch(Environment env,Globals globals){
Sexp head = env.lookupVariable(xxxx.m8).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// PairFrame.nil is passed directly, and the fallback is consulted only if MatchPattern
			// returns the empty stream.
			if ((match = MatchPattern(head, PairFrame.nil, env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return this.ApplyRewrite(env,globals);
			} else if ((match = MatchFallback(head, PairFrame.nil, env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
}

public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;
}

public Flowable ApplyRewrite(Environment env,Globals globals){
// The three z113 calls run in this order, on xxxx.m4462, xxxx.z14181 and xxxx.z14463. Each is
// forced to all solutions and its result is dropped.
env.lookupVariable(xxxx.z113).apply((env.lookupVariable(xxxx.m4462)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(xxxx.z113).apply((env.lookupVariable(xxxx.z14181)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(xxxx.z113).apply((env.lookupVariable(xxxx.z14463)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
// Evaluates m18 with no arguments and passes that value alone to z117. It then calls m16 on the
// z117 value and xxxxx.m4464.
return (env.lookupVariable(xxxx.m16)).apply((env.lookupVariable(xxxx.z117)).apply((env.lookupVariable(xxxx.m18)).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)(xxxxx.m4464).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals);
}

public Flowable MatchPattern(Sexp expr,Frame cframe,Environment env,Globals globals){
// Performs no check of expr: the given frame is returned unchanged.
return cframe;
}

}
}
