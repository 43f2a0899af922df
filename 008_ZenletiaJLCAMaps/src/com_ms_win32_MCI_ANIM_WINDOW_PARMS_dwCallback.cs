/*
 * Matches a single argument against functor z112777 and builds a new expression from its first
 * argument, using the Kablok runtime. apply binds the argument list to m12756 in the closure's own
 * environment, and m15046 tests the head of that value. When m15048 and z115047 find z112777 with
 * exactly two arguments, their frame is adjoined and z115049 builds the result. Otherwise m15050
 * gives Compound.nil, with Globals.FALSE as the last branch.
 */
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_ANIM_WINDOW_PARMS_dwCallback :
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
		ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_WINDOW_PARMS_dwCallback(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment
			env) : base(env)
		{
		}
		
		/// <summary>
		/// Binds the argument compound to m12756 with MUtils.mmpat, extending this.env rather than
		/// any caller environment, then passes control to m15046; the exp stream argument plays no
		/// part.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
			apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
			Compound args, Zenletia.Kablok.Runtime.evaluator.streams.
			Flowable exp, Zenletia.Kablok.Runtime.evaluator.
			Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment
				env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,
				args, this.env);
			return m15046(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15046(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
				expr = env.lookupVariable(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).
				getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable
				result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.
				PairFrame.nil;
			// The (object) cast forces a reference comparison, so a clause counts as failed only
			// when it returns the KStream.theEmptyStream singleton itself.
			if ((result = m15048(expr, cframe, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return z115049(env, globals);
			}
			else if ((result = m15050(expr, Zenletia.Kablok.Runtime.evaluator.environments.
				PairFrame.nil, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// m15050 returns the PairFrame.nil it is handed, so this branch is reached
				// whenever the first clause fails and that frame is not the empty-stream object.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
					Compound.nil;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15050(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115049(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies z112761 to a one-element list of z115039's value; forceAllSolutions drains
			// the whole stream and the result is discarded, so this runs only for its effects
			// before the return.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115039).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Result: z112763 applied to the list (z112779 applied to [matched first argument],
			// constant z114781).
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15048(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from wfeFunctorCheckExpression means exp does not carry functor z112777;
			// otherwise its cdr, the argument list, is checked next.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z115047(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115047(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are needed: z112777 with arguments a and b binds z112773 to a
			// and m12774 to b, while one or three arguments yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
