/*
 * Computes a result for a call whose argument matches a fixed functor pattern, by calling closures
 * looked up in its own environment. apply builds a call environment from the arguments with
 * MUtils.mmpat, and dispatchRules reads the head of z118155 from that environment. It tries
 * matchFunctorRule first and falls back to matchDefaultRule. A functor match with exactly two
 * arguments yields a frame that is adjoined to the environment, so applyTranslationRule can read
 * the bound first argument. The result is the translation, Compound.nil from the default rule, or
 * Globals.FALSE when neither rule gives a non-empty stream.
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
	// CLOSURE
	public class com_ms_win32_oleacc_EVENT_OBJECT_FOCUS : ClosureAtom
	{
		
		public com_ms_win32_oleacc_EVENT_OBJECT_FOCUS(Environment env): base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment callEnv = null;
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return dispatchRules(callEnv, globals);
		}
		
		public Flowable dispatchRules(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable intermediate = null;
			Frame cframe = PairFrame.nil;
			// Each rule counts as matched when it returns anything other than the shared empty
			// stream; the head of a functor match is its frame of argument bindings.
			if ((intermediate = matchFunctorRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)intermediate.getHead());
				return applyTranslationRule(env, globals);
			}
			if ((intermediate = matchDefaultRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)intermediate.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it is given without looking at expr, so the default branch depends
		/// only on the frame the caller passes.
		/// </summary>
		public Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable applyTranslationRule(Environment env, Globals globals)
		{
			// The result is forced and discarded, so this call's effects finish before the
			// returned value is built; the argument list is the value of m22328 consed onto
			// Compound.nil.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328)
						.cross(Compound.consFunc,
							Compound.nil), null, globals).forceAllSolutions();
			// Same pattern, fed m18172, which is the first functor argument bound by
			// bindFunctorArguments.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
						.cross(Compound.consFunc,
							Compound.nil), null, globals).forceAllSolutions();
			// Applies m18162 to a two-element list: z118163 applied to the result of calling
			// m18164 with no arguments, then the constant z122609, the only part that differs from
			// the HELPCHANGE and HIDE closures.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals)
								.cross(Compound.consFunc,
										Compound.nil), null, globals).cross(Compound.consFunc, 
									pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122609.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable matchFunctorRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the expression is not the m18176 functor; otherwise its cdr is
			// the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable bindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only arity two matches: for arguments (a b), m18172 is bound to a and z118173 to b,
			// while (a) or (a b c) yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
	}
	
}
