/*
 * Rewrites a two-operand form headed by the symbol in xxxx.m30. It follows the same path from
 * apply through Dispatch, MatchPattern and BindPattern to ApplyRewrite, and a match's frame is
 * adjoined to the environment before the rewrite reads its bound variables.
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
    public class com_ms_win32_SECURITY_ATTRIBUTES_nLength : ClosureAtom {

        public com_ms_win32_SECURITY_ATTRIBUTES_nLength(Environment env) : base(env) {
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
			if ((match = MatchPattern(head, frame, env,globals)) != KStream.theEmptyStream) {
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
// Runs xxxx.z113 on the list holding xxxx.z14413 before the result is built, forcing all of its
// solutions; its value is discarded.
env.lookupVariable(xxxx.z113).apply((env.lookupVariable(xxxx.z14413)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
// xxxx.m26 is looked up in the adjoined environment, so it yields the first operand. For (f a b)
// the result is m16 applied to two values: m32 applied to (a), and xxxxx.m4444.
return (env.lookupVariable(xxxx.m16)).apply((env.lookupVariable(xxxx.m32)).apply((env.lookupVariable(xxxx.m26)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)(xxxxx.m4444).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals);
}

public Flowable MatchPattern(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.m30)) != null) return this.BindPattern(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
}

public Flowable BindPattern(Compound exp,Frame cframe,Environment env,Globals globals){
// Length counts the operands after the functor. Each binding moves exp on by one, so the second
// car is the second operand. Any other count yields the empty stream and sends Dispatch to the
// fallback.
if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(xxxx.m26,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.z127,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
}

}
}
