/*
 * Implements a callable closure that dispatches on its argument list. apply builds an environment
 * from the arguments with MUtils.mmpat, keyed on m12756, and m15018 then tries two clauses in
 * order. The first clause (m15020, then z115019) binds m12774 and runs z115021. The second clause
 * (m15022) binds nothing and yields Compound.nil. When neither clause gives a frame, the result is
 * Globals.FALSE.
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
	public class com_ms_win32_MCI_ANIM_UPDATE_PARMS_MCI_ANIM_UPDATE_PARMS:ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_UPDATE_PARMS_MCI_ANIM_UPDATE_PARMS(Environment env):base(env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
			// Returns
			return m15018(env, globals);
		}
		public Flowable m15018 (Environment env, Globals globals)
		{
			// The head of the value bound to m12756 is the expression both clauses match against,
			// and each clause starts from an empty PairFrame.
			Sexp init = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			
			// Clause order matters: the fallback is tried only when the functor clause returns the
			// empty stream. The winning frame is adjoined so that the body can see its bindings.
			if((solution = m15020(init, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)solution.getHead());
				return z115021(env, globals);
			}
			else if((solution = m15022(init, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// This is the fallback clause. It ignores the expression and returns the frame it was
		/// given, so it adds no bindings.
		/// </summary>
		public Flowable m15022 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// The two z112761 calls are forced and their results dropped, so they run in this order
		/// before the return value is built.
		/// </summary>
		public Flowable z115021 (Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114993).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The return value is built inside out. z112765() goes as a one-element list to
			// m12764. That result and m14994 go to z112763. That result and z112793() go to
			// m12792. That result alone goes to z112791.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14994.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);

		}
		public Flowable m15020 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless the functor is z112789. Otherwise the
			// cdr of the compound it returns is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return z115019 (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
				
		}
		public Flowable z115019 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required. For (a), cdr is nil and a is bound to m12774. Both
			// () and (a b) give the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
				
		}
	}
}
