/*
 * Runs a fixed sequence of procedures found in the environment without checking the shape of its
 * argument. apply binds the arguments to xxxx.z118155, and z121039 reads the head of that binding.
 * m21040 ignores it and returns the frame it is handed, PairFrame.nil, so the first branch is
 * taken whenever that frame differs from KStream.theEmptyStream. z121041 then makes two forced
 * calls for their effects and returns the value of a chain of calls.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A closure that can be called; the Environment given to the constructor is kept by
	/// ClosureAtom and used by apply.
	/// </summary>
	public class com_ms_win32_NONCLIENTMETRICS : ClosureAtom
	{
		public com_ms_win32_NONCLIENTMETRICS(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnvEnv = null;
			newEnvEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z121039(newEnvEnv, globals);
		}
		public Flowable z121039(Environment env, Globals globals)
		{
			Sexp exprExpr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable auxAux = null;
			Frame cframe = PairFrame.nil;
			// The frame adjoined here is the PairFrame.nil passed to m21040, so this class adds no
			// bindings of its own before z121041 runs.
			if ((object)(auxAux = m21040(exprExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)auxAux.getHead());
				return z121041(env, globals);
			}
			else
			{
				// Reached only if PairFrame.nil equals KStream.theEmptyStream. z121045 also
				// returns its frame, so the choice between Compound.nil and Globals.FALSE rests on
				// that same comparison.
				if ((object)(auxAux = z121045(exprExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(object)auxAux.getHead());
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable z121045(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z121041(Environment env, Globals globals)
		{
			// xxxx.m18160 is called on the value of xxxx.m21042 and then on that of xxxx.z121043,
			// each wrapped via consFunc in a one-element list. forceAllSolutions completes each
			// call and its result is dropped, so only the effects and their order matter.
			Compound x = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21042).cross((Compound.consFunc), Compound.nil));
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(x, null, globals).forceAllSolutions();
			Compound x2 = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121043).cross((Compound.consFunc), Compound.nil));
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(x2, null, globals).forceAllSolutions();
			// Result chain: xxxx.m18164 is called with no arguments and its result passes through
			// xxxx.z118163. That value is then paired with the constant xxxxx.m21044 for
			// xxxx.m18162, whose value is returned.
			Compound x3 = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross((Compound.consFunc), Compound.nil));
			Flowable x4 = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(x3, null, globals));
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(x4.cross((Compound.consFunc), ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21044).cross((Compound.consFunc), Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts every expression: it ignores expr and returns cframe as given.
		/// </summary>
		public Flowable m21040(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
