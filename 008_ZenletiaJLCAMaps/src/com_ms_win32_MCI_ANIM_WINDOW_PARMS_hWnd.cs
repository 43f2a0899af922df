namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_ANIM_WINDOW_PARMS_hWnd :
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
		ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_WINDOW_PARMS_hWnd(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment
			env) : base(env)
		{
		}
		
		/// <summary>
		/// mmpat binds the full argument compound to m12756 on top of this.env, the environment
		/// captured at construction, before z115055 runs.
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
			return z115055(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115055(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the m12756 value is examined, so it alone decides which clause
			// matches.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
				expr = env.lookupVariable(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).
				getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable
				result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.
				PairFrame.nil;
			// The clauses are tried in order and each failure is recognised by reference identity
			// with KStream.theEmptyStream, which the (object) cast enforces.
			if ((result = z115057(expr, cframe, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the two-binding frame is what lets m15058 read z112773 from env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return m15058(env, globals);
			}
			else if ((result = m15060(expr, Zenletia.Kablok.Runtime.evaluator.environments.
				PairFrame.nil, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
					Compound.nil;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback clause: accepts any expression, adds no bindings and hands back cframe as
		/// given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15060(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15058(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls z112761 on a single-element list of z115039's value with a null expression
			// stream; forceAllSolutions evaluates every solution and the value is thrown away, so
			// only the effects matter.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115039).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Returns z112763 applied to two items: z112779 applied to the matched first argument,
			// and constant z115059.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115059.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115057(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m15056(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The count must be exactly 2: for arguments (x y), z112773 is bound to x and m12774 to y;
		/// any other length returns the empty stream and z115055 tries the fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15056(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// addBinding's result is reassigned to cframe, so each binding accumulates in the
				// frame that is returned.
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
