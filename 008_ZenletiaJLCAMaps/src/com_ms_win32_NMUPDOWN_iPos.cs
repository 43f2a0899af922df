/*
 * Matches an expression whose functor is xxxx.m18176 and which has exactly two arguments, binding
 * the first to xxxx.m18172 and the second to xxxx.z118173. A result is then built from the first
 * argument through procedures found in the environment. apply binds the call's arguments to
 * xxxx.z118155, and m21020 examines only the head of that binding. If m21022 fails, z121025 is
 * tried; when it passes the result is Compound.nil, otherwise Globals.FALSE.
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
	/// A closure that can be called; its captured Environment, passed to ClosureAtom, is where
	/// apply matches the arguments.
	/// </summary>
	public class com_ms_win32_NMUPDOWN_iPos : ClosureAtom
	{
		public com_ms_win32_NMUPDOWN_iPos(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnvEnv = null;
			newEnvEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m21020(newEnvEnv, globals);
		}
		public Flowable m21020(Environment env, Globals globals)
		{
			Sexp exprExpr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable auxAux = null;
			Frame cframe = PairFrame.nil;
			// The frame from m21022 must be adjoined first, because z121023 reads xxxx.m18172 from
			// the environment.
			if ((object)(auxAux = m21022(exprExpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)auxAux.getHead());
				return z121023(env, globals);
			}
			else
			{
				if ((object)(auxAux = z121025(exprExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		/// <summary>
		/// Returns cframe unchanged whatever expr is, so this fallback applies no shape test.
		/// </summary>
		public Flowable z121025(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z121023(Environment env, Globals globals)
		{
			// xxxx.m18160 is applied to the value of xxxx.m20994 and then to that of xxxx.m19306,
			// each as a one-element list. forceAllSolutions runs each call fully and the results
			// are discarded.
			Compound x = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20994).cross((Compound.consFunc), Compound.nil));
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(x, null, globals).forceAllSolutions();
			Compound x2 = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((Compound.consFunc), Compound.nil));
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(x2, null, globals).forceAllSolutions();
			// xxxx.m18172 holds the first matched argument; it is passed as a one-element list to
			// xxxx.m18178. That result is paired with the constant xxxxx.m21024 for xxxx.m18162,
			// whose value is returned.
			Compound x3 = (Compound)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Compound.consFunc), Compound.nil));
			Flowable x4 = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(x3, null, globals));
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(x4.cross((Compound.consFunc), ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21024).cross((Compound.consFunc), Compound.nil)), null, globals);
		}
		public Flowable m21022(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the empty stream unless exp carries the functor xxxx.m18176, so z121021 only
			// ever sees the argument list.
			if((object)(exp = (WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null)
				return z121021(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z121021(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() == 2 is the whole shape test. For (f a b) it binds xxxx.m18172 = a and then
			// xxxx.z118173 = b, moving exp to its cdr after each binding. One or three arguments
			// give the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
