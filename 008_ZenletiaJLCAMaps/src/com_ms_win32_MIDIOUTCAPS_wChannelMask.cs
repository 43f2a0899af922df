/*
 * Rewrites one expression form. apply binds its arguments into an environment, and Evaluate
 * inspects the head of the bound expression. The expression matches only when its functor checks
 * against z112777 and it carries exactly two arguments, which are then bound as z112773 and
 * m12774. On a match, Rewrite combines the first argument with the constant m17472 through
 * functions looked up in the environment. Otherwise, the MatchAny fallback returns Compound.nil,
 * or Globals.FALSE if that fails too.
 */
namespace Zenletia.JLCA.Maps
{	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class com_ms_win32_MIDIOUTCAPS_wChannelMask : ClosureAtom
	{
		public com_ms_win32_MIDIOUTCAPS_wChannelMask(Environment env) : base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The m12756 pattern is matched against args in the captured env, and the resulting
			// environment feeds every lookup in Evaluate and Rewrite.
			env = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Evaluate(env, globals);
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// getHead takes only the first value bound to m12756; MatchFieldAccess then MatchAny
			// are tried on it in that order.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable wfeCheck_0 = null;
			Frame cframe = PairFrame.nil;
			if (((Flowable) (wfeCheck_0 = MatchFieldAccess(exp, cframe, env, globals))) != KStream.theEmptyStream)
			{
				// The frame built by BindArguments is adjoined here, so it must happen before
				// Rewrite reads z112773.
				env = env.adjoin((Frame) wfeCheck_0.getHead());
				return Rewrite(env, globals);
			}
			else if (((Flowable) (wfeCheck_0 = MatchAny(exp, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				// MatchAny passes back PairFrame.nil unchanged, so Compound.nil is returned unless
				// that frame compares equal to the empty stream.
				env = env.adjoin((Frame) wfeCheck_0.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// z112761 is applied to the value of z117425 and all of its solutions are forced;
			// nothing from this call is kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// With matched arguments (a b), the result is z112763 applied to the list of z112779
			// applied to a and the atom m17472.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17472).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor is not z112777, so no bindings are made and the
			// empty stream signals failure.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a two-element argument list matches; for example, three arguments return the
			// empty stream.
			if (exp.Length() == 2)
			{
				// Bindings go in argument order: car to z112773, then after advancing, the next
				// car to m12774.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
