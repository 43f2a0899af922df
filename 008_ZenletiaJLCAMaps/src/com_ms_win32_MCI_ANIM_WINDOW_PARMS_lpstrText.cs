/*
 * Matches one argument shaped as functor z112777 with two arguments and builds a replacement from
 * its first argument using the Kablok runtime. apply binds the arguments to m12756 in the
 * closure's environment, and z115065 inspects the head of that value. On a match via z115067 and
 * m15066 the bindings are adjoined and m15068 constructs the result; otherwise m15070 leads to
 * Compound.nil, and Globals.FALSE is returned if both clauses fail.
 */
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_ANIM_WINDOW_PARMS_lpstrText :
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
		ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_WINDOW_PARMS_lpstrText(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment
			env) : base(env)
		{
		}
		
		/// <summary>
		/// Pattern-binds args to m12756 with MUtils.mmpat over this.env, then delegates to z115065;
		/// exp is not consulted.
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
			return z115065(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115065(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
			// Success is any return other than the KStream.theEmptyStream object; comparison is by
			// reference because of the (object) cast.
			if ((result = z115067(expr, cframe, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return m15068(env, globals);
			}
			else if ((result = m15070(expr, Zenletia.Kablok.Runtime.evaluator.environments.
				PairFrame.nil, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reached when the first clause fails; m15070 returns the empty PairFrame it
				// receives, and the method answers Compound.nil.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
					Compound.nil;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15070(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15068(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z112761 is applied to a one-element list of z115039's value and forced with
			// forceAllSolutions; the result is dropped, so this call runs only for its effects
			// ahead of the return.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115039).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Builds z112763 applied to [z112779 applied to [matched first argument], constant
			// z115069].
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115069.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115067(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp has functor z112777; on success
			// the argument list after the functor goes to m15066.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m15066(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15066(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only two-argument forms match: z112777 with p and q binds z112773 to p and m12774 to
			// q; other lengths give the empty stream.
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
