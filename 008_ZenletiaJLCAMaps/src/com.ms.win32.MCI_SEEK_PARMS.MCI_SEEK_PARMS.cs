/*
 * Rewrites a term whose functor is z112777 and that has exactly two arguments. apply binds the
 * incoming args under m12756. evaluateRules then matches the head of that value with
 * matchFieldAccess, which binds both arguments into a Frame. That frame is adjoined to the
 * environment before rewriteConstructor runs, so the rewrite can look the bound names up. If the
 * functor or argument count does not match, matchAny decides between Compound.nil and
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_SEEK_PARMS_MCI_SEEK_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_SEEK_PARMS_MCI_SEEK_PARMS(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat is given the closure's captured base.env, not a caller environment, so
			// every later lookup starts from the scope this closure was created in.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, base.env);
			return evaluateRules(env, globals);
		}
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// Only the head of the value bound to m12756 is matched; anything after it is ignored.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable cset = null;
			Frame cframe = PairFrame.nil;
			
			if ((cset = matchConstructor(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; it must be adjoined before the
				// rewrite, or z112773 would not be found.
				env = env.adjoin((Frame) cset.getHead());
				return rewriteConstructor(env, globals);
			}
			
			else if ((cset = matchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchAny hands back the frame it was given (PairFrame.nil here), so this branch
				// is taken unless that frame is the same object as KStream.theEmptyStream.
				env = env.adjoin((Frame) cset.getHead());
				return Compound.nil;
			}
			
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Fail-soft term.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable rewriteConstructor(Environment env, Globals globals)
		{
			// z112761 is evaluated on the one-element list (value of m15766) and all its solutions
			// are forced before the result is built; its own result is discarded, so only its
			// effects count.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m15766).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is built inside out. z112765 is called with no arguments and its result
			// wrapped as a one-element list for m12764. That result is paired with the constant
			// z115767 for z112763. That result is paired with the result of z112793() for m12792.
			// That result is wrapped for z112791, whose result is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115767.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable matchConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp has functor z112789; otherwise the
			// cdr of the returned compound is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return bindConstructorArg(((Compound) exp).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindConstructorArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted. For (a), m12774 is bound to a. For () or (a b),
			// the empty stream is returned, so evaluateRules falls through to matchAny.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				return cframe;
			}
			
			else
				return KStream.theEmptyStream;
		}
	}
}
