/*
 * A closure that matches its call arguments against a pattern and then picks one of two rules for
 * the value bound to m8. apply binds the arguments into a fresh environment and passes control to
 * z13565. z13565 first tries z13567, which accepts only a compound with functor m232 and exactly
 * one argument, and binds that argument to z127. If that match yields a frame, the frame is
 * adjoined to the environment and m3568 builds the result through nested closure calls. Otherwise
 * z13565 tries m3570 and returns nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{	
	public class com_ms_win32_PTIMERAPCROUTINE_PTIMERAPCROUTINE:ClosureAtom
	{
	
		public com_ms_win32_PTIMERAPCROUTINE_PTIMERAPCROUTINE(Environment env) : base(env) {}
		
		public override Flowable apply(Compound args,Flowable exp, Globals globals){
			Environment aframe = null;
			// MUtils.mmpat matches args against the pattern m8, using the closure's captured env,
			// and the resulting frame becomes the environment for every later lookup.
			aframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			// Normal Rule Expression
			return z13565(aframe,globals);

		}
		
		public Flowable z13565(Environment env,Globals globals){
			// Only the head of m8's value is matched, starting from the empty PairFrame, so each
			// rule attempt begins with no bindings.
			Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();Flowable rr48;Frame cframe14 = PairFrame.nil;
			// Each rule signals failure by returning KStream.theEmptyStream, so the comparison is
			// by reference against that single instance.
			if ((rr48 = z13567(x,cframe14,env,globals)) != KStream.theEmptyStream) {
				// The matched frame must be adjoined before m3568 runs, because m3568 reads its
				// variables through env.
				env = env.adjoin((Frame)rr48.getHead());
				// Normal Rule Expression
				return m3568(env,globals);

			}else if ((rr48 = m3570(x,cframe14,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)rr48.getHead());
				// Normal Rule Expression
				return Compound.nil;

			}else{
				// Globals.FALSE is returned only when both rule attempts give the empty stream.
				return Globals.FALSE;
			}

		}
		/// <summary>
		/// Fallback rule: it accepts any expression and returns the incoming frame unchanged, with
		/// no bindings added.
		/// </summary>
		public Flowable m3570(Sexp expr,Frame cframe,Environment env,Globals globals){
			// Normal Rule Expression
			return cframe;

		}
		
		public Flowable m3568(Environment env,Globals globals){
			// z113 is applied first to a one-element list holding m3546's value. forceAllSolutions
			// evaluates its whole stream and the result is discarded, so this call must run before
			// the return expression. The returned value nests closure calls as
			// m234[z1235[m16[z117[m18[]], z13569], m236[m16[m234[z1235[m16[z117[m18[]], z13547],
			// m236[]]], z11917]]]]. Each argument list is built by consing onto nil.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3546).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Normal Rule Expression
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13569).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13547).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), (Flowable) null, globals);

		}
		public Flowable z13567(Sexp exp,Frame cframe,Environment env,Globals globals){
			// wfeFunctorCheckExpression returns null unless exp has the functor m232, so
			// non-matching input fails here before its arguments are inspected.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) {
				// Normal Rule Expression
				return m3566(((Compound)exp).cdr,cframe,env,globals);

			}else{
				return KStream.theEmptyStream;
			}

		}
		public Flowable m3566(Compound exp,Frame cframe,Environment env,Globals globals){
			// This accepts exactly one argument. For example, args (a) bind z127 to a, while () or
			// (a b) fail.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				// addBinding's result is reassigned to cframe and returned, so the caller receives
				// the frame that holds the z127 binding.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
				// Normal Rule Expression
				return cframe;

			}else{
				return KStream.theEmptyStream;
			}

		}
	}
}
