/*
 * Rewrites one pattern-matched expression. apply matches its arguments against the pattern
 * variable m5224, and evaluateClauses reads the matched expression and tries the first clause,
 * then the default clause. The first clause accepts only a compound whose functor is m5258 and
 * which has exactly two arguments. It binds those arguments into a fresh frame and adjoins that
 * frame to the environment before rewriteFirstClause runs. The rewrite calls the closure bound to
 * z15229 twice for its effects, then applies z15231 to the value of m5260 and the static value
 * xxxxx.z16573.
 */
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_JOB_INFO_1_TotalPages : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_JOB_INFO_1_TotalPages(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            :
            base(env)
		{
		}
		
		/// <summary>
		/// Entry point from the evaluator; exp is not used, and all the work is driven by the
		/// environment that the argument match produces.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			// Binds the incoming args to the pattern variable m5224 in a new environment built on
			// the closure's own env, so evaluateClauses can look the expression up by that name.
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return evaluateClauses(matchEnv, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m5224 is examined, so any further values in that
			// stream are ignored here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fcol;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The clause order matters, because the default clause is tried only when the first
			// clause returns the empty stream; any other result is treated as a successful match
			// carrying its frame at the head.
			if ((fcol = matchFirstClause(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame holding z15255 and z15241 must be adjoined before rewriteFirstClause,
				// since the rewrite reads z15255 through env.lookupVariable.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fcol.getHead());
				return rewriteFirstClause(env, globals);
			}
			else if ((fcol = matchDefaultClause(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Default clause: the frame it returns is adjoined, but the result is always
				// Compound.nil regardless of the bindings.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fcol.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Binds nothing and checks nothing; it hands back the frame it was given, which
		/// evaluateClauses passes as PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable rewriteFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each value of m6436 is consed onto nil to form a one-element argument list for
			// z15229; forceAllSolutions is called on the result and the result is discarded, so
			// this call and the next one matter only for their effects.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable letLoopParams = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(letLoopParams,null,globals).forceAllSolutions();
			// Runs after the m6436 call, and both run before retVal is built, so whatever they do
			// is already in effect when z15231 is applied.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable letLoopParams1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(letLoopParams1,null,globals).forceAllSolutions();
			// Builds the argument list (m5260(z15255) z16573): m5260 gets the bound first argument
			// as its only argument, and its result is consed onto a one-element list holding
			// xxxxx.z16573.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16573.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			
			return retVal;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// wfeFunctorCheckExpression yields null when exp does not have functor m5258;
			// otherwise the result is cast to Compound, and its cdr, the argument list without the
			// functor, is bound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return bindFirstClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstClauseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Arity check: for an argument list (a b), z15255 is bound to a and z15241 to b; for
			// (a) or (a b c), the empty stream is returned and the default clause is tried.
			if (exp.Length() == 2)
			{
				// addBinding returns the extended frame, so the result must be reassigned to keep
				// the binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,
												exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,
												exp.car));
				exp = exp.cdr;				
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

}
