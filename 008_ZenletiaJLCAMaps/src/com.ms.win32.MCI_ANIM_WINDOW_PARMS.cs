/*
 * A closure with two clauses, neither of which inspects the expression it is given. m15036 tries
 * z115037 first and z115041 second, and each returns the frame passed to it. When the first gives
 * a frame, m15038 forces one z112761 call on z115039. It then returns z112763 applied to m12764's
 * result on z112765() together with m15040. No names are bound, so the body uses only values
 * already in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_ANIM_WINDOW_PARMS:ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_WINDOW_PARMS(Environment env):base(env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
			// Returns
			return m15036(env, globals);
		}
		public Flowable m15036 (Environment env, Globals globals)
		{
			Sexp init = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			
			// z115037 ignores init, so the result does not depend on the arguments passed to
			// apply.
			if((solution = z115037(init, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)solution.getHead());
				return m15038(env, globals);
			}
			else if((solution = z115041(init, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z115041 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m15038 (Environment env, Globals globals)
		{
			// The result is forced and dropped so that the call runs before the returned value is
			// computed.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115039).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The return value is built inside out. z112765() goes as a one-element list to
			// m12764. That result and the constant m15040 form the two-element list passed to
			// z112763.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15040.cross(Compound.consFunc, Compound.nil)), null, globals);

		}
		/// <summary>
		/// This is the first clause. It accepts any expression and returns the given frame with no
		/// new bindings.
		/// </summary>
		public Flowable z115037 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
