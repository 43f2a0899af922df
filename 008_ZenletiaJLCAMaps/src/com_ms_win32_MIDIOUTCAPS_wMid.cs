/*
 * Rewrites one expression form. apply binds arguments to the m12756 pattern, and Evaluate matches
 * the head of that binding by checking for functor z112777 with exactly two arguments. A
 * successful match binds them as z112773 and m12774, adjoins that frame, and hands control to
 * Rewrite. Rewrite builds its result from the first argument and the constant z16939. When the
 * check fails, the MatchAny branch answers with Compound.nil or Globals.FALSE.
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
	
	public class com_ms_win32_MIDIOUTCAPS_wMid : ClosureAtom
	{
		public com_ms_win32_MIDIOUTCAPS_wMid(Environment env) : base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat binds args to m12756 starting from the closure's env, and the
			// environment it returns is the one every later lookup in this class uses.
			env = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Evaluate(env, globals);
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the m12756 value is checked; a match in the first branch skips the
			// fallback entirely.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable wfeCheck_0 = null;
			Frame cframe = PairFrame.nil;
			if (((Flowable) (wfeCheck_0 = MatchFieldAccess(exp, cframe, env, globals))) != KStream.theEmptyStream)
			{
				// The adjoined frame is what makes z112773 visible to the lookups inside Rewrite.
				env = env.adjoin((Frame) wfeCheck_0.getHead());
				return Rewrite(env, globals);
			}
			else if (((Flowable) (wfeCheck_0 = MatchAny(exp, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				// MatchAny gives back PairFrame.nil, so Compound.nil is returned unless
				// PairFrame.nil equals KStream.theEmptyStream.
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
			// z112761 runs on the value of z117425 before the result is built, and
			// forceAllSolutions evaluates all its solutions while the return value is ignored.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// For arguments (a b), this yields z112763 applied to the list of z112779(a) and the
			// atom z16939.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z16939).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the functor check fails it yields null, and the empty stream below tells
			// Evaluate to try MatchAny.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list must hold exactly two items; a shorter or longer one yields the
			// empty stream.
			if (exp.Length() == 2)
			{
				// The first argument is bound to z112773, exp steps to the rest, and the second
				// argument is bound to m12774.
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
