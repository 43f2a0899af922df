/*
 * Rewrites a one-operand form headed by the symbol in xxxx.m232. apply binds the argument list to
 * xxxx.m8, and Dispatch matches the head of that value. On a match, Dispatch adjoins the match's
 * frame to the environment before ApplyRewrite runs, so the rewrite can see xxxx.z127.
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
    public class com_ms_win32_SECURITY_ATTRIBUTES_SECURITY_ATTRIBUTES : ClosureAtom {

        public com_ms_win32_SECURITY_ATTRIBUTES_SECURITY_ATTRIBUTES(Environment env) : base(env) {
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
			// The fallback is tried only after the functor or arity check fails. FALSE comes back
			// only if the fallback also yields the empty stream.
			if ((match = MatchPattern(head, frame, env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return this.ApplyRewrite(env,globals);
			} else if ((match = MatchFallback(head, PairFrame.nil, env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
}

public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals){
// Returns the given frame unchanged, so input that does not match gives Compound.nil unless that
// frame is the empty stream.
return cframe;
}

public Flowable ApplyRewrite(Environment env,Globals globals){
// Runs xxxx.z113 on the list holding xxxx.z14413 and forces all of its solutions for their effect;
// the result is dropped.
env.lookupVariable(xxxx.z113).apply((env.lookupVariable(xxxx.z14413)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
// The result is built inside out. m18 with no arguments feeds z117, and that value plus
// xxxxx.m4414 go to m16. That result plus m236's no-argument call go to z1235, whose value alone
// goes to m234.
return (env.lookupVariable(xxxx.m234)).apply((env.lookupVariable(xxxx.z1235)).apply((env.lookupVariable(xxxx.m16)).apply((env.lookupVariable(xxxx.z117)).apply((env.lookupVariable(xxxx.m18)).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)(xxxxx.m4414).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)(env.lookupVariable(xxxx.m236)).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals);
}

public Flowable MatchPattern(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.m232)) != null) return this.BindPattern(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
}

public Flowable BindPattern(Compound exp,Frame cframe,Environment env,Globals globals){
// Exactly one operand is accepted: for (f x) the cdr is (x), which binds x to xxxx.z127, while (f)
// or (f x y) gives the empty stream.
if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
			cframe = cframe.addBinding(new Binding(xxxx.z127,(Flowable)exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
}

}
}
