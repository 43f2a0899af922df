/*
 * Rewrites one kind of expression through rule matching. apply binds the arguments to m12756, and
 * evaluateRules takes the head of that binding. It then tries matchFieldAccess, which needs the
 * z112777 functor check to pass and exactly two arguments, bound to z112773 and m12774. The
 * resulting frame is adjoined to the environment before translateFieldAccess runs, since that
 * method finds both values by lookup. If the match fails, the matchDefault branch follows, with
 * Globals.FALSE as the final fallback.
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
	
	public class com_ms_win32_MCI_WAVE_OPEN_PARMS_dwCallback : ClosureAtom
	{
		
		public com_ms_win32_MCI_WAVE_OPEN_PARMS_dwCallback(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// dwCallback
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// This environment extends this.env with the arguments bound to m12756, the variable
			// evaluateRules looks up.
			Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return evaluateRules(env, globals);
		} // apply
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable exp = null;
			Frame cframe = PairFrame.nil;
			// Every match method here returns KStream.theEmptyStream for no match; for any other
			// result, its head is the Frame of new bindings.
			if((exp = matchFieldAccess(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return translateFieldAccess(env, globals);
			}
			else if((exp = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Because matchDefault hands back its own frame argument, PairFrame.nil, this
				// branch gives Compound.nil unless that frame equals the empty stream.
				env = env.adjoin((Frame) exp.getHead());
				return Compound.nil;
			}
			else
			{
				// Only when matchFieldAccess and matchDefault both return the empty stream.
				return Globals.FALSE;
			} // if
		}
		
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} // matchDefault
		
		public Flowable translateFieldAccess(Environment env, Globals globals)
		{
			// Kept only for its effect: z112761 receives a one-element list of the value of
			// z116245, and forceAllSolutions draws out all solutions; the result is ignored.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result of applying z112779 to a list of the z112773 binding is consed onto a
			// one-element list of z114781. That pair goes to z112763, and its result is returned.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross(Compound.consFunc, Compound.nil)), null, globals);
		} // translateFieldAccess
		
		public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// null means no match; otherwise the cdr of the Compound holds the elements that
			// follow its first.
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
			// For example (f a b) binds a to z112773 and b to m12774; any other length, such as (f
			// a), returns the empty stream.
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
		
	} // com_ms_win32_MCI_WAVE_OPEN_PARMS_dwCallback
} // Zenletia.JLCA.Maps
