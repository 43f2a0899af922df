/*
 * Implements one rewrite rule as a callable closure. apply matches the incoming arguments against
 * the m5224 pattern, and z16045 takes the head of the matched value and tries two clauses in
 * order. The first clause accepts only an expression whose functor is m5244 with exactly one
 * argument, binds that argument as z15241, and lets m6048 build the result. The second clause
 * accepts anything and yields Compound.nil. All symbols are static fields of the shared symbol
 * class, and each call that m6048 makes goes through a value looked up in the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps
{

	public class com_ms_win32_ICONINFO_ICONINFO: ClosureAtom
	{
		public com_ms_win32_ICONINFO_ICONINFO(Environment env) : base(env)
		{
		}
		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment match_env = null;
			// z16045 reads the matched value back under this same m5224 symbol, so the two must
			// stay the same symbol.
			match_env = MUtils.mmpat((((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)), args, env);
			return z16045(match_env, globals);
		}
		
		public Flowable z16045(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
			Flowable sol = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, and the first one that does not return the empty stream
			// wins. Its first frame (getHead) is adjoined, so its bindings are visible to the
			// body.
			if ((sol = z16047(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) sol.getHead()));
				return m6048(env, globals);
			}
			else if ((sol = z16049(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) sol.getHead()));
				return Compound.nil;
			}
			else
			{
				// Reached only if z16049 also yields the empty stream. Because z16049 returns the
				// frame it is given, that depends on PairFrame.nil comparing equal to
				// KStream.theEmptyStream.
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all clause: it ignores the expression and returns the frame unchanged, adding no
		/// bindings.
		/// </summary>
		public Flowable z16049(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The calls run innermost first. The value of z15233() goes to m5232. That result and the
		/// constant z16009 go to z15231. That result and m5248() go to z15247. Whatever z15247
		/// returns is passed to m5246, whose result is returned.
		/// </summary>
		public Flowable m6048(Environment env, Globals globals)
		{
			// This line runs only for its effect. z15229 is applied to the list built from m6008's
			// value, and forceAllSolutions drains every solution before the nested chain below
			// starts.
			env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6008)).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233)).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16009).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248)).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable z16047(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor is not m5244. Otherwise the cdr of the returned
			// compound is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244))) != null)
			{
				return m6046((((Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable m6046(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument means a non-empty list whose tail is nil. For example, (m5244
			// a) binds z15241 to a, while (m5244) and (m5244 a b) both yield the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241), exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

} //end of namespace Zenletia.JLCA.Maps
