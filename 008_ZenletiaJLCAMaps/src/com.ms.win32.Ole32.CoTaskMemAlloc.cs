/*
 * A closure atom that matches its call arguments against a pattern and then checks whether the
 * bound value has the shape m18188(m18176(A, B), C). apply binds the arguments into an
 * environment, and m21914 picks one of three results. The matchers z121919, m21918, z121917,
 * m21916 and z121915 fill a single frame of bindings, and the final step runs as a stream
 * continuation through call with label 0. On a match, two calls run for their effects and a nested
 * call built from the bound parts is returned.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_Ole32_CoTaskMemAlloc: ClosureAtom {
		public com_ms_win32_Ole32_CoTaskMemAlloc(Environment env) : 
				base(env) {
		}

		/// <summary>
		/// mmpat matches args against the pattern named z118155 inside the closure's captured
		/// environment, and m21914 then reads the value bound under that same name.
		/// </summary>
		public override Flowable apply(Compound args,
				Flowable exp, 
				Globals globals) {
			Environment env = null;
			env 
				= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155
						, args
						, base.env);
			return m21914(env, globals);
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::apply

		public Flowable m21914(Environment env,
				Globals globals) {
			// getHead takes the first value bound to the name, and matching starts from an empty
			// frame.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable res = null;
			Frame frame = PairFrame.nil;
			if ((res = z121919(expr, frame, env, globals)) != KStream.theEmptyStream) {
				// Only the first solution's frame is adjoined; any later solutions in the stream
				// are ignored.
				env = env.adjoin((Frame) res.getHead());
				return m21920(env, globals);
			}
			else 
				if ((res = m21922(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) res.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::m21914

		public Flowable m21922(Sexp expr, Frame cframe, Environment env,
				Globals globals) {
			return cframe;
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::m21922

		public Flowable m21920(Environment env,
				Globals globals) {
			// These two forced calls run before the returned call, in this order, and only for
			// their effects, since their results are dropped. The second one receives the value
			// bound to m18172, which is the first argument inside m18176.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env
					.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction) Compound.consFunc
						, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env
					.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc
						, Compound.nil), null, globals).forceAllSolutions();
			// The result is z118191 applied to a two-element list. The first element is m18162
			// applied to the z118163 result for a no-argument call of m18164, followed by the
			// constant z121921. The second element is m18192 applied to m18178 of the value bound
			// to z121549.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env
					.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env
					.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null
						, globals).cross((InternalFunction) Compound.consFunc
						, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc
					, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121921.cross((InternalFunction) Compound.consFunc
						, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc
					, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env
					.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env
					.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross((InternalFunction) Compound.consFunc
						, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc
						, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc
						, Compound.nil)), null, globals);
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::m21920

		public Flowable z121919(Sexp exp, Frame cframe, Environment env,
				Globals globals) {
			// wfeFunctorCheckExpression yields null unless exp is headed by m18188, and the cdr of
			// its result is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp
						, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null ) {
				return m21918(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::z121919

		public Flowable m21918(Compound exp, Frame cframe, Environment env,
				Globals globals) {
			// An empty argument list fails. Otherwise each frame from matching the first argument
			// goes to call label 0 together with the remaining arguments, and flatmap joins the
			// resulting streams.
			if (exp != Compound.nil) {
				return z121917(exp.car, cframe, env
						, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, 
								globals }));
			}
			else 
				return KStream.theEmptyStream;
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::m21918

		public Flowable z121915(Compound exp, Frame cframe, Environment env,
				Globals globals) {
			// Exactly one argument must remain, and it is added to the frame built for the first
			// argument. For example, m18188(m18176(a, b), c) binds c to z121549 here.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, 
						(Flowable) exp.car));
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::z121915

		public Flowable z121917(Sexp exp, Frame cframe, Environment env,
				Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp
						, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null ) {
				return m21916(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::z121917

		public Flowable m21916(Compound exp, Frame cframe, Environment env,
				Globals globals) {
			// Exactly two arguments are required: the first binds to m18172 and the second to
			// z118173. Any other count, including an empty list, yields the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, 
						(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, 
						(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::m21916

		/// <summary>
		/// This is the continuation used by flatmap in m21918. The state holds the remaining
		/// arguments, the environment and globals, and arg is the frame to extend. Any label other
		/// than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 0:
					result = z121915((Compound) state[0], (Frame) arg, (Environment) state[1], 
							(Globals) state[2]);
					break;
			}
			return result;
		} //~com_ms_win32_Ole32_CoTaskMemAlloc::call
	}
}
