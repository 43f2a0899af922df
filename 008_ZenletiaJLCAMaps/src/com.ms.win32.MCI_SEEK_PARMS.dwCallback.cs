/*
 * Rewrites a two-argument term with functor z112777. apply binds the args under m12756, and
 * evaluateRules matches the head of that value. On a match, z112773 and m12774 are bound to the
 * two arguments and adjoined to the environment before rewriteFieldAccess builds its result from
 * the z112773 binding. Without a match, matchAny's result selects Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_MCI_SEEK_PARMS_dwCallback : ClosureAtom
	{
		public com_ms_win32_MCI_SEEK_PARMS_dwCallback(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The closure's captured base.env is passed to mmpat, so lookups resolve in the scope
			// where this closure was created.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, base.env);
			return evaluateRules(env, globals);
		}
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// Only the head of the bound args value is examined by the matchers.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable cset = null;
			Frame cframe = PairFrame.nil;
			
			if ((cset = matchFieldAccess(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The first frame from the match stream supplies the z112773 binding that
				// rewriteFieldAccess reads, so this adjoin must precede the rewrite.
				env = env.adjoin((Frame) cset.getHead());
				return rewriteFieldAccess(env, globals);
			}
			
			else if ((cset = matchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchAny returns its input frame, PairFrame.nil, so this branch runs unless that
				// frame is KStream.theEmptyStream itself.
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
		
		public Flowable rewriteFieldAccess(Environment env, Globals globals)
		{
			// All solutions of z112761 applied to (value of m15766) are forced first, for their
			// effects only; the stream is not kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m15766).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112779 is applied to a one-element list holding the first argument bound to
			// z112773. Its result is paired with the constant z114781, and that two-element list
			// is passed to z112763, whose result is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the head's functor is not z112777, so no bindings are made.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return bindFieldAccessArgs(((Compound) exp).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindFieldAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For (x y), z112773 is bound to x and m12774 to
			// y. Any other length gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			else
				return KStream.theEmptyStream;
		}
	}
}
