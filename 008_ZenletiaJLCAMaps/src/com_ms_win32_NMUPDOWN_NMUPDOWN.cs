/*
 * Rewrites an expression whose functor is xxxx.m18188 and which has exactly one argument, using a
 * chain of procedures found in the environment; otherwise a fallback picks Compound.nil or
 * Globals.FALSE. apply binds the incoming arguments to xxxx.z118155, and m21030 reads back only
 * the first of them. m21032 and z121031 check that argument's shape and bind its single argument
 * to xxxx.z118173. That frame must be adjoined to the environment before z121033 runs.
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
	/// A closure that can be called; the Environment given to the constructor goes to ClosureAtom
	/// and is the env that apply matches against.
	/// </summary>
	public class com_ms_win32_NMUPDOWN_NMUPDOWN : ClosureAtom
	{
		public com_ms_win32_NMUPDOWN_NMUPDOWN(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnvEnv = null;
			// MUtils.mmpat matches args against the pattern variable xxxx.z118155 and returns the
			// environment in which m21030 looks that variable up again.
			newEnvEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m21030(newEnvEnv, globals);
		}
		public Flowable m21030(Environment env, Globals globals)
		{
			// getHead takes the first element bound to xxxx.z118155, so only the first argument is
			// examined.
			Sexp exprExpr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable auxAux = null;
			Frame cframe = PairFrame.nil;
			// A result other than the empty stream is a frame of bindings; its head is adjoined so
			// that later lookups can see xxxx.z118173.
			if ((object)(auxAux = m21032(exprExpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)auxAux.getHead());
				return z121033(env, globals);
			}
			else
			{
				// m21034 returns the frame it is handed, here PairFrame.nil, so this branch
				// depends only on whether that frame differs from KStream.theEmptyStream.
				if ((object)(auxAux = m21034(exprExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		public Flowable m21034(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z121033(Environment env, Globals globals)
		{
			// Each value is wrapped with consFunc and Compound.nil into a one-element argument
			// list. Both calls to xxxx.m18160 are run to completion by forceAllSolutions and their
			// results are dropped, so they act only through their effects and come before the
			// result chain.
			Compound x = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20994).cross((Compound.consFunc), Compound.nil));
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(x, null, globals).forceAllSolutions();
			Compound x2 = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((Compound.consFunc), Compound.nil));
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(x2, null, globals).forceAllSolutions();
			// Result chain: xxxx.m18164 is called with no arguments and its result goes to
			// xxxx.z118163. That value is paired with the constant xxxxx.z120995 for xxxx.m18162.
			// Its result and the no-argument result of xxxx.m18192 go to xxxx.z118191, and
			// xxxx.m18190 receives the last value.
			Compound x3 = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross((Compound.consFunc), Compound.nil));
			Flowable x4 = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(x3, null, globals));
			Flowable x5 = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(x4.cross((Compound.consFunc), ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120995).cross((Compound.consFunc), Compound.nil)), null, globals));
			Flowable x6 = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(x5.cross((Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross((Compound.consFunc), Compound.nil)), null, globals));
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(x6.cross((Compound.consFunc), Compound.nil), null, globals);
		}
		public Flowable m21032(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp has the functor xxxx.m18188; on a
			// match only the cdr, the argument list, reaches z121031.
			if((object)(exp = (WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)))) != null)
				return z121031(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z121031(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: a list that is not nil and whose cdr is nil. For (f a)
			// the frame gains xxxx.z118173 = a, while (f) or (f a b) gives the empty stream.
			if((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
