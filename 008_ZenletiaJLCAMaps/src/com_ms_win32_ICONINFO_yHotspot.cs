/*
 * Implements a rewrite rule as a closure with the same clause structure as the xHotspot rule: it
 * matches functor m5258 with two arguments, binds them as z15255 and z15241, and otherwise falls
 * back to Compound.nil. The only difference in the result is the constant passed to z15231, which
 * is m6068 here instead of m6058.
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

	public class com_ms_win32_ICONINFO_yHotspot: ClosureAtom
	{
		public com_ms_win32_ICONINFO_yHotspot(Environment env) : base(env)
		{
		}
		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment match_env = null;
			// The matched value is stored under m5224, and m6064 reads it back under that same
			// symbol.
			match_env = MUtils.mmpat((((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)), args, env);
			return m6064(match_env, globals);
		}
		
		public Flowable m6064(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
			Flowable sol = null;
			Frame cframe = PairFrame.nil;
			// The first clause that does not return the empty stream is chosen. Its first frame is
			// adjoined so z16067 sees the bindings.
			if ((sol = m6066(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) sol.getHead()));
				return z16067(env, globals);
			}
			else if ((sol = z16069(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) sol.getHead()));
				return Compound.nil;
			}
			else
			{
				// Only returned when both clauses give the empty stream. The catch-all returns
				// PairFrame.nil, so this depends on how that compares to KStream.theEmptyStream.
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all clause: it returns the incoming frame unchanged, regardless of the expression.
		/// </summary>
		public Flowable z16069(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z16067(Environment env, Globals globals)
		{
			// For effect only: z15229 is applied to a list built from m6008's value, and every
			// solution is forced before the result is computed.
			env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6008)).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			// m5260 is applied to the z15255 binding, and its result, followed by the constant
			// m6068, forms the argument list for z15231, whose result is returned.
			return env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6068).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals);
		}
		
		public Flowable m6066(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null return means the functor is m5258, and the arguments are in the cdr.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))) != null)
			{
				return z16065((((Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable z16065(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, (m5258 p q) binds z15255 = p and z15241 = q. Any other argument count
			// yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255), exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241), exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

} //end of namespace Zenletia.JLCA.Maps
