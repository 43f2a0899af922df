/*
 * Implements a closure that binds its call arguments to m12756 and, with no shape check, runs a
 * fixed sequence: two calls to z112761 for their effects, then a returned call to z112763. Neither
 * matcher, m13528 or z113533, looks at its expression. Which branch of z113527 runs therefore
 * depends only on the PairFrame.nil passed in, not on the arguments.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LPMMIOPROC : ClosureAtom
	{
		public com_ms_win32_LPMMIOPROC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// mmpat binds the argument list to m12756 in an environment extending the closure's
		/// captured env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return this.z113527(env, globals);
		}
		public Flowable z113527(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable s = null;
			Frame cframe = PairFrame.nil;
			// m13528 returns the PairFrame.nil passed to it, whatever expr holds.
			if ((s = this.m13528(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return this.z113529(env, globals);
			}
			else if ((s = this.z113533(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback z113533 is likewise a pass-through; when taken, this branch returns
				// Compound.nil.
				env = env.adjoin((Frame) s.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression by returning cframe unchanged.
		/// </summary>
		public Flowable z113533(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// z112761 is applied first to a list holding m13530, then to one holding z113531.
		/// forceAllSolutions runs each fully, in this order, before the return value is built, and
		/// both results are discarded.
		/// </summary>
		public Flowable z113529(Environment env, Globals globals)
		{
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13530)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil),
			null,
			globals)
			.forceAllSolutions();
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113531)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil),
			null,
			globals)
			.forceAllSolutions();
			// Returns z112763 applied to two arguments: m12764 applied to the result of z112765
			// called with an empty argument list, and the constant m13532.
			return
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)
			.apply(
			(Compound) Compound.nil,
			null,
			globals)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil),
			null,
			globals)
			.cross((InternalFunction) Compound.consFunc,
			((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13532)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil)),
			null,
			globals);
		}
		/// <summary>
		/// Accepts any expression by returning cframe unchanged.
		/// </summary>
		public Flowable m13528(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
