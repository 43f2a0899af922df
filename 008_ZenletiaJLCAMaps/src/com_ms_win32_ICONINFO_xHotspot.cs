/*
 * Implements a rewrite rule as a closure. apply binds the arguments under m5224, and m6054 takes
 * the head of that value. If it has functor m5258 with exactly two arguments, the first is bound
 * as z15255 and the second as z15241, and z16057 computes the result. Any other expression falls
 * through to a catch-all clause that yields Compound.nil.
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

	public class com_ms_win32_ICONINFO_xHotspot: ClosureAtom
	{
		public com_ms_win32_ICONINFO_xHotspot(Environment env) : base(env)
		{
		}
		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment match_env = null;
			// m6054 looks the matched value up again under this m5224 symbol.
			match_env = MUtils.mmpat((((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)), args, env);
			return m6054(match_env, globals);
		}
		
		public Flowable m6054(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224)).getHead();
			Flowable sol = null;
			Frame cframe = PairFrame.nil;
			// The first frame from the matching clause is adjoined to env, so z16057 can look up
			// z15255.
			if ((sol = m6056(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) sol.getHead()));
				return z16057(env, globals);
			}
			else if ((sol = z16059(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) sol.getHead()));
				return Compound.nil;
			}
			else
			{
				// Taken only if the catch-all below returns the empty stream, which requires
				// PairFrame.nil to compare equal to KStream.theEmptyStream.
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Accepts any expression by returning the frame it was given, with no new bindings.
		/// </summary>
		public Flowable z16059(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z16057(Environment env, Globals globals)
		{
			// Runs z15229 on the list built from m6008's value and forces all of its solutions,
			// before the result is built. The value it returns is not kept.
			env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6008)).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			// The result is z15231 applied to two arguments: m5260's result on the bound z15255
			// value, and the constant m6058.
			return env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260)).apply(env.lookupVariable(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6058).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals);
		}
		
		public Flowable m6056(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// WfeHelper returns null unless the functor is m5258. On success, the cdr holds the
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))) != null)
			{
				return z16055((((Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable z16055(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Arguments are taken in position. For (m5258 p q), z15255 is bound to p and z15241 to
			// q. One argument or three arguments yield the empty stream.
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
