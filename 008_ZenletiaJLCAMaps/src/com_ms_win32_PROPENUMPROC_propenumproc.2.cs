/*
 * Rewrites call expressions in the same runtime. The rewrite applies only to a call whose first
 * part is a two-argument m30 form and which has exactly three further parts. matchCall checks the
 * m232 functor. matchCallParts matches the target, then resumes through call with label 0 so
 * def_com_ms_win32_PROPENUMPROC_propenumproc can bind the three remaining parts. rewriteCall reads
 * those bindings back to assemble a member access and an argument list, then passes both to z1235.
 */
namespace Zenletia.JLCA.Maps {

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

public class com_ms_win32_PROPENUMPROC_propenumproc : ClosureAtom {
	public com_ms_win32_PROPENUMPROC_propenumproc(Environment env) : base(env) {
	}
	
	
	
	public override Flowable apply(Compound args,
			   Flowable exp,
			   Globals globals) {
		
		Environment env = null;
		// Arguments are bound under m8 on top of the closure's environment, and body reads the
		// expression back from that same symbol.
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
		
		return body_com_ms_win32_PROPENUMPROC_propenumproc(env, globals);
		
	}
	
	public Flowable body_com_ms_win32_PROPENUMPROC_propenumproc(Environment env, Globals globals) {
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable result = null;
		// A successful matchCall leaves a stream whose head is the frame holding m26, z127, m2118,
		// z12119 and m2120. Adjoining it lets rewriteCall look those symbols up.
		if ((result = matchCall(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object)result.getHead());
			return rewriteCall(env, globals);
		} else if ((result = matchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object)result.getHead());
			// When matchCall fails, matchAny returns the frame unchanged, and the empty compound
			// is returned instead of FALSE.
			return Compound.nil;
		} else {
			return Globals.FALSE;
		}
	}
	
	public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	
	public Flowable rewriteCall(Environment env, Globals globals) {
		// Called for its effect alone: the stream from z113 applied to z13455's value is fully
		// forced and discarded before the rewrite is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13455).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
			(Flowable)null, globals).forceAllSolutions();
		
		// The bound target m26 is passed through m32, and the result is paired with the constant
		// z13491 as the arguments to m16 to form the member.
		var receiver = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
			(Flowable)null, globals);
		var member = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
			receiver.cross((InternalFunction)Compound.consFunc,
				((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13491).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
			(Flowable)null, globals);
		
		// Each of the three call parts bound by def_com_ms_win32_PROPENUMPROC_propenumproc goes
		// through m32 separately, in the same order it appeared in the call.
		var firstArgument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
			(Flowable)null, globals);
		var secondArgument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
			(Flowable)null, globals);
		var thirdArgument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
			(Flowable)null, globals);
		// The three converted parts are consed into a three-element list for m236. Its result and
		// the member become the two arguments of z1235, whose result is the rewrite.
		var arguments = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(
			firstArgument.cross((InternalFunction)Compound.consFunc,
				secondArgument.cross((InternalFunction)Compound.consFunc,
					thirdArgument.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))),
			(Flowable)null, globals);
		
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
			member.cross((InternalFunction)Compound.consFunc,
				arguments.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
			(Flowable)null, globals);
	}
	
	public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeFunctorCheckExpression returns the expression only when its functor is m232,
		// otherwise null, so a mismatch yields the empty stream before any part is examined.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) {
			return matchCallParts(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable matchCallParts(Compound exp, Frame cframe, Environment env, Globals globals) {
		// A call with no parts after the functor cannot supply a target and fails at once.
		if (exp != Compound.nil) {
			Flowable targets = matchTarget(exp.car, cframe, env, globals);
			// The state slots must stay in this order (rest of the parts, env, globals), because
			// call casts state[0], state[1] and state[2] in exactly that order.
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
			// flatmap runs label 0 once for every frame the target match yields. If the target
			// fails, the stream is empty and nothing further runs.
			return targets.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable def_com_ms_win32_PROPENUMPROC_propenumproc(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The parts after the target must number exactly three. For example, with (a b c) the code
		// binds m2118=a, z12119=b and m2120=c; with (a b) it returns the empty stream, so the
		// whole call match fails.
		if (exp.Length() == 3) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, (Flowable)exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable matchTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) {
			return bindTarget(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable bindTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The target form must carry exactly two parts: the first is bound to m26 and the second
		// to z127.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The continuation from matchCallParts arrives here. arg is the frame produced by the target
	/// match, and state holds the unmatched parts, env and globals.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable response = null;
		switch (label) {
			
			case 0:
				response = def_com_ms_win32_PROPENUMPROC_propenumproc((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				break;
			
		}
		// Only label 0 is handled; any other label leaves response null.
		return response;
	}
	
}
}
