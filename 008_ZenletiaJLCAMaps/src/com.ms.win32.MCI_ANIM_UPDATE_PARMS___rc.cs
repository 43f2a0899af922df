/*
 * A closure that dispatches on its arguments. Its first clause needs functor z112777 and exactly
 * two arguments, which it binds to z112773 and m12774. On a match, m15030 forces two z112761 calls
 * and then returns z112763 applied to z112779's result and m4202. The fallback binds nothing and
 * yields Compound.nil. Globals.FALSE is returned only when no clause gives a frame.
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
	public class com_ms_win32_MCI_ANIM_UPDATE_PARMS_rc:ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_UPDATE_PARMS_rc(Environment env):base(env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
			// Returns
			return z115027(env, globals);
		}
		public Flowable z115027 (Environment env, Globals globals)
		{
			Sexp init = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			
			// The matched frame is adjoined before m15030 runs, because m15030 looks up z112773.
			if((solution = z115029(init, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)solution.getHead());
				return m15030(env, globals);
			}
			else if((solution = z115031(init, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// This is the fallback clause. It ignores the expression and returns the frame it was
		/// given unchanged.
		/// </summary>
		public Flowable z115031 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m15030 (Environment env, Globals globals)
		{
			// Both results are forced and discarded, so the z112761 calls on z114993 and then
			// m14918 happen before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114993).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112773 here is the first bound argument. For (x y), z112779 gets the list (x), and
			// its result and m4202 form the two-element list passed to z112763.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m4202.cross(Compound.consFunc, Compound.nil)), null, globals);

		}
		public Flowable z115029 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor is not z112777. Otherwise the cdr holds the
			// arguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m15028 (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
				
		}
		public Flowable m15028 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() == 2 rejects both shorter and longer lists. The first element is bound to
			// z112773 and the second to m12774.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
				
		}
	}
}
