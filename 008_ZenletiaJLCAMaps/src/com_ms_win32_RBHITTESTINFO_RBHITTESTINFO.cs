/*
 * Callable closure that checks its argument for a one-argument form with functor m232 and, on a
 * match, runs two forced z113 calls before returning a nested call result. The flow is: apply
 * binds the arguments under m8, z13715 takes the head of that binding and tries the z13717 matcher
 * and then the z13719 fallback, and the matched frame is adjoined to the environment before the
 * body runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_RBHITTESTINFO_RBHITTESTINFO : ClosureAtom
	{
		public com_ms_win32_RBHITTESTINFO_RBHITTESTINFO(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			localEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z13715(localEnv, globals);
		}
		public Flowable z13715(Environment env, Globals globals)
		{
			Sexp mcd;
			Flowable mcaView;
			Frame pframe = PairFrame.nil;
		
			mcd = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead(); 
			// The matchers return the theEmptyStream singleton on a mismatch, so a reference
			// comparison is the failure test. If neither matcher succeeds, FALSE is returned.
			if((object)(mcaView = z13717(mcd, pframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// The head of the match result is the frame of bindings, and adjoining it makes
				// those bindings visible to lookups in m3718.
				env = env.adjoin((Frame)(object)mcaView.getHead());
				return m3718(env, globals);
			} else if((object)(mcaView = z13719(mcd, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)mcaView.getHead());
				return Compound.nil; 
			} else return Globals.FALSE;
		}
		/// <summary>
		/// This fallback ignores the expression and returns the frame it was given, so the second
		/// branch does not depend on the argument's shape.
		/// </summary>
		public Flowable z13719(Sexp expr, Frame cframe, Environment env, Globals globals) 
			
				=> cframe;
		public Flowable m3718(Environment env, Globals globals)
		{
		
			// Passes a one-element list holding m3678's value to z113 and forces every solution
			// before the return value is built; the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3678).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
		
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
		
			// The result is built from the inside out: m18() goes to z117, then m16 gets that with
			// the constant z13679, z1235 gets the m16 result with m236(), and m234 gets the z1235
			// result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13679).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable z13717(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the functor is not m232. Otherwise only
			// the argument list (cdr) is passed on.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) return m3716(((Compound)(object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable m3716(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The form must have exactly one argument: (F x) binds z127 to x, while (F) or (F x y)
			// fail with the empty stream.
			if((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
