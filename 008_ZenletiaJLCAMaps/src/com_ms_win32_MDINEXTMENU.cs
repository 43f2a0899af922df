/*
 * Defines a closure that binds its arguments to xxxx.m12756 and takes the head of that binding.
 * Neither matcher, z116587 nor z116591, inspects the head; each returns the frame it was given.
 * The branch taken therefore depends only on whether that frame counts as KStream.theEmptyStream.
 * On the first branch m16588 builds the result, on the second Compound.nil is returned, and
 * otherwise Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MDINEXTMENU : ClosureAtom
	{
		public com_ms_win32_MDINEXTMENU(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _theEnv = null;
			_theEnv = MUtils.mmpat(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m16586(_theEnv, globals);
		}

		public Flowable m16586(Environment env, Globals globals)
		{
			Sexp _c0 = 
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable last = null;
			Frame aFrame = PairFrame.nil;
			// z116587 receives PairFrame.nil directly, and the head of its returned frame is
			// adjoined to env before m16588 runs.
			if ((last = z116587(_c0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)last.getHead());
				return m16588(env, globals);
			}
			else if ((last = z116591(_c0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)last.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable z116591(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Forces all solutions of xxxx.z112761 applied to xxxx.z116589 and discards them. It then
		/// calls xxxx.z112765 with no arguments and passes its result to xxxx.m12764. That result
		/// is joined by cross with xxxxx.m16590 and handed to xxxx.z112763.
		/// </summary>
		public Flowable m16588(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116589).
				cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).
					apply(Compound.nil, null, globals).
					cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16590.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Returns its frame unchanged, whatever the expression.
		/// </summary>
		public Flowable z116587(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
