/*
 * Rewrites one form of expression by rule matching. apply binds the arguments to m12756, and
 * evaluateRules reads the head of that binding. It first tries matchFieldAccess, which requires
 * the z112777 functor check to pass and exactly two arguments, binding them to z112773 and m12774.
 * That frame is adjoined to the environment before translateFieldAccess is called, because that
 * method reads both values by lookup. On failure, the matchDefault branch is taken, and
 * Globals.FALSE is the last fallback.
 */
namespace Zenletia.JLCA.Maps
{
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class com_ms_win32_MCI_WAVE_OPEN_PARMS_lpstrAlias : ClosureAtom
	{
		
		public com_ms_win32_MCI_WAVE_OPEN_PARMS_lpstrAlias(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// lpstrAlias
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The arguments are bound to m12756 in an environment built on this.env; evaluateRules
			// reads them from there.
			Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return evaluateRules(env, globals);
		} // apply
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable exp = null;
			Frame cframe = PairFrame.nil;
			// KStream.theEmptyStream means no match in all the match methods here; otherwise the
			// head of the result is the Frame to adjoin.
			if((exp = matchFieldAccess(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return translateFieldAccess(env, globals);
			}
			else if((exp = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchDefault returns its frame argument, PairFrame.nil, so this path gives
				// Compound.nil unless that frame compares equal to the empty stream.
				env = env.adjoin((Frame) exp.getHead());
				return Compound.nil;
			}
			else
			{
				// Reached only if both match attempts return the empty stream.
				return Globals.FALSE;
			} // if
		}
		
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} // matchDefault
		
		public Flowable translateFieldAccess(Environment env, Globals globals)
		{
			// Evaluated only for its effect: z112761 is applied to a one-element list of the value
			// of z116245, and forceAllSolutions exhausts it; the value is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The list passed to z112763 has two elements: first, z112779 applied to a list of the
			// first bound argument, then the constant z114811. The result of z112763 is returned.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114811).cross(Compound.consFunc, Compound.nil)), null, globals);
		} // translateFieldAccess
		
		public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// If the functor check returns null there is no match; otherwise the Compound's cdr
			// holds the elements after its first.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				return bindFieldAccessArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} // if
		}


		public Flowable bindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only two elements bind: (f a b) puts a under z112773 and b under m12774, and a list
			// of any other length returns the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} // if
		} // bindFieldAccessArguments
		
	} // com_ms_win32_MCI_WAVE_OPEN_PARMS_lpstrAlias
} // Zenletia.JLCA.Maps
