/*
 * Rewrites an expression through runtime functions looked up by symbol. apply binds the incoming
 * arguments against the pattern symbol m8 on top of the closure's environment. body takes the head
 * of that binding and tries matchReference, then matchAny. On the reference branch,
 * rewriteReference chains several looked-up functions to build the returned value.
 */
namespace Zenletia.JLCA.Maps {

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.matcher;

public class com_ms_win32_PROPENUMPROCEX : ClosureAtom {
	public com_ms_win32_PROPENUMPROCEX(Environment env) : base(env) {
	}
	
	
	
	public override Flowable apply(Compound args,
			   Flowable exp,
			   Globals globals) {
		
		Environment env = null;
		// MUtils.mmpat binds args under m8 on top of this.env; body reads m8 back from the
		// returned environment, so both places must use the same symbol.
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
		
		return body_com_ms_win32_PROPENUMPROCEX(env, globals);
		
	}
	
	public Flowable body_com_ms_win32_PROPENUMPROCEX(Environment env, Globals globals) {
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable result = null;
		// Each matcher yields a frame or KStream.theEmptyStream; the head of a non-empty result is
		// adjoined to env so the rewrite can see the match's bindings. If neither matcher
		// succeeds, Globals.FALSE is returned.
		if ((result = matchReference(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object)result.getHead());
			return rewriteReference(env, globals);
		} else if ((result = matchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object)result.getHead());
			// The fallback yields the empty compound rather than FALSE, so a caller can tell
			// "matched but not rewritten" apart from "no match".
			return Compound.nil;
		} else {
			return Globals.FALSE;
		}
	}
	
	public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
		// Accepts any expression and adds no bindings: the incoming frame is handed straight back
		// as the match result.
		return cframe;
	}
	
	public Flowable rewriteReference(Environment env, Globals globals) {
		// Run only for its effect: forceAllSolutions drives the stream that z113 returns for the
		// one-element list holding m3500's value, and that stream is then dropped.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3500).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
			(Flowable)null, globals).forceAllSolutions();
		
		// m18 is called with no arguments, and its result is wrapped in a one-element list for
		// z117. The converted value and the constant z13501 then form the two-element argument
		// list for m16, whose result is returned.
		var current = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(
			(Compound)Compound.nil, (Flowable)null, globals);
		var converted = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
			current.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
			(Flowable)null, globals);
		
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
			converted.cross((InternalFunction)Compound.consFunc,
				((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13501).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
			(Flowable)null, globals);
	}
	
	public Flowable matchReference(Sexp expr, Frame cframe, Environment env, Globals globals) {
		// Matches unconditionally by returning the caller's frame unchanged, adding no bindings of
		// its own.
		return cframe;
	}
}
}
