/*
 * Rewrites a two-argument term with functor z112777. apply binds the args under m12756, and
 * evaluateRules tries matchFieldAccess on the head of that value. On success, the frame binding
 * z112773 and m12774 to the two arguments is adjoined, and rewriteFieldAccess builds the result
 * from z112773. On failure, matchAny's result picks Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_MCI_SEEK_PARMS_dwTo : ClosureAtom
	{
		public com_ms_win32_MCI_SEEK_PARMS_dwTo(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat receives the closure's captured base.env, so the args binding sits on top of
			// the creation scope rather than a caller's.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, base.env);
			return evaluateRules(env, globals);
		}
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// Matching looks only at the head of the value bound to m12756.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable cset = null;
			Frame cframe = PairFrame.nil;
			
			if ((cset = matchFieldAccess(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the first matched frame is what makes z112773 visible to
				// rewriteFieldAccess.
				env = env.adjoin((Frame) cset.getHead());
				return rewriteFieldAccess(env, globals);
			}
			
			else if ((cset = matchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Because matchAny returns PairFrame.nil unchanged, this branch is taken unless
				// that object equals KStream.theEmptyStream.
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
			// z112761 on (value of m15766) is run to exhaustion before the result is built, and
			// its output is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m15766).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112779 is applied to (first argument). Its result is paired with the constant
			// z114899, and z112763 is applied to that pair; this constant is the only difference
			// from the rewrite in the dwCallback class.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114899.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless the functor is z112777; otherwise its
			// cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return bindFieldAccessArgs(((Compound) exp).cdr, cframe, env, globals);
			
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindFieldAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a two-element argument list matches: (x y) binds z112773 to x and m12774 to y,
			// while (x) or (x y z) yields the empty stream.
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
