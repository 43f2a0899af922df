/*
 * Implements a callable closure that matches its argument list against a stored pattern and, when
 * the pattern has the expected nested shape, evaluates a result built from the bound parts. apply
 * binds the arguments to the pattern m8 to get an environment. m2114 then re-reads that pattern
 * and runs a hand-written matcher: m2122 requires functor m232, z12121 sends the first element
 * through z12117 and m2116, and call routes each resulting frame to z12115 for the remaining three
 * elements. On a match the frame is adjoined to the environment and z12123 builds the result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_PFNLVCOMPARE_callback : ClosureAtom {
		public com_ms_win32_PFNLVCOMPARE_callback(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment envzzz = null;
			// mmpat binds the incoming args against m8 in the closure's captured environment;
			// m2114 reads the pattern back out of the resulting environment.
			envzzz = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2114(envzzz, globals);
		}
		public Flowable m2114(Environment env, Globals globals) {
			// The pattern is the head of the value bound to m8.
			Sexp pattern = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable arg1 = null; 
			Frame frameArg1 = PairFrame.nil;
			// Matching starts from an empty frame; a non-empty stream means at least one match,
			// and only its first frame is used.
			if((arg1=m2122(pattern, frameArg1, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)arg1.getHead());
				return z12123(env, globals);
			} else if((arg1=m2124(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)arg1.getHead());
				// The fallback m2124 accepts any shape and binds nothing, so here no result
				// expression is evaluated.
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable m2124(Sexp expr, Frame cframe,  Environment  env,  Globals  globals) {
			// Returns the given frame unchanged, whatever the expression.
			return cframe;
		}
		public Flowable z12123(Environment env, Globals globals) {
			// Applies z113 to a one-element list holding z12107 and forces every solution, so that
			// call runs to completion before the result is built; its value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12107).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			// The result is z1235 applied to a two-element list. The first element is m16 applied
			// to the m32 form of the m26 binding paired with z11917. The second is m236 applied to
			// the m32 forms of m2118, z12119 and m2120, in that order. Example: for functor m232
			// followed by (m30 a b), x, y, z, these become a, x, y and z.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))), null, globals).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil))), null, globals);
		}
		public Flowable m2122(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression gives null unless the functor is m232; otherwise the
			// elements after the functor go to z12121.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
				return z12121(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z12121(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty argument list cannot match and yields the empty stream.
			if(exp != Compound.nil) {
				// Each frame from matching the first element is passed, via label 0 of call, to
				// z12115 together with the remaining elements; flatmap joins the streams, so a
				// frame that fails there is simply dropped.
				return z12117(exp.car, cframe,  env,  globals).flatmap((InternalFunction)new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
			} else return KStream.theEmptyStream;
		}
		public Flowable z12115(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly three remaining elements are required; they are bound in order to m2118,
			// z12119 and m2120 on top of the frame from the first element.
			if(exp.Length()==3) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
		public Flowable z12117(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Only an m30 form is accepted as the first element.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m2116(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m2116(Compound exp, Frame cframe,  Environment env,  Globals globals) {
			// The m30 form must carry exactly two arguments, bound to m26 and z127.
			if(exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for z12121: state holds the remaining elements, the environment and the
		/// globals, in that order, and arg is the frame built so far.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable streamResult = null;
			switch(label){
			case 0: streamResult= z12115((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break; 
			}
			// Any label other than 0 leaves the result null.
			return streamResult;
		}
	}
}
