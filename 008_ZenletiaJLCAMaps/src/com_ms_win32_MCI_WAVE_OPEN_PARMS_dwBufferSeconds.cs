/*
 * Rewrites one kind of expression by rule matching. apply binds the call's arguments to m12756,
 * and evaluateRules takes the head of that binding and tries matchFieldAccess first. That match
 * accepts an expression that passes the z112777 functor check and has exactly two arguments, and
 * binds them to z112773 and m12774. The bound frame must be adjoined to the environment before
 * translateFieldAccess runs, because it reads those bindings back by lookup. Otherwise the
 * matchDefault branch is taken, with Globals.FALSE last.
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
	
	public class com_ms_win32_MCI_WAVE_OPEN_PARMS_dwBufferSeconds : ClosureAtom
	{
		
		public com_ms_win32_MCI_WAVE_OPEN_PARMS_dwBufferSeconds(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// dwBufferSeconds
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The returned environment, built on this.env, holds the arguments under m12756, which
			// evaluateRules reads back.
			Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return evaluateRules(env, globals);
		} // apply
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable exp = null;
			Frame cframe = PairFrame.nil;
			// KStream.theEmptyStream signals no match in every match method here; any other
			// result's head is cast to the bound Frame.
			if((exp = matchFieldAccess(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return translateFieldAccess(env, globals);
			}
			else if((exp = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchDefault returns the frame it is given, here PairFrame.nil, so this branch
				// yields Compound.nil unless that frame compares equal to the empty stream.
				env = env.adjoin((Frame) exp.getHead());
				return Compound.nil;
			}
			else
			{
				// Reached only when both match attempts return the empty stream.
				return Globals.FALSE;
			} // if
		}
		
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} // matchDefault
		
		public Flowable translateFieldAccess(Environment env, Globals globals)
		{
			// Run for its effect: z112761 is applied to a one-element list holding the value of
			// z116245, and forceAllSolutions drains every solution before the result is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112779 is applied to a one-element list of the first bound argument, and its result
			// is consed onto a list holding the constant m16256. z112763 is then applied to that
			// two-element list, and its result is returned.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16256).cross(Compound.consFunc, Compound.nil)), null, globals);
		} // translateFieldAccess
		
		public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor check failed; otherwise the cdr of the returned
			// Compound holds the elements after its first.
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
			// Exactly two elements are needed; for example (f a b) binds a to z112773 and b to
			// m12774, while (f a) or (f a b c) gives the empty stream.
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
		
	} // com_ms_win32_MCI_WAVE_OPEN_PARMS_dwBufferSeconds
} // Zenletia.JLCA.Maps
