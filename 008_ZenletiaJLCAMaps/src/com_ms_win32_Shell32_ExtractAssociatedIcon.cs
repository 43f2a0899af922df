/*
 * Implements a closure whose arguments are bound under xxxx.m8. The head of that binding is
 * checked against the shape (m232 (m30 a b) c d e), and a match runs a fixed series of calls
 * through functions found in the environment. The z14725 → m4724 → z14723 → m4722 → z14721 chain
 * does the destructuring, adding one binding per part to a frame. An empty stream means no match.
 * call resumes the match for the outer arguments after the first argument has produced its frames.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

	/// <summary>
	/// Closure atom that reads the environment given to the base class when apply runs.
	/// </summary>
	public class com_ms_win32_Shell32_ExtractAssociatedIcon : ClosureAtom {
	
		public com_ms_win32_Shell32_ExtractAssociatedIcon (Environment env) : base(env) {
			 
		}
		
		/// <summary>
		/// Binds the call's arguments to the pattern in xxxx.m8 within the captured env; m4720 then
		/// runs in the extended environment lenv.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment lenv = null;
			lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m4720(lenv, globals);
		}
		
		/// <summary>
		/// Tries two alternatives in order on the head of the m8 binding. The structured match
		/// z14725 extends env and runs m4726; after that comes m4728, which yields Compound.nil.
		/// Globals.FALSE is returned only when both give the empty stream.
		/// </summary>
		public Flowable m4720 (Environment env, Globals globals) {
			Sexp lexpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable candidate = null;
			if ((candidate = this.z14725(lexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// Only the first solution frame is adjoined; any later frames in the stream are
				// not used.
				env = env.adjoin((Frame) candidate.getHead());
				return m4726(env, globals);
			} else {
				if ((candidate = this.m4728(lexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame) candidate.getHead());
					return Compound.nil;
				} 
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the given frame unchanged, so the fallback in m4720 succeeds unless that frame
		/// equals the empty stream.
		/// </summary>
		public Flowable m4728 (Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// forceAllSolutions drives each result stream to completion, so these eight calls take
		/// effect now, in this order, and their values are discarded. Each z113 call gets a
		/// one-element list holding another variable from env. The m4234 call gets the value bound
		/// to m26.
		/// </summary>
		public Flowable m4726 (Environment env, Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// The result is z1235 applied to two arguments. The first is m16 on the value of z117
			// over m18's no-argument result, paired with the constant xxxxx.z14727. The second is
			// m236 on m32 of the m2118, z12119 and m2120 bindings, in that order.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14727.cross(Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)))), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the functor is xxxx.m232, and then the
		/// match fails; on success only the argument list is passed on.
		/// </summary>
		public Flowable z14725 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) {
				return m4724(((Compound) exp).cdr, cframe, env, globals);
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with z14723, then flatmap sends each resulting frame to call
		/// label 0, which matches the remaining arguments. An empty argument list fails.
		/// </summary>
		public Flowable m4724 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// The state order (rest, env, globals) must match the casts in call.
				return z14723(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly three remaining arguments. (c d e) binds m2118=c, z12119=d, m2120=e on top
		/// of the first argument's frame; two or four give the empty stream.
		/// </summary>
		public Flowable z14721 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same check as z14725, but for functor xxxx.m30 on the outer compound's first argument.
		/// </summary>
		public Flowable z14723 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) {
				return m4722(((Compound) exp).cdr, cframe, env, globals);
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two arguments: (m30 a b) binds m26=a and z127=b.
		/// </summary>
		public Flowable m4722 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for GenericInternalFunction: label 0 goes on with z14721, taking the frame
		/// from the first argument as arg. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable candidate = null;
			switch (label) {
				case 0:
					candidate = z14721(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
			}
			return candidate;
		}
	}
}
